// Stand-in for the analysis host's system paths COM library syspathsLib: the kinds of data files and of folders that
// Repert takes.
namespace syspathsLib
{
    public enum SYSNPathTypeDataFiles
    {
        FTT_REGLE_FILES = 1,
        FTT_CONNECTION_FILES = 2,
        FTT_PROFIL_FILES = 3,
        FTT_DRESSE = 4,
    }

    public enum SYSNPaths
    {
        FICHIER_DATA = 1,
        SYSN_PATH_DB = 2,
        SYSN_PATH_USER = 3,
    }
}
