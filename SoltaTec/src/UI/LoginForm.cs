using System;
using System.Windows.Forms;
using System.Xml;
using AddInFramework;
using SoltaTec.Common;
using SyvaZa;

namespace SoltaTec.UI
{
    internal partial class LoginForm : Form
    {
        private readonly Broker _broker;

        /// <summary>
        /// The answer of the last connect attempt; Broker.Connect() returns it once the dialog is
        /// closed. Until OK is pressed it is a failed response, so Cancel reports no connection.
        /// </summary>
        internal IActionResponse _Response = new ActionResponse(false, "Login canceled.", string.Empty);

        public LoginForm(Broker broker)
        {
            InitializeComponent();
            _broker = broker;

            foreach (AccountType type in Enum.GetValues(typeof(AccountType)))
                ddlAccount.Items.Add(type);
            ddlAccount.SelectedIndex = 0;

            ThemeManager.ThemeChanged += new EventHandler(ThemeManager_ThemeChanged);
            ThemeManager_ThemeChanged(null, null);
        }

        void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            ThemeManager.Form(this);
            ThemeManager.Form(txtLogin, TextStyle.Normal);
            ThemeManager.Form(txtPassword, TextStyle.Normal);
            ThemeManager.Button(btnOK, ButtonState.Inactive);
            ThemeManager.Button(btnCancel, ButtonState.Inactive);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement credentials = doc.CreateElement("Credentials");
            credentials.AppendChild(doc.CreateElement("Login")).InnerText = txtLogin.Text;
            credentials.AppendChild(doc.CreateElement("Password")).InnerText = txtPassword.Text;
            credentials.AppendChild(doc.CreateElement("Account")).InnerText = ((int)(AccountType)ddlAccount.SelectedItem).ToString();

            Cursor.Current = Cursors.WaitCursor;
            _Response = _broker.Connect(credentials);
            Cursor.Current = Cursors.Default;

            // A failed attempt keeps the dialog open so the user can correct the input.
            if (_Response.Success)
                Close();
            else
                MessageBox.Show(_Response.Message, "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
