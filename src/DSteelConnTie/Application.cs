using REX.Common.Steel.Connections;

namespace REX.DSteelConnTie
{
    /// <summary>
    /// Entry object of the module, the class the loader and the BIM-host command create (REX.DSteelConnTie.Application).
    /// It owns one Extension, created in the constructor.
    /// </summary>
    public class Application : ConnectionApplication
    {
        public Application()
        {
            AppExtension = new Extension(this);
        }
    }
}
