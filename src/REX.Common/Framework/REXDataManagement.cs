/*
 * Models catalogues of databases and finds databases in them by name, region and selection. A
 * REXCatalogue owns one REXDatabases collection, and adding a database through that collection
 * links the database back to both the collection and the catalogue. The parameterless region
 * queries follow catalogue, then its Catalogues, then Settings, to read the selected region, and
 * return null when there are no settings. Name lookups ignore case. The single-result lookups
 * return the first match in list order, or null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Win32;
using REX.Common;
using REX.Common.XML;

namespace Autodesk.REX.Framework
{
    #region Databases

    /// <summary>
    /// One database entry. Its owner links are internal, so they are set only by the collection it
    /// is added to.
    /// </summary>
    public class REXDatabase
    {
        /// <summary>
        /// Assigned by REXDatabases.Add or AddRange. It stays null for a database built on its own.
        /// </summary>
        internal REXDatabases databases;
        /// <summary>
        /// Copied from the owning collection when the database is added. It is null if that
        /// collection has no catalogue.
        /// </summary>
        internal REXCatalogue catalogue;
        private bool selected = false;
        private string name = null;
        private string fullName = null;
        private string description = null;
        private string fullPath = null;
        private List<string> regions = null;
        private REXDatabase related = null;
        private bool isUser = false;

        public REXDatabase()
        {
        }

        /// <summary>
        /// Copies only the public data properties. The new object starts with IsUser and Tag false
        /// and with no owning collection or catalogue, so it must be added to a REXDatabases to get
        /// them.
        /// </summary>
        public REXDatabase(REXDatabase database)
        {
            this.FullName = database.FullName;
            this.FullPath = database.FullPath;
            this.Name = database.Name;
            // Related is shared by reference, so the copy and the source point at the same related
            // database.
            this.Related = database.Related;
            this.Selected = database.Selected;
            // Regions is copied into a new list, so later edits to one list do not change the
            // other. A null list stays null.
            if (database.Regions != null)
            {
                this.Regions = new List<string>(database.Regions);
            }
            this.Description = database.Description;
        }

        #region REXDatabase Properties
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string FullName
        {
            get
            {
                return fullName;
            }
            set
            {
                fullName = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public string FullPath
        {
            get
            {
                return fullPath;
            }
            set
            {
                fullPath = value;
            }
        }

        public bool IsUser
        {
            get
            {
                return isUser;
            }
            set
            {
                isUser = value;
            }
        }

        public List<string> Regions
        {
            get
            {
                return regions;
            }
            set
            {
                regions = value;
            }
        }

        public REXDatabase Related
        {
            get
            {
                return related;
            }
            set
            {
                related = value;
            }
        }

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
            }
        }

        /// <summary>
        /// Read-only. It is null until the database has been added through REXDatabases.Add or
        /// AddRange.
        /// </summary>
        public REXDatabases Databases
        {
            get
            {
                return databases;
            }
        }

        public REXCatalogue Catalogue
        {
            get
            {
                return catalogue;
            }
        }

        public bool Tag { get; set; }

        #endregion
    }

    /// <summary>
    /// List of databases that hands its catalogue to each database added through its own Add or
    /// AddRange.
    /// </summary>
    public class REXDatabases : List<REXDatabase>
    {
        /// <summary>
        /// Set by the owning REXCatalogue's constructor. The parameterless region queries read
        /// through it.
        /// </summary>
        internal REXCatalogue catalogue;

        /// <summary>
        /// Declared with new, so it hides List.Add rather than overriding it. A call made through a
        /// List&lt;REXDatabase&gt; or IList reference adds the item without setting its owner
        /// links.
        /// </summary>
        public new void Add(REXDatabase item)
        {
            base.Add(item);
            item.databases = this;
            item.catalogue = this.Catalogue;
        }

        /// <summary>
        /// Links each item after the base insert. The collection is therefore enumerated a second
        /// time, after it has been added.
        /// </summary>
        public new void AddRange(IEnumerable<REXDatabase> collection)
        {
            base.AddRange(collection);
            foreach (REXDatabase item in collection)
            {
                item.databases = this;
                item.catalogue = this.Catalogue;
            }
        }

        /// <summary>
        /// Returns the first database whose name matches, ignoring case, or null when there is
        /// none.
        /// </summary>
        public REXDatabase this[string Name]
        {
            get
            {
                return this.GetByNameOne(Name);
            }
        }

        public REXDatabase GetByRegionOne(REXRegional Regional)
        {
            return this.GetByRegionOne(Regional.Name);
        }

        /// <summary>
        /// Returns the first database in list order whose Regions contains the name, or null when
        /// none does.
        /// </summary>
        public REXDatabase GetByRegionOne(string RegionName)
        {
            List<REXDatabase> ByRegion = GetByRegion(RegionName);
            if ((ByRegion != null) && (ByRegion.Count > 0))
            {
                return ByRegion[0];
            }
            return null;
        }

        /// <summary>
        /// Uses the region currently selected in the catalogue settings. It returns null when there
        /// are no settings.
        /// </summary>
        public REXDatabase GetByRegionOne()
        {
            if (this.catalogue.Catalogues.Settings != null)
            {
                return GetByRegionOne(this.catalogue.Catalogues.Settings.Selected);
            }
            return null;
        }

        public List<REXDatabase> GetByRegion(REXRegional Regional)
        {
            return GetByRegion(Regional.Name);
        }

        /// <summary>
        /// Region names are compared with the list's default string equality, so case matters here,
        /// unlike in name lookups. Databases whose Regions is null never match.
        /// </summary>
        public List<REXDatabase> GetByRegion(string RegionName)
        {
            return this.Where(db => ((db.Regions != null) && (db.Regions.Contains(RegionName)))).ToList();
        }

        public List<REXDatabase> GetByRegion()
        {
            if (this.catalogue.Catalogues.Settings != null)
            {
                return GetByRegion(this.catalogue.Catalogues.Settings.Selected);
            }
            return null;
        }

        public REXDatabase GetByNameOne(string Name)
        {
            List<REXDatabase> ByName = GetByName(Name);
            if ((ByName != null) && (ByName.Count > 0))
            {
                return ByName[0];
            }

            return null;
        }

        public List<REXDatabase> GetByName(string Name)
        {
            // Both sides are lowercased, so "Steel" matches "STEEL". A null argument throws at
            // this line.
            Name = Name.ToLower();

            return this.Where(db => db.Name.ToLower() == Name).ToList();
        }

        /// <summary>
        /// Returns every database flagged Selected, whatever its region.
        /// </summary>
        public List<REXDatabase> GetSelected()
        {
            return this.Where<REXDatabase>(db => db.Selected).ToList<REXDatabase>();
        }

        public REXDatabase GetSelectedByRegionOne(REXRegional Regional)
        {
            return this.GetSelectedByRegionOne(Regional.Name);
        }

        public REXDatabase GetSelectedByRegionOne(string RegionName)
        {
            List<REXDatabase> ByRegion = GetSelectedByRegion(RegionName);
            if ((ByRegion != null) && (ByRegion.Count > 0))
            {
                return ByRegion[0];
            }
            return null;
        }

        public REXDatabase GetSelectedByRegionOne()
        {
            if (this.catalogue.Catalogues.Settings != null)
            {
                return GetSelectedByRegionOne(this.catalogue.Catalogues.Settings.Selected);
            }
            return null;
        }

        public List<REXDatabase> GetSelectedByRegion(REXRegional Regional)
        {
            return GetSelectedByRegion(Regional.Name);
        }

        /// <summary>
        /// Requires both Selected and the region. For example, a selected database with Regions
        /// ["EU"] matches "EU" but not "US".
        /// </summary>
        public List<REXDatabase> GetSelectedByRegion(string RegionName)
        {
            return this.Where(db => ((db.Selected == true) && (db.Regions != null) && (db.Regions.Contains(RegionName)))).ToList();
        }

        public List<REXDatabase> GetSelectedByRegion()
        {
            if (this.catalogue.Catalogues.Settings != null)
            {
                return GetSelectedByRegion(this.catalogue.Catalogues.Settings.Selected);
            }
            return null;
        }

        public REXCatalogue Catalogue
        {
            get
            {
                return this.catalogue;
            }
        }
    }

    /// <summary>
    /// Named catalogue that owns exactly one REXDatabases collection, created together with it.
    /// </summary>
    public class REXCatalogue
    {
        internal REXCatalogues catalogues;
        private string name = null;
        private string description = null;
        private bool visible = false;
        private bool useCertificatedFamilies = false;
        private REXCatalogue related;
        private string fullPath = null;
        /// <summary>
        /// Created once per catalogue and exposed only through a getter, so the collection's back
        /// link cannot be replaced.
        /// </summary>
        private REXDatabases databases = new REXDatabases();

        public REXCatalogue()
        {
            // Links the collection to this catalogue, so databases added later get it as their
            // Catalogue.
            this.databases.catalogue = this;
        }

        #region Catalogue Properties

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public string FullPath
        {
            get
            {
                return fullPath;
            }
            set
            {
                fullPath = value;
            }
        }

        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                visible = value;
            }
        }

        public bool UseCertificatedFamilies
        {
            get
            {
                return useCertificatedFamilies;
            }
            set
            {
                useCertificatedFamilies = value;
            }
        }
        public REXCatalogue Related
        {
            get
            {
                return related;
            }
            set
            {
                related = value;
            }
        }
        public REXDatabases Databases
        {
            get
            {
                return databases;
            }
        }

        public REXCatalogues Catalogues
        {
            get
            {
                return this.catalogues;
            }
        }

        public bool UserDatabases { get; set; }

        public object Tag { get; set; }

        #endregion
    }
    #endregion
}
