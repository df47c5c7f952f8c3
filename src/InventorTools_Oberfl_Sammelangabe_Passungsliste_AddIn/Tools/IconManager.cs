/*
 * Loads a toolbar icon by name from the Support\Icons2023-LIGHT or Support\Icons2023-DARK folder
 * next to the add-in assembly. It tries .png, .jpg, .gif and .bmp in that order and takes the
 * first file that exists. For the dark theme, pure white pixels are redrawn as near-white. It
 * returns false with a null image when no file is found or loading throws.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;

namespace InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn.Tools
{
    internal class IconManager
    {
        public enum InventorTheme
        {
            Hell = 0,
            Dunkel = 1
        }

        public static bool GetIcon(InventorTheme inventorTheme, string name, out Image img)
        {
            if (String.IsNullOrEmpty(name))
            {
                // An empty name throws before the try, while other failures only return false.
                throw new Exception("name IsNullOrEmpty");
            }
            img = null;
            try
            {
                string path = Path.GetDirectoryName(new Uri(Assembly.GetAssembly(typeof(StandardAddInServer)).Location).LocalPath) + "\\Support\\Icons2023-";

                if (inventorTheme == InventorTheme.Dunkel)
                {
                    path += "DARK\\";
                }
                else
                {
                    path += "LIGHT\\";
                }

                string[] extensions = new string[] { ".png", ".jpg", ".gif", ".bmp" };
                foreach (string ext in extensions)
                {
                    string pathNew = path + name + ext;
                    if (File.Exists(pathNew))
                    {
                        // The new Bitmap goes to the caller through img.
                        img = new Bitmap(pathNew);
                        if (inventorTheme == InventorTheme.Dunkel)
                        {
                            try
                            {
                                ImageAttributes imageAttributes = new ImageAttributes();
                                // Only exact opaque white is remapped; every other color is drawn
                                // unchanged.
                                imageAttributes.SetRemapTable(new ColorMap[] {
            new ColorMap() { OldColor = Color.FromArgb(255,255,255,255)
                           , NewColor = Color.FromArgb(255, 254,254,254 ) }
        },
                                    ColorAdjustType.Bitmap);

                                // A copy is the source, as an image cannot be drawn onto itself.
                                using (Image source = (Image)img.Clone())
                                using (Graphics g = Graphics.FromImage(img))
                                {
                                    g.DrawImage(source, new Rectangle(Point.Empty, img.Size), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imageAttributes);
                                }
                                imageAttributes.Dispose();

                            }
                            catch
                            {

                            }
                        }
                        // If the remap throws, the unmodified bitmap is still returned with true.
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

    }
}
