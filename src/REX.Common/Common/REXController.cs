using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Reads the product part of a context.
    /// </summary>
    public static class REXController
    {
        /// <summary>
        /// A product data entry (for example REX_ProductSupportAbout), "" when it is missing.
        /// </summary>
        public static string GetProductData(ref REXContext Context, string Name)
        {
            return REXContext.GetObject(Name, Context.Product.Data);
        }

        /// <summary>
        /// The version name of the product's framework (the registry version its folders are
        /// read from).
        /// </summary>
        public static string GetProductVersionName(ref REXContext Context)
        {
            return Context.Product.VersionName;
        }

        /// <summary>
        /// The product's name as the framework's folders know it (for example Revit, or RevitStructure with
        /// its flavour).
        /// </summary>
        public static string GetProductName(ref REXContext Context)
        {
            return REXEnvironment.MapTypeForName(Context.Product.Type) + GetProductSubName(ref Context);
        }

        /// <summary>
        /// The flavour of the product (REX_ProductSubName, for example "Architecture"), "" when
        /// none is given.
        /// </summary>
        public static string GetProductSubName(ref REXContext Context)
        {
            return REXContext.GetObject("REX_ProductSubName", Context.Product.Data);
        }

        /// <summary>
        /// The window the context's dialogs take as their parent; a zero handle (or null) for none.
        /// </summary>
        public static void SetParentCurrent(REXContext Context, System.Windows.Forms.IWin32Window Parent)
        {
            Context.Control.Parent = Parent;
        }

        public static void SetParentCurrent(REXContext Context, System.IntPtr Parent)
        {
            Context.Control.Parent = Parent == System.IntPtr.Zero ? null : new HWnd(Parent);
        }

        /// <summary>
        /// Marks the context of a module another module drives through its programming interface: the module
        /// runs without its window (its control mode the API's).
        /// </summary>
        public static void SetAPIRunContext(ref REXContext Context)
        {
            Context.Control.ControlMode = REXControlMode.APIVisible;
        }
    }
}
