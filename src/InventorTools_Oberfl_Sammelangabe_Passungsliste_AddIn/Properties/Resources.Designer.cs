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

    internal static System.Drawing.Bitmap _32x32
    {
        get
        {
            object obj = ResourceManager.GetObject("_32x32", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap _16x16
    {
        get
        {
            object obj = ResourceManager.GetObject("_16x16", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap _24x24
    {
        get
        {
            object obj = ResourceManager.GetObject("_24x24", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap _20x20
    {
        get
        {
            object obj = ResourceManager.GetObject("_20x20", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap _dimIcon16
    {
        get
        {
            object obj = ResourceManager.GetObject("_dimIcon16", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap _dimIcon20
    {
        get
        {
            object obj = ResourceManager.GetObject("_dimIcon20", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap _dimIcon32
    {
        get
        {
            object obj = ResourceManager.GetObject("_dimIcon32", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap _dimIcon24
    {
        get
        {
            object obj = ResourceManager.GetObject("_dimIcon24", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap Passungsliste_Start
    {
        get
        {
            object obj = ResourceManager.GetObject("Passungsliste_Start", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap Passungsliste_Info
    {
        get
        {
            object obj = ResourceManager.GetObject("Passungsliste_Info", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap Passungstabelle
    {
        get
        {
            object obj = ResourceManager.GetObject("Passungstabelle", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap Video
    {
        get
        {
            object obj = ResourceManager.GetObject("Video", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
