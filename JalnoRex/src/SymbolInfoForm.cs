/*
 * Displays the latest ask, bid, trade mode and volume for one symbol and ignores rates for any
 * other symbol name.
 */
using System;
using System.Windows.Forms;

using JalnoRex.ORM;

public sealed partial class SymbolInfoForm : Form
{
    Symbol symbol;

    public SymbolInfoForm(Symbol symbol)
    {
        InitializeComponent();

        SetSymbol(symbol);
    }

    public Symbol GetSymbol()
    {
        return symbol;
    }
    void SetSymbol(Symbol value)
    {
        symbol = value;
    }
    public void OnRateReceived(SymbolRate rate)
    {
        if (rate.Symbol != GetSymbol().Name)
            return;

        // Invoke runs the updates on the form's UI thread and blocks the caller until they finish.
        this.Invoke(new Action(() =>
        {
                    txtData3.Text = rate.Ask.ToString();
                    txtData4.Text = rate.Bid.ToString();
                    txtData5.Text = rate.TradeMode.ToString();
                    txtData6.Text = rate.TradeVolume.ToString();
        }));
    }
}
