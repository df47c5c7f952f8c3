// Stand-in for Syncfusion's WinForms controls, which are not served: small subclasses of the
// WinForms controls with the members the add-in calls. RegisterLicense takes the key it is given
// and checks nothing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey) { }
    }
}

namespace Syncfusion.WinForms.Controls
{
    public class SfForm : Form
    {
        /// <summary>
        /// The title bar and MDI child styles are only stored; nothing reads them. Syncfusion's
        /// SfForm draws its own title bar from these settings.
        /// </summary>
        public FormStyle Style { get; } = new FormStyle();
    }

    public class FormStyle
    {
        public TitleBarStyle TitleBar { get; } = new TitleBarStyle();
        public MdiChildStyle MdiChild { get; } = new MdiChildStyle();
    }

    public class TitleBarStyle
    {
        public int Height { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; } = Control.DefaultFont;
        public Padding Padding { get; set; }
        public Size CloseButtonSize { get; set; }
        public Size HelpButtonSize { get; set; }
    }

    public class MdiChildStyle
    {
        public HorizontalAlignment IconHorizontalAlignment { get; set; }
        public System.Windows.Forms.VisualStyles.VerticalAlignment IconVerticalAlignment { get; set; }
    }

    public class SfButton : Button
    {
        public ButtonStyle Style { get; }
        public SfButton() { Style = new ButtonStyle(this); }
    }

    public class ButtonStyle
    {
        private readonly Button button;
        internal ButtonStyle(Button button) { this.button = button; }
        public Image Image { get => button.Image; set => button.Image = value; }
    }
}

namespace Syncfusion.Windows.Forms
{
    /// <summary>Shows a plain WinForms MessageBox.</summary>
    public static class MessageBoxAdv
    {
        public enum Style { Default, Metro, Office2016 }
        /// <summary>
        /// Show never reads MessageBoxStyle. Syncfusion's MessageBoxAdv draws the box in the chosen
        /// style.
        /// </summary>
        public static Style MessageBoxStyle { get; set; }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(owner, text, caption, buttons, icon);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(text, caption, buttons, icon);
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public class TextBoxExt : TextBox, System.ComponentModel.ISupportInitialize
    {
        public Size BeforeTouchSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckBoxAdv : CheckBox, System.ComponentModel.ISupportInitialize
    {
        public bool AccessibilityEnabled { get; set; }
        public Size BeforeTouchSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadioButtonAdv : RadioButton, System.ComponentModel.ISupportInitialize
    {
        public bool AccessibilityEnabled { get; set; }
        public Size BeforeTouchSize { get; set; }
        public Color MetroColor { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
