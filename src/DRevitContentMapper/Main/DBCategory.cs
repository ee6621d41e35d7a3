using System.Collections.Generic;

using REX.ContentGenerator.Families;

namespace REX.DRevitContentMapper.Main
{
    /// <summary>
    /// The databases of one category the elements may be mapped to, each a DBSingle loaded through the manager.
    /// </summary>
    internal class DBCategory
    {
        public DBCategory(DBManager manager, ECategoryType category)
        {
            DBManager = manager;
            Category = category;
            Databases = new List<DBSingle>();
        }

        public DBManager DBManager { get; private set; }

        public ECategoryType Category { get; private set; }

        public List<DBSingle> Databases { get; private set; }

        /// <summary>
        /// Takes the list of databases: a database already loaded is kept, a new one is loaded, one no more in the
        /// list is dropped.
        /// </summary>
        public void SetDatabases(List<string> names)
        {
            List<DBSingle> list = new List<DBSingle>();
            foreach (string name in names)
            {
                DBSingle db = Databases.Find(d => d.Name == name);
                list.Add(db ?? new DBSingle(this, name));
            }
            Databases = list;
        }
    }
}
