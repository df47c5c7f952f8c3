/*
 * Adds live validation to a text box. On each text change, the text turns red when Inventor's
 * units object rejects it as an expression in mm, and an empty box gets a red background. Losing
 * focus or pressing Return rewrites valid input into its locale-corrected form.
 */
using Inventor;
using System;
using System.Drawing;
using System.Windows.Forms;
using TextBox = System.Windows.Forms.TextBox;

namespace InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn
{
    class InventorInput
    {
        UnitsOfMeasure oUOM;
        TextBox tb;
        public InventorInput(UnitsOfMeasure _oUOM, TextBox _tb)
        {
            oUOM = _oUOM;
            tb = _tb;
            tb.KeyUp += Tb_KeyUp;
            tb.TextChanged += Tb_TextChanged;
            tb.LostFocus += Tb_LostFocus;
        }
        private void Tb_TextChanged(object sender, EventArgs e)
        {
            _ = IsValidUserInput();
        }
        private void Tb_LostFocus(object sender, EventArgs e)
        {
            if (IsValidUserInput())
            {
                FormatUserInput();
            }
        }
        private void Tb_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && IsValidUserInput())
            {
                FormatUserInput();
            }
        }
        /// <summary>
        /// Empty text leaves the text color unchanged and returns false; any nonempty text resets
        /// the background.
        /// </summary>
        private bool IsValidUserInput()
        {
            bool isValid = false;
            if (tb.Text.Length > 0)
            {
                if (oUOM.IsExpressionValid(tb.Text, "mm"))
                {
                    tb.ForeColor = SystemColors.WindowText;
                    isValid = true;
                }
                else
                {
                    tb.ForeColor = Color.Red;
                }
                tb.BackColor = SystemColors.Window;
            }
            else
            {
                tb.BackColor = Color.Red;
            }
            return isValid;
        }
        private void FormatUserInput()
        {
            // Setting Text raises TextChanged, so validation runs again on the formatted text.
            tb.Text = oUOM.GetLocaleCorrectedExpression(tb.Text, "mm");
        }
    }
}
