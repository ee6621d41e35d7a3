// Stand-in for the analysis host's system paths COM library syspathsLib: where the program's files are. The
// stand-in's program is the folder it runs from; its configuration files (the section databases <name>pro.xml among
// them) are in the CFG folder there. The product, version and registry settings are taken and not used: the stand-in
// has this one layout for every product and version.
using System;
using System.IO;

namespace syspathsLib
{
    public enum SYSNProductEnum
    {
        EC_RSA = 1,
        ANALYSIS_SYSTEM = 2,
    }

    public interface Sysn
    {
        SysnRepert REP { get; }
    }

    public class SysnClass : Sysn
    {
        public SysnClass()
        {
            REP = new SysnRepert();
        }

        public SysnRepert REP { get; }
    }

    public class SysnRepert
    {
        internal SysnRepert()
        {
        }

        public void InitProductByEnum(SYSNProductEnum product)
        {
        }

        /// <summary>The product's key under the user's software key: Software\&lt;application&gt;\&lt;version&gt;[\&lt;sub key&gt;].</summary>
        public string CreateProductAppRegPath(string version, string application, string subKey)
        {
            string path = @"Software\" + application + @"\" + version;
            return subKey.Length > 0 ? path + @"\" + subKey : path;
        }

        public void SetRegistryPath(string path)
        {
        }

        public void InitProductVersion(string version, string versionName, string patch, int compilation)
        {
        }

        public void Init()
        {
        }

        /// <summary>
        /// The full path of a data file of the given kind: the stand-in keeps each kind in its own folder under Data in
        /// the folder it runs from (Mate, Conn, Prof, Other; every other kind in Data itself). The path kind is taken
        /// and not used.
        /// </summary>
        public void Repert(int fileType, int pathType, string name, out string path)
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(SysnRepert).Assembly.Location), "Data");
            switch ((SYSNPathTypeDataFiles)fileType)
            {
                case SYSNPathTypeDataFiles.FTT_REGLE_FILES: folder = Path.Combine(folder, "Mate"); break;
                case SYSNPathTypeDataFiles.FTT_CONNECTION_FILES: folder = Path.Combine(folder, "Conn"); break;
                case SYSNPathTypeDataFiles.FTT_PROFIL_FILES: folder = Path.Combine(folder, "Prof"); break;
                case SYSNPathTypeDataFiles.FTT_DRESSE: folder = Path.Combine(folder, "Other"); break;
            }
            path = Path.Combine(folder, name);
        }

        /// <summary>
        /// Looks for a configuration file of the program: found is 1 and path its full path when the CFG folder holds
        /// it, found is 0 and path empty otherwise. The stand-in has one configuration folder for every kind.
        /// </summary>
        public void ChkCfg(int kind, string name, out string path, out int found)
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(SysnRepert).Assembly.Location), "CFG", name);
            found = File.Exists(file) ? 1 : 0;
            path = found != 0 ? file : "";
        }
    }
}
