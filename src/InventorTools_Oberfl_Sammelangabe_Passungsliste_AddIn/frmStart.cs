/*
 * Dialog whose close button saves whether it should appear at the next program start, taken from
 * the checked state of cbAnzeigenJa. The constructor restyles the Syncfusion title bar after the
 * designer layout is built. The two link labels open web pages through the shell. Two AxHost
 * subclasses convert between System.Drawing images and COM IPictureDisp pictures.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn.Properties;
using Syncfusion.WinForms.Controls;
using System.Diagnostics;

namespace InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn
{
    public partial class frmStart : SfForm
    {

        public frmStart()
        {
            InitializeComponent();
            var title = Style.TitleBar;
            title.Height = ResourceArrays.GetInt(118);
            title.ForeColor = Color.FromArgb(ResourceArrays.GetInt(38), ResourceArrays.GetInt(39), ResourceArrays.GetInt(40));
            title.Font = new Font(title.Font.FontFamily, ResourceArrays.GetFloat(3), FontStyle.Regular);

            title.Padding = new Padding(0, ResourceArrays.GetInt(42), 0, ResourceArrays.GetInt(139)); // L, T, R, B
            title.CloseButtonSize = new Size(ResourceArrays.GetInt(17), ResourceArrays.GetInt(76));        // set close
            title.HelpButtonSize = new Size(ResourceArrays.GetInt(17), ResourceArrays.GetInt(76)); // and help buttons


            // This overrides the padding assigned a few lines above, so the title bar ends up with
            // zero bottom padding.
            title.Padding = new Padding(0, ResourceArrays.GetInt(42), 0, 0); // L, T, R, B
        }



        private void Form_Load(object sender, EventArgs e)
        {
        }


        private void btnSchliessen_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.StartdialogAnzeigen = cbAnzeigenJa.Checked;
            // The setting is saved before Close, so the choice persists. The button's DialogResult
            // is OK, so a modal caller also receives OK.
            Properties.Settings.Default.Save();
            Close();
        }


        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With UseShellExecute set, the shell opens the URL in the default handler. Without
            // it, Process.Start would try to run the URL as an executable.
            var psi = new ProcessStartInfo
            {
                FileName = "https://docs.example/passungsliste",
                UseShellExecute = true
            };
            Process.Start(psi);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var psi = new ProcessStartInfo
            {
                FileName = "https://videos.example/passungsliste",
                UseShellExecute = true
            };
            Process.Start(psi);
        }
    }

    /// <summary>
    /// The private constructor passes null as the class id, so the class cannot be created from
    /// outside. It exists only to reach AxHost's protected static conversion helpers, and the same
    /// holds for PictureToImageConverter below.
    /// </summary>
    public sealed class ImageToPictureConverter : AxHost
    {
        private ImageToPictureConverter()
            : base(null) { }

        public static stdole.IPictureDisp Convert(Image image)
        {
            // Returns an IPictureDisp.
            return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
        }
    }

    public sealed class PictureToImageConverter : AxHost
    {
        private PictureToImageConverter()
            : base(null) { }

        public static Image Convert(stdole.IPictureDisp iPictureDisp)
        {
            return GetPictureFromIPictureDisp(iPictureDisp);
        }
    }
}
