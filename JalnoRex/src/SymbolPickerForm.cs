/*
 * Dialog that offers each symbol name from the data service that has no matching entry in its
 * current symbol list, and returns the choice as a new Symbol built from the name and the Standard
 * check box.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using JalnoRex.ORM;

public sealed partial class SymbolPickerForm : Form
{
    public SymbolPickerForm()
    {
        InitializeComponent();

        var symbolNames = LogPathConfigurator.GetDataService().GetSymbolNames();
        // Each name triggers a fresh GetSymbols scan, so the work grows with names times symbols.
        var unusedNames = Enumerable.Where(symbolNames, new Func<string, bool>(IsSymbolUnused));

        foreach (var name in unusedNames)
            cmbxSbl.Items.Add(name);

        // With no unused names nothing is selected, so GetSelectedSymbol returns null and Apply
        // shows the prompt.
        if (cmbxSbl.Items.Count > 0)
            cmbxSbl.SelectedIndex = 0;

    }
    public Symbol GetSelectedSymbol()
    {
        if (cmbxSbl.SelectedItem == null)
            return null;

        return new Symbol(cmbxSbl.SelectedItem.ToString(), chbxSin.Checked, true);
    }
    private void btnApp_Click(object sender, EventArgs e)
    {
        if (String.IsNullOrEmpty(cmbxSbl.Text))
        {
            MessageBox.Show("Please select symbol", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            cmbxSbl.Focus(); return;
        }

        DialogResult = DialogResult.OK;
        Close();
    }
    
    private void btnCnl_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private static bool IsSymbolUnused(string symbolName)
    {
        var symbols = LogPathConfigurator.GetDataService().GetSymbols();
        return !Enumerable.Any(symbols, delegate(Symbol smb)
        {
            return smb.Name == symbolName;
        });
    }
}
