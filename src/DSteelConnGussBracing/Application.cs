using REX.Common.Steel.Connections;

namespace REX.DSteelConnGussBracing
{
    /// <summary>
    /// Entry object of the module, the class the loader creates (REX.DSteelConnGussBracing.Application).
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
