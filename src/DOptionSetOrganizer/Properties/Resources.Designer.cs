namespace Autodesk.Common.DOptionSetOrganizer.Properties;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
internal class Resources
{
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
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
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Autodesk.Common.DOptionSetOrganizer.Properties.Resources", typeof(Resources).Assembly);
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

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
    /// </summary>
    internal static global::System.Drawing.Icon defSettings
    {
        get
        {
            object obj = ResourceManager.GetObject("defSettings", resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap opt_Minus
    {
        get
        {
            object obj = ResourceManager.GetObject("opt_Minus", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap opt_Null
    {
        get
        {
            object obj = ResourceManager.GetObject("opt_Null", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap opt_Plus
    {
        get
        {
            object obj = ResourceManager.GetObject("opt_Plus", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap optNull_Fill
    {
        get
        {
            object obj = ResourceManager.GetObject("optNull_Fill", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
    /// </summary>
    internal static global::System.Drawing.Icon optSet_minus
    {
        get
        {
            object obj = ResourceManager.GetObject("optSet_minus", resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
    /// </summary>
    internal static global::System.Drawing.Icon optSet_Null
    {
        get
        {
            object obj = ResourceManager.GetObject("optSet_Null", resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
    /// </summary>
    internal static global::System.Drawing.Icon optSet_plus
    {
        get
        {
            object obj = ResourceManager.GetObject("optSet_plus", resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap orgAll
    {
        get
        {
            object obj = ResourceManager.GetObject("orgAll", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap orgAllGr
    {
        get
        {
            object obj = ResourceManager.GetObject("orgAllGr", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap orgDlgAcpt
    {
        get
        {
            object obj = ResourceManager.GetObject("orgDlgAcpt", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap orgDlgopfol
    {
        get
        {
            object obj = ResourceManager.GetObject("orgDlgopfol", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap orgDlgsave
    {
        get
        {
            object obj = ResourceManager.GetObject("orgDlgsave", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap orgNot
    {
        get
        {
            object obj = ResourceManager.GetObject("orgNot", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap orgNotGr
    {
        get
        {
            object obj = ResourceManager.GetObject("orgNotGr", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap orgSplitBmp
    {
        get
        {
            object obj = ResourceManager.GetObject("orgSplitBmp", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap toolDefSettings
    {
        get
        {
            object obj = ResourceManager.GetObject("toolDefSettings", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap toolDelGrpBmp
    {
        get
        {
            object obj = ResourceManager.GetObject("toolDelGrpBmp", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap toolDnItmBmp
    {
        get
        {
            object obj = ResourceManager.GetObject("toolDnItmBmp", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap toolFiltrBmp
    {
        get
        {
            object obj = ResourceManager.GetObject("toolFiltrBmp", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap toolNewGrp
    {
        get
        {
            object obj = ResourceManager.GetObject("toolNewGrp", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap toolNewGrpBmp
    {
        get
        {
            object obj = ResourceManager.GetObject("toolNewGrpBmp", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap toolNoSort
    {
        get
        {
            object obj = ResourceManager.GetObject("toolNoSort", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap toolRenameGrpBmp
    {
        get
        {
            object obj = ResourceManager.GetObject("toolRenameGrpBmp", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap toolSortAsc
    {
        get
        {
            object obj = ResourceManager.GetObject("toolSortAsc", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap toolSortDesc
    {
        get
        {
            object obj = ResourceManager.GetObject("toolSortDesc", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static global::System.Drawing.Bitmap toolUpItmBmp
    {
        get
        {
            object obj = ResourceManager.GetObject("toolUpItmBmp", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
}
