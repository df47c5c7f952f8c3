/// <summary>
/// Attaches to a WinForms text box and checks its text as an Inventor units expression, colouring
/// the box to show the result: red text marks an invalid expression, and a red background marks
/// empty text. Every text change only rechecks and recolours. Losing focus or pressing Return also
/// replaces a valid text with the locale-corrected expression from the units object.
/// </summary>
internal class ExpressionTextBoxValidator
{
    private readonly Inventor.UnitsOfMeasure unitsOfMeasure;
    private readonly System.Windows.Forms.TextBox textBox;
    public ExpressionTextBoxValidator(Inventor.UnitsOfMeasure unittype, System.Windows.Forms.TextBox txtbox)
    {
        unitsOfMeasure = unittype;
        textBox = txtbox;
        textBox.TextChanged += new System.EventHandler(OnTextChanged);
        textBox.LostFocus += new System.EventHandler(OnLostFocus);
        textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(OnKeyUp);
    }
    void OnTextChanged(object sender, System.EventArgs e)
    {

        isCurrentContentValid();



    }
    void OnLostFocus(object sender, System.EventArgs e)
    {
        if (isCurrentContentValid())
            reFormat();
    }
    void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            if (isCurrentContentValid())
                reFormat();
        }
    }

    bool isCurrentContentValid()
    {
        bool isvalid;
        isvalid = false;
        if ((textBox.Text.Length > 0))
        {
            if ((unitsOfMeasure.IsExpressionValid(textBox.Text, Microsoft.VisualBasic.Constants.vbNullString)))
            {
                isvalid = true;
                textBox.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            else
            {
                textBox.ForeColor = System.Drawing.Color.Red;
            }
            // Resetting the background here clears the red background left by an earlier empty
            // text as soon as text is typed again.
            textBox.BackColor = System.Drawing.SystemColors.Window;
        }
        else
        {
            textBox.BackColor = System.Drawing.Color.Red;
        }
        return isvalid;
    }
    void reFormat()
    {
        // Assigning Text raises TextChanged again, so the rewritten expression is rechecked and
        // recoloured straight away.
        textBox.Text = unitsOfMeasure.GetLocaleCorrectedExpression(textBox.Text, Microsoft.VisualBasic.Constants.vbNullString);
    }
}
