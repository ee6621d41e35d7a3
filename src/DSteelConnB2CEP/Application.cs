using REX.Common.Steel.Connections;

namespace REX.DSteelConnB2CEP
{
    /// <summary>
    /// Entry object of the module, the class the loader creates (REX.DSteelConnB2CEP.Application).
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
