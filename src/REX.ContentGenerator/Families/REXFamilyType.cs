using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace REX.ContentGenerator.Families
{
    /// <summary>
    /// One content element (a family type, a material or a rebar type) the content generator can create in the BIM
    /// host's document: its category, family and type names, material and a unique id. The kinds below add their
    /// parameters.
    /// </summary>
    public abstract class REXFamilyType : IComparable<REXFamilyType>
    {
        public string UniqueID = Guid.NewGuid().ToString();
        public EElementType ElementType = EElementType.Element;
        public string FamilyName = "";
        public string TypeName = "";
        public EMaterial Material = EMaterial.Unknown;
        /// <summary>True for a type read back from content the converter made itself (certified content).</summary>
        public bool Certified;
        /// <summary>The document element the family type stands for (set by its caller).</summary>
        public Autodesk.Revit.DB.Element Element;

        protected REXFamilyType()
        {
        }

        protected REXFamilyType(REXFamilyType pattern)
        {
            ElementType = pattern.ElementType;
            FamilyName = pattern.FamilyName;
            TypeName = pattern.TypeName;
            Material = pattern.Material;
            Element = pattern.Element;
        }

        public abstract ECategoryType CategoryType { get; }

        /// <summary>The description that names the element (its database entry or its parameters).</summary>
        public abstract REXDescription Description { get; }

        public string Name
        {
            get { return string.IsNullOrEmpty(TypeName) ? Description.GetName() : TypeName; }
        }

        /// <summary>
        /// Two family types are the same entry when their category and their description's name agree (case
        /// ignored); the order is the names' order.
        /// </summary>
        public int CompareTo(REXFamilyType other)
        {
            if (other == null)
                return 1;
            int c = CategoryType.CompareTo(other.CategoryType);
            if (c != 0)
                return c;
            return string.Compare(Description.GetName(), other.Description.GetName(), StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Base of the parameter groups (descriptions, dimensions, characteristics): enumerating it yields its public
    /// properties (PropertyInfo), which the property grids show.
    /// </summary>
    public class REXDescription : IEnumerable
    {
        public virtual string GetName()
        {
            return "";
        }

        public IEnumerator GetEnumerator()
        {
            foreach (PropertyInfo p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.GetIndexParameters().Length == 0)
                    yield return p;
        }

        /// <summary>Sets the named property (numbers and texts); an unknown name changes nothing.</summary>
        public void SetValue(string name, object value)
        {
            PropertyInfo p = GetType().GetProperty(name);
            if (p != null && p.CanWrite)
                p.SetValue(this, Convert.ChangeType(value, p.PropertyType, System.Globalization.CultureInfo.InvariantCulture), null);
        }

        public object GetValue(string name)
        {
            PropertyInfo p = GetType().GetProperty(name);
            return p == null ? null : p.GetValue(this, null);
        }

        /// <summary>Copies every writable property of the same-typed source.</summary>
        protected void CopyFrom(REXDescription source)
        {
            if (source == null)
                return;
            foreach (PropertyInfo p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.CanWrite && p.CanRead && p.GetIndexParameters().Length == 0 && p.DeclaringType.IsInstanceOfType(source))
                    p.SetValue(this, p.GetValue(source, null), null);
        }
    }

    /// <summary>A description taken from a database: the database's name and the entry's name in it.</summary>
    public class REXDBDescription : REXDescription
    {
        public string DBName { get; set; } = "";
        public string NAME { get; set; } = "";

        public override string GetName()
        {
            return NAME;
        }
    }
}
