/*
 * Options dialog. InitializeComponent builds its tabs, checkboxes, numeric inputs, radio buttons
 * and combo box in the constructor. LoadSettings fills them when the form loads, after base.OnLoad
 * has raised the Load event. Disposal releases the designer component container before disposing
 * the base form.
 */
using System;
using System.Windows.Forms;

/// <summary>The options form</summary>
public sealed partial class OptionsForm : Form
{
    #region vars
    private System.ComponentModel.IContainer components;
    private Label label1;
    private NumericUpDown numericUpDown1;
    private Label label2;
    private Button button1;
    private Button button2;
    private Button button3;
    private CheckBox checkBox1;
    private TabControl tabControl;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private TabPage tabPage3;
    private CheckBox checkBox2;
    private CheckBox checkBox3;
    private Button button4;
    private TextBox textBox1;
    private Label label3;
    private ToolTip toolTip;
    private TabPage tabPage4;
    private CheckBox checkBox4;
    private Label label4;
    private NumericUpDown numericUpDown2;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private RadioButton radioButton3;
    private CheckBox checkBox5;
    private RadioButton radioButton4;
    private ComboBox comboBox1;
    #endregion

    #region initialization
    public OptionsForm()
    {
        InitializeComponent();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // Settings are loaded at Load rather than in the constructor, so the controls are filled
        // once the form's window is being shown.
        LoadSettings();
    }

    /// <summary>The form Dispose checking</summary>
    protected override void Dispose(bool disposing)
    {
        // components stays null when the designer added no components, hence the guard.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
    #endregion
}
