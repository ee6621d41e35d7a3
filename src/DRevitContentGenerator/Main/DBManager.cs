using System.Collections.Generic;
using System.IO;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Resources.Strings;

namespace REX.DRevitContentGenerator.Main
{
    /// <summary>
    /// The content the pages offer: for each visible database category (sections, materials, rebar bar types, rebar
    /// shapes) one SingleDBManager reading the category's databases through the content converter, and the
    /// parametric sections' own manager. The state it sends its observers (the pages' trees) is one root whose
    /// children are the categories' roots, named as GeneralFunctions.GetCategoryName names them: a tree takes its
    /// own category's.
    /// </summary>
    internal class DBManager : REXExtensionObject, Subject
    {
        private readonly List<Observer> ObserverList = new List<Observer>();
        private readonly Dictionary<ECategoryType, SingleDBManager> Managers = new Dictionary<ECategoryType, SingleDBManager>();
        private List<ECategoryType> Categories;
        private ParamSectionManager ParamSections;
        private ContentCompositeLevel State;

        /// <summary>
        /// The converter reads the module's databases: Data beside the module.
        /// </summary>
        public DBManager(REXExtension ext, List<ECategoryType> categories)
            : base(ext)
        {
            Categories = categories;
            ThisMainExtension.Manager.REXConverter.DatabasesPath = Path.Combine(Path.GetDirectoryName(typeof(DBManager).Assembly.Location), "Data");
        }

        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        public void Initialize()
        {
            UpdateManagers();
        }

        public void SetCategories(List<ECategoryType> categories)
        {
            Categories = categories;
        }

        /// <summary>
        /// A manager for each visible database category (kept when it was there already); the state is built again
        /// on the next RegionsChanged.
        /// </summary>
        public void UpdateManagers()
        {
            foreach (ECategoryType type in Categories)
            {
                if (type == ECategoryType.PROFILE || Managers.ContainsKey(type))
                    continue;
                Managers.Add(type, new SingleDBManager(this, type));
            }
            State = null;
        }

        public SingleDBManager GetDBManager(ECategoryType type)
        {
            SingleDBManager manager;
            return Managers.TryGetValue(type, out manager) ? manager : null;
        }

        public ParamSectionManager GetParamSectionManager()
        {
            if (ParamSections == null)
                ParamSections = new ParamSectionManager(ThisExtension);
            return ParamSections;
        }

        /// <summary>
        /// Sends the content to the trees; read again from the databases when the regional settings changed
        /// (reload) or it wasn't read yet.
        /// </summary>
        public void RegionsChanged(bool reload)
        {
            if (reload || State == null)
            {
                State = new ContentCompositeLevel();
                State.name = GeneralFunctions.levRoot;
                State.level = GeneralFunctions.levRoot;
                foreach (ECategoryType type in Categories)
                {
                    SingleDBManager manager = GetDBManager(type);
                    if (manager == null)
                        continue;
                    ContentCompositeLevel category = manager.Load();
                    category.parent = State;
                    State.AddChild(category);
                }
            }
            foreach (Observer obs in ObserverList)
                obs.sendMessage(State, this);
        }

        public void ResetObservers()
        {
            ObserverList.Clear();
        }

        public void registerInterest(Observer obs)
        {
            if (obs == null || ObserverList.Contains(obs))
                return;
            ObserverList.Add(obs);
        }
    }

    /// <summary>
    /// The databases of one category: a tree with the category's root, a node for each database, and below it the
    /// database's entries as its collection groups them (DBElementCollection).
    /// </summary>
    internal class SingleDBManager
    {
        private readonly DBManager Manager;
        private readonly ECategoryType Category;
        private ContentCompositeLevel Root;

        public SingleDBManager(DBManager manager, ECategoryType category)
        {
            Manager = manager;
            Category = category;
        }

        /// <summary>
        /// Reads every database of the category into its tree.
        /// </summary>
        public ContentCompositeLevel Load()
        {
            Root = new ContentCompositeLevel();
            Root.name = GeneralFunctions.GetCategoryName(Category);
            Root.level = GeneralFunctions.levCategory;
            Root.expanded = true;
            var converter = Manager.ThisMainExtension.Manager.REXConverter;
            foreach (string database in converter.GetDatabases(Category))
            {
                ContentCompositeLevel db = new ContentCompositeLevel();
                db.name = database;
                db.Tag = database;
                db.level = GeneralFunctions.levDB;
                db.parent = Root;
                Root.AddChild(db);
                DBElementCollection collection = CreateCollection(db);
                foreach (REXFamilyType family in converter.GetFamilies(Category, database))
                    collection.AddFamilyType(family);
            }
            return Root;
        }

        private DBElementCollection CreateCollection(ContentCompositeLevel db)
        {
            switch (Category)
            {
                case ECategoryType.REBAR:
                    return new DBRebarCollection(Manager) { Composite = db };
                case ECategoryType.REBAR_SHAPE:
                    return new DBShapeCollection(Manager) { Composite = db };
                default:
                    return new DBElementCollection(Manager) { Composite = db };
            }
        }

        /// <summary>
        /// The database's node of the category's tree (null when the category has no database of that name).
        /// </summary>
        public ContentCompositeLevel GetAllDatabase(string database)
        {
            if (Root == null)
                Load();
            return Root.GetChildOfName(database) as ContentCompositeLevel;
        }

        /// <summary>
        /// The description of a database field in the category (DBSection_, DBMaterial_ or DBRebar_ followed by
        /// the field's name in the texts); empty when there is none.
        /// </summary>
        public static string GetDescription(ECategoryType type, string paramName)
        {
            string prefix;
            switch (type)
            {
                case ECategoryType.MATERIAL: prefix = "DBMaterial_"; break;
                case ECategoryType.REBAR: prefix = "DBRebar_"; break;
                default: prefix = "DBSection_"; break;
            }
            return Texts.ResourceManager.GetString(prefix + paramName) ?? "";
        }
    }

    /// <summary>
    /// The entries of one database under its node (Composite): a family node for each group of entries (the family's
    /// name, else a section's name up to its first digit or blank, or a material's kind), the entries as type nodes
    /// below. A group, and the nodes above it without one, show the first entry put in (SetFamily2Parents).
    /// </summary>
    internal class DBElementCollection
    {
        protected readonly DBManager Manager;

        public ContentCompositeLevel Composite;

        public DBElementCollection(DBManager mng)
        {
            Manager = mng;
        }

        public virtual ContentCompositeLevel AddFamilyType(REXFamilyType famType)
        {
            string familyName = GetFamilyName(famType);
            ContentCompositeLevel cl = (ContentCompositeLevel)Composite.GetChildOfName(familyName);
            if (cl == null)
            {
                cl = new ContentCompositeLevel();
                cl.parent = Composite;
                cl.level = GeneralFunctions.levFamily;
                cl.name = familyName;
                Composite.AddChild(cl);
                SetFamily2Parents(famType, cl);
            }
            ContentCompositeLevel type = new ContentCompositeLevel();
            type.parent = cl;
            type.level = GeneralFunctions.levType;
            type.name = GetName(famType);
            type.family = famType;
            cl.AddChild(type);
            return type;
        }

        public virtual string GetName(REXFamilyType famType)
        {
            return famType.Name;
        }

        protected virtual string GetFamilyName(REXFamilyType famType)
        {
            if (!string.IsNullOrEmpty(famType.FamilyName))
                return famType.FamilyName;
            REXFamilyType_Material material = famType as REXFamilyType_Material;
            if (material != null)
                return string.IsNullOrEmpty(material.Parameters.Description.TYPE) ? GeneralFunctions.GetMaterial(material.Material) : material.Parameters.Description.TYPE;
            string name = GetName(famType);
            int end = name.IndexOfAny(new char[] { ' ', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' });
            return end > 0 ? name.Substring(0, end) : name;
        }

        /// <summary>
        /// Gives the node, and each node above it that has none, the family to show.
        /// </summary>
        public void SetFamily2Parents(REXFamilyType ft, ContentCompositeLevel ccl)
        {
            if (ccl.family == null)
            {
                ccl.family = ft;
                if (ccl.parent != null)
                    SetFamily2Parents(ft, (ContentCompositeLevel)ccl.parent);
            }
        }
    }

    /// <summary>
    /// The rebar shapes of one database: each shape a type node right under the database, with the shape variants
    /// to generate (ShapeParameters, all of them at first) the shape parameters panel edits.
    /// </summary>
    internal class DBShapeCollection : DBElementCollection
    {
        public DBShapeCollection(DBManager mng) : base(mng)
        {
        }

        public override ContentCompositeLevel AddFamilyType(REXFamilyType famType)
        {
            ContentCompositeLevel type = new ContentCompositeLevel();
            type.parent = Composite;
            type.level = GeneralFunctions.levType;
            type.name = GetName(famType);
            type.family = famType;
            type.Tag = new ShapeParameters();
            Composite.AddChild(type);
            SetFamily2Parents(famType, Composite);
            return type;
        }
    }
}
