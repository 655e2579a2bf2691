/*
 * Copies the application's stored Settings into the dialog's controls and writes them back.
 * LoadSettings fills the controls and SaveSettings stores and saves them. OK saves and then closes
 * the dialog with an OK result, while Apply saves and leaves it open. Browse only changes the text
 * box, so a chosen path is stored at the next save.
 */
using System;
using System.Windows.Forms;

using JalnoRex;

public sealed partial class OptionsForm
{
    #region settings
    /// <summary>Copies the settings into the controls</summary>
    internal void LoadSettings()
    {
        Settings settings = Settings.Default;
        checkBox1.Checked = settings.GeneralHideToTray;
        checkBox2.Checked = settings.GeneralNoWriteToDB;
        textBox1.Text = settings.GeneralDatabasePath;
        checkBox3.Checked = settings.LoginAutologin;
        checkBox4.Checked = settings.LoginStartLoading;
        radioButton1.Checked = settings.StartupClearDB;
        // The four radio buttons come from three flags in priority order: for example,
        // StartupClearDB and StartupRemoveRates both true check only radioButton1, and all three
        // false checks radioButton4.
        radioButton2.Checked = !settings.StartupClearDB && settings.StartupRemoveRates;
        radioButton3.Checked = !settings.StartupClearDB && !settings.StartupRemoveRates && settings.StartupRemoveOldRates;
        radioButton4.Checked = !settings.StartupClearDB && !settings.StartupRemoveRates && !settings.StartupRemoveOldRates;
        // NumericUpDown throws ArgumentOutOfRangeException for a stored value outside its range,
        // which is 0 to 3650 here and 1 to 65535 for the port.
        numericUpDown1.Value = settings.StartupRemoveOlder;
        checkBox5.Checked = settings.StartupCompressDB;
        comboBox1.Text = settings.ConnectionIp;
        numericUpDown2.Value = settings.ConnectionPort;
    }

    /// <summary>Writes the controls into the settings and saves them</summary>
    internal void SaveSettings()
    {
        Settings settings = Settings.Default;
        settings.GeneralHideToTray = checkBox1.Checked;
        settings.GeneralNoWriteToDB = checkBox2.Checked;
        settings.GeneralDatabasePath = textBox1.Text;
        settings.LoginAutologin = checkBox3.Checked;
        settings.LoginStartLoading = checkBox4.Checked;
        settings.StartupClearDB = radioButton1.Checked;
        // Keep all rates has no flag of its own and is stored as all three flags false.
        settings.StartupRemoveRates = radioButton2.Checked;
        settings.StartupRemoveOldRates = radioButton3.Checked;
        settings.StartupRemoveOlder = (int)numericUpDown1.Value;
        settings.StartupCompressDB = checkBox5.Checked;
        settings.ConnectionIp = comboBox1.Text;
        settings.ConnectionPort = (int)numericUpDown2.Value;
        settings.Save();
    }
    #endregion

    #region handlers
    void OnOkClick(object sender, EventArgs e)
    {
        SaveSettings();
        DialogResult = DialogResult.OK;
        Close();
    }

    void OnApplyClick(object sender, EventArgs e)
    {
        SaveSettings();
    }

    void OnBrowseClick(object sender, EventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            // Starting from the current path opens the dialog there; on Cancel the text box is
            // left unchanged.
            dialog.FileName = textBox1.Text;
            if (dialog.ShowDialog(this) == DialogResult.OK)
                textBox1.Text = dialog.FileName;
        }
    }
    #endregion
}
