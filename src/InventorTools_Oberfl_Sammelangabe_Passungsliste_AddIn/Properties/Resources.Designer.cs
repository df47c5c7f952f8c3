namespace InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn.Properties;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class Resources
{
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager
    {
        get
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn.Properties.Resources", typeof(Resources).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
    {
        get
        {
            return resourceCulture;
        }
        set
        {
            resourceCulture = value;
        }
    }

    internal static System.Drawing.Bitmap BitmapResource01
    {
        get
        {
            object obj = ResourceManager.GetObject("_32x32", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap BitmapResource02
    {
        get
        {
            object obj = ResourceManager.GetObject("_16x16", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap BitmapResource03
    {
        get
        {
            object obj = ResourceManager.GetObject("_24x24", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap BitmapResource04
    {
        get
        {
            object obj = ResourceManager.GetObject("_20x20", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap BitmapResource05
    {
        get
        {
            object obj = ResourceManager.GetObject("_dimIcon16", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap BitmapResource06
    {
        get
        {
            object obj = ResourceManager.GetObject("_dimIcon20", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap BitmapResource07
    {
        get
        {
            object obj = ResourceManager.GetObject("_dimIcon32", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap BitmapResource08
    {
        get
        {
            object obj = ResourceManager.GetObject("_dimIcon24", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap BitmapResource09
    {
        get
        {
            object obj = ResourceManager.GetObject("Passungsliste_Start", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap BitmapResource10
    {
        get
        {
            object obj = ResourceManager.GetObject("Passungsliste_Info", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap BitmapResource11
    {
        get
        {
            object obj = ResourceManager.GetObject("Passungstabelle", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap BitmapResource12
    {
        get
        {
            object obj = ResourceManager.GetObject("Video", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
