/*
 * Holds catalogues in a list and finds them by name, ignoring case, either from a string or from a
 * KnownNames value that can stand for several alias names. Adding through this class's Add or
 * AddRange also points each catalogue back at the list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.REX.Framework
{
    public class REXCatalogues : List<REXCatalogue>
    {
        private IREXRegionalSettings settings;
        private string userFullPath;

        public REXCatalogues()
        {
        }

        /// <summary>
        /// Add hides List.Add rather than overriding it, so an item added through a variable typed
        /// List&lt;REXCatalogue&gt; or IList gets no back-reference.
        /// </summary>
        public new void Add(REXCatalogue item)
        {
            base.Add(item);
            item.catalogues = this;
        }

        public new void AddRange(IEnumerable<REXCatalogue> collection)
        {
            base.AddRange(collection);
            foreach (REXCatalogue catalogue in collection)
            {
                catalogue.catalogues = this;
            }
        }

        public REXCatalogue this[string Name]
        {
            get { return GetOne(Name); }
        }

        public REXCatalogue this[KnownNames Name]
        {
            get { return GetOne(Name); }
        }

        public string UserFullPath
        {
            get { return userFullPath; }
            set { userFullPath = value; }
        }

        public IREXRegionalSettings Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        /// <summary>
        /// Returns the first match in list order, or null when no catalogue has the name.
        /// </summary>
        public REXCatalogue GetOne(string Name)
        {
            List<REXCatalogue> found = Get(Name);
            if (found != null && found.Count > 0)
            {
                return found[0];
            }
            return null;
        }

        public REXCatalogue GetOne(KnownNames Name)
        {
            List<REXCatalogue> found = Get(Name);
            if (found != null && found.Count > 0)
            {
                return found[0];
            }
            return null;
        }

        public List<REXCatalogue> Get(string Name)
        {
            // A null Name throws NullReferenceException here; so does any stored catalogue whose
            // Name is null once the lambda reaches it.
            string lowerName = Name.ToLower();
            return this.Where(ct => ct.Name.ToLower() == lowerName).ToList();
        }

        public List<REXCatalogue> Get(KnownNames Name)
        {
            // The enum member name is the catalogue name, so KnownNames.Profiles matches a
            // catalogue called "profiles" in any case; a value with alias names matches each of them.
            List<string> lowerNames = System.Enum.GetNames(typeof(KnownNames)).Where(n => System.Enum.Parse(typeof(KnownNames), n).Equals(Name)).Select(n => n.ToLower()).ToList();
            // Example: KnownNames.Steel is 4, so the collected names are reinforcementbars, bar,
            // rebars and steel, and a catalogue named "Rebars" matches. A value with no name, such
            // as 9, gives an empty list, and GetOne then returns null.
            return this.Where(ct => lowerNames.Contains(ct.Name.ToLower())).ToList();
        }

        public enum KnownNames
        {
            Profiles = 1,
            Bolts = 2,
            Materials = 3,
            ReinforcementBars = 4,
            ReinforcementShapes = 5,
            Bar = ReinforcementBars, Rebars = ReinforcementBars,
            Sections = Profiles, Structure = Materials, Steel = ReinforcementBars, Families = 8,
            COMMON_TEXTURES = 6,
            COMMON_MATERIALS = 7,
        }

        public enum Paths
        {
            System = 0,
            User = 1,
        }
    }
}
