using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using REX.Common;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

using Texts = REX.DRevitContentMapper.Resources.Strings.Texts;

namespace REX.DRevitContentMapper.Main
{
    /// <summary>
    /// The databases the elements are mapped to, per category, read through the map's converter (the one the map's
    /// owner passed as "FamilyConverter"; without one, a converter reading the Data folder beside the module): finds
    /// the entry matching a pattern and lets the user choose an entry for a row.
    /// </summary>
    internal class DBManager : REXExtensionObject
    {
        private readonly Dictionary<ECategoryType, DBCategory> m_Categories = new Dictionary<ECategoryType, DBCategory>();
        private REXFamilyConverter m_REXConverter;

        public DBManager(REXExtension ext)
            : base(ext)
        {
        }

        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        public REXFamilyConverter REXConverter
        {
            get
            {
                if (m_REXConverter == null)
                {
                    object converter;
                    ThisExtension.Context.Extension.References.TryGetValue("FamilyConverter", out converter);
                    m_REXConverter = converter as REXFamilyConverter;
                    if (m_REXConverter == null)
                    {
                        m_REXConverter = new REXFamilyConverter();
                        m_REXConverter.DatabasesPath = Path.Combine(Path.GetDirectoryName(typeof(DBManager).Assembly.Location), "Data");
                    }
                }
                return m_REXConverter;
            }
        }

        /// <summary>The entries of the category's database, as the converter reads them (none for a missing database).</summary>
        public List<REXFamilyType> LoadDB(ECategoryType category, string name)
        {
            return REXConverter.GetFamilies(category, name);
        }

        public void InitDatabases(List<string> databases, ECategoryType category)
        {
            GetCategory(category).SetDatabases(databases);
        }

        public void ActualizeListOfDataBases(ECategoryType category, List<string> databases)
        {
            GetCategory(category).SetDatabases(databases);
        }

        /// <summary>
        /// The entry matching the pattern in the category's databases, in their order; for no pattern, the first
        /// database's default (its first entry when the category sets defaults for unknown elements). Null when none.
        /// </summary>
        public REXFamilyType GetFamily(REXFamilyType pattern, ECategoryType category)
        {
            foreach (DBSingle db in GetCategory(category).Databases)
            {
                REXFamilyType found = pattern == null ? db.GetFamily(null) : REXConverter.FindFamily(pattern, db.Families, false);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Lets the user choose the row's entry among the category's databases (or none); the current one stays when
        /// the choice is cancelled.
        /// </summary>
        public REXFamilyType LoadContentDialog(ECategoryType category, REXFamilyType current)
        {
            List<REXFamilyType> entries = new List<REXFamilyType>();
            using (Form form = new Form())
            using (ListBox list = new ListBox())
            {
                form.Text = Texts.REX_ModuleDescription;
                form.Name = "ContentDialog";
                form.ClientSize = new Size(320, 360);
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                list.Name = "listEntries";
                list.Dock = DockStyle.Fill;
                list.Items.Add(General.DefaultText);
                entries.Add(null);
                foreach (DBSingle db in GetCategory(category).Databases)
                {
                    foreach (REXFamilyType family in db.Families)
                    {
                        list.Items.Add(db.Name + ": " + family.Description.GetName());
                        entries.Add(family);
                        if (current != null && current.CompareTo(family) == 0)
                            list.SelectedIndex = entries.Count - 1;
                    }
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Name = "buttonOK" };
                list.DoubleClick += (sender, e) => form.DialogResult = DialogResult.OK;
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(ThisExtension.GetWindowForParent()) != DialogResult.OK || list.SelectedIndex < 0)
                    return current;
                return entries[list.SelectedIndex];
            }
        }

        public void OnClose()
        {
            m_Categories.Clear();
        }

        private DBCategory GetCategory(ECategoryType category)
        {
            DBCategory cat;
            if (!m_Categories.TryGetValue(category, out cat))
            {
                cat = new DBCategory(this, category);
                m_Categories.Add(category, cat);
            }
            return cat;
        }
    }
}
