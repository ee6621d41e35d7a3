/*
 * Declares a contract that maps elements to family types by category and loads, saves and resets
 * user and global maps.
 */
using REX.ContentGenerator.Families;
using System.Collections.Generic;
using System.Data.OleDb;

namespace REX.ContentGenerator.Map
{
    internal interface IMapConverter
    {
        REXFamilyType GetMapElement(object elem, ECategoryType type);
        void SetMapElement(bool user, object elem, REXFamilyType fam, ECategoryType type);

        //helper
        REXFamilyType GetFamilyForMap(object elem, ECategoryType type);

        //file stuff
        void LoadUserMap(string path);
        /// <summary>
        /// Global map operations take no path, unlike the user map's load and save.
        /// </summary>
        void ReloadGlobalMap();
        void ResetUserMap();
        void SaveUserMap(string path);
        void SaveGlobalMap();
        List<REXFamilyType_Label> GetLabels(ECategoryType cat);
    }
}
