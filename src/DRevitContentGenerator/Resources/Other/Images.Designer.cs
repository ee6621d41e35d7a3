namespace REX.DRevitContentGenerator.Resources.Other {
    /// <summary>
    ///   Třída prostředku pro vyhledávání s vynucenou kontrolou typu atd.
    /// </summary>
    // Tato třída byla generována automaticky třídou StronglyTypedResourceBuilder
    // pomocí programu, například ResGen nebo Visual Studio.
    // Chcete-li přidat nebo odebrat člena, upravte soubor .ResX a potom znovu spusťte program ResGen
    // pomocí možnosti /str nebo znovu sestavte svůj projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Images {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Images() {
        }
        
        /// <summary>
        ///   Vrací instanci ResourceManager používanou touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DRevitContentGenerator.Resources.Other.Images", typeof(Images).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost CurrentUICulture aktuálního vlákna pro všechna
        ///   vyhledání prostředků pomocí této třídy pevného typu.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap bmp_BOX1 {
            get {
                object obj = ResourceManager.GetObject("bmp_BOX1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_BOX2 {
            get {
                object obj = ResourceManager.GetObject("bmp_BOX2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_BOX3 {
            get {
                object obj = ResourceManager.GetObject("bmp_BOX3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_C {
            get {
                object obj = ResourceManager.GetObject("bmp_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_CROSS {
            get {
                object obj = ResourceManager.GetObject("bmp_CROSS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_DRECT {
            get {
                object obj = ResourceManager.GetObject("bmp_DRECT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_I {
            get {
                object obj = ResourceManager.GetObject("bmp_I", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_IASYM {
            get {
                object obj = ResourceManager.GetObject("bmp_IASYM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_L {
            get {
                object obj = ResourceManager.GetObject("bmp_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_POLYG {
            get {
                object obj = ResourceManager.GetObject("bmp_POLYG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_POLYG_HOLLOW {
            get {
                object obj = ResourceManager.GetObject("bmp_POLYG_HOLLOW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_RECT {
            get {
                object obj = ResourceManager.GetObject("bmp_RECT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_RECT_HOLLOW {
            get {
                object obj = ResourceManager.GetObject("bmp_RECT_HOLLOW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_ROUND {
            get {
                object obj = ResourceManager.GetObject("bmp_ROUND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_ROUNDH {
            get {
                object obj = ResourceManager.GetObject("bmp_ROUNDH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_ROUNDQ {
            get {
                object obj = ResourceManager.GetObject("bmp_ROUNDQ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_T {
            get {
                object obj = ResourceManager.GetObject("bmp_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_TASYM {
            get {
                object obj = ResourceManager.GetObject("bmp_TASYM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_TUBE {
            get {
                object obj = ResourceManager.GetObject("bmp_TUBE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_Z {
            get {
                object obj = ResourceManager.GetObject("bmp_Z", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_dbsection {
            get {
                object obj = ResourceManager.GetObject("icon_dbsection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_material {
            get {
                object obj = ResourceManager.GetObject("icon_material", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_paramsection {
            get {
                object obj = ResourceManager.GetObject("icon_paramsection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_rebars {
            get {
                object obj = ResourceManager.GetObject("icon_rebars", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_shape {
            get {
                object obj = ResourceManager.GetObject("icon_shape", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TOOLBAR_calculate {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_calculate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TOOLBAR_close {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TOOLBAR_help {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TOOLBAR_info {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TOOLBAR_open {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TOOLBAR_print {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TOOLBAR_save {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TOOLBAR_save_as {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_save_as", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
