/*
 * Finds an icon image below the add-in assembly's folder and can recolor it. LoadIcon picks a
 * subfolder by variant, tries each size suffix in turn and returns the first file that exists as a
 * Bitmap. For the Recolored variant that bitmap is then redrawn onto itself through a remap table
 * of one color.
 */
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Reflection;
using System;

internal class IconLoader
{
    public enum IconVariant
    {
        Standard = 0,
        Recolored = 1,
    }

    public static bool LoadIcon(IconVariant typ, string symbol, out Image image)
    {
        // A null or empty symbol throws before image is assigned, instead of returning false like
        // the other failures.
        if (String.IsNullOrEmpty(symbol))
        {
            throw new Exception("Passed an invalid file name to LoadBitmap");
        }
        image = null; // If the load fails, null will be returned.
        try
        {
            //Icons aus dem Ordner Resource\IDW\UserIcn im Installationsverzeichnis auslesen
            string installPath = Path.GetDirectoryName(new Uri(Assembly.GetAssembly(typeof(InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn.StandardAddInServer)).Location).LocalPath) + @"\Resource\IDW\UserIcn";
           
            // Recolored images come from the Button subfolder and Standard ones from Shortcut.
            if (typ == IconVariant.Recolored)
            {
                installPath += @"\Button";
            }
            else
            {
                installPath += @"\Shortcut";
            }

            string[] folders = new string[] {
                            "_16x16",
                            "_20x20",
                            "_24x24",
                            "_32x32",
                };

            string fullFilePath;
            // Sizes are tried smallest first, so when several exist the 16x16 file is the one
            // loaded.
            for (int i = 0; i < folders.Length; i++)
            {
                String folder = folders[i];
                fullFilePath = installPath + symbol + folder;
                if (System.IO.File.Exists(fullFilePath))
                {
                    image = new Bitmap(fullFilePath);

                    //Colorfilter - die Farbe des Icons wird mit Hilfe der ImageAttributes umgefärbt
                    if (typ == IconVariant.Recolored)
                    {
                        try
                        {
                            ImageAttributes imageAttributes = new ImageAttributes();
                            {
                                // Only pixels of exactly the old ARGB value change and every other
                                // color is drawn unchanged; the image is both source and target of
                                // DrawImage.
                                ColorMap[] remapTable = new ColorMap[1];
                                remapTable[0] = new ColorMap();
                                remapTable[0].OldColor = Color.FromArgb(165, 165, 165, 165);
                                remapTable[0].NewColor = Color.FromArgb(165, 166, 166, 166);
                                imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);
                                using (Graphics gfx = Graphics.FromImage(image))
                                    gfx.DrawImage(image,
                                                  new Rectangle(Point.Empty, image.Size),
                                                  0, 0, image.Width, image.Height,
                                                  GraphicsUnit.Pixel,
                                                  imageAttributes);
                            }

                        }
                        catch (Exception) { }
                    }
                    // A failed recolor is swallowed, so true is still returned with the bitmap as
                    // loaded.
                    return true;
                }
            }

            // "Error: file not found."
        }
        catch (Exception)
        {
            // "Error: file could not be loaded."
            return false;
        }
        // Reached when no size variant exists, with image still null.
        return false;
    }
}
