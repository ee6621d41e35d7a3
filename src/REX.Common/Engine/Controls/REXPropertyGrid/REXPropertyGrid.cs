using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using REX.Common.Engine.Controls.REXPropertyGrid;

namespace REX.Common.Engine.Controls.REXPropertyGrid
{
    /// <summary>
    /// What a property of the grid asks its owner: whether a typed value is accepted (and the value then stored),
    /// the text a stored value shows, and what to do once a value changed.
    /// </summary>
    public interface ICustomPropertyManager
    {
        bool ValidateObject(string UniqueName, object Val, out object newVal);

        object FormatValue(string UniqueName, object val);

        void OnValueChanged(string UniqueName, object Val);
    }
}

namespace REX.Common
{
    /// <summary>
    /// A property grid filled row by row: each property has a shown name, a unique name, a category, a description,
    /// a value (shown as its text, or as its owner's ICustomPropertyManager formats it), and may be read-only, hidden
    /// or chosen from a list. A value typed into a row goes through its owner's validation: a refused one keeps the
    /// old value and says so; an accepted one is stored, given to the owner and raised as EventValueChanged.
    /// </summary>
    public class REXPropertyGrid : UserControl
    {
        public delegate void ValueChanged(object Value, string UniqueName);

        public event ValueChanged EventValueChanged;

        private readonly PropertyGrid Grid = new PropertyGrid();
        private readonly List<Property> Properties = new List<Property>();
        private bool Suspended;

        public REXPropertyGrid()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.ToolbarVisible = true;
            Grid.HelpVisible = true;
            Controls.Add(Grid);
        }

        public bool LargeButtons
        {
            get { return Grid.LargeButtons; }
            set { Grid.LargeButtons = value; }
        }

        /// <summary>
        /// The tool tips of the grid's sort buttons (by category, alphabetic).
        /// </summary>
        public void SetToolstripToolTipTexts(string Alphabetic, string Categorized)
        {
            ToolStrip Strip = Grid.Controls.OfType<ToolStrip>().FirstOrDefault();
            if (Strip != null && Strip.Items.Count >= 2)
            {
                Strip.Items[0].ToolTipText = Categorized;
                Strip.Items[1].ToolTipText = Alphabetic;
            }
        }

        public void AddProperty(string Name, string UniqueName, string Category, string Description, bool ReadOnly, bool Visible, object Value)
        {
            AddProperty(Name, UniqueName, Category, Description, ReadOnly, Visible, Value, null, null);
        }

        public void AddProperty(string Name, string UniqueName, string Category, string Description, bool ReadOnly, bool Visible, object Value, ICustomPropertyManager Manager)
        {
            AddProperty(Name, UniqueName, Category, Description, ReadOnly, Visible, Value, null, Manager);
        }

        /// <summary>
        /// A property whose value is chosen from the given texts.
        /// </summary>
        public void AddProperty(string Name, string UniqueName, string Category, string Description, bool ReadOnly, bool Visible, object Value, List<string> Values, ICustomPropertyManager Manager)
        {
            Properties.Add(new Property(this, Properties.Count, Name, UniqueName, Category, Description, ReadOnly, Visible, Value, Values, Manager));
            if (!Suspended)
                Refresh();
        }

        public void RemoveAllProperties()
        {
            Properties.Clear();
            if (!Suspended)
                Refresh();
        }

        /// <summary>
        /// The grid isn't redrawn for each property added or removed until ResumeRefresh.
        /// </summary>
        public void SuspendRefresh()
        {
            Suspended = true;
        }

        public void ResumeRefresh()
        {
            Suspended = false;
        }

        /// <summary>
        /// The grid shows the properties as they are now.
        /// </summary>
        public override void Refresh()
        {
            Grid.SelectedObject = new Bag(Properties.Where(p => p.Visible).ToList());
            base.Refresh();
        }

        /// <summary>
        /// The value of a property by its unique name (null when there is none).
        /// </summary>
        public object GetValue(string UniqueName)
        {
            Property Found = Properties.FirstOrDefault(p => p.UniqueName == UniqueName);
            return Found != null ? Found.Value : null;
        }

        /// <summary>
        /// A value typed into a row, as the grid takes it: validated by the row's owner, stored and told.
        /// </summary>
        public bool SetValue(string UniqueName, object Typed)
        {
            Property Found = Properties.FirstOrDefault(p => p.UniqueName == UniqueName);
            return Found != null && Found.Set(Typed);
        }

        private void Changed(Property Changed)
        {
            if (EventValueChanged != null)
                EventValueChanged(Changed.Value, Changed.UniqueName);
        }

        /// <summary>One row.</summary>
        private class Property
        {
            private readonly REXPropertyGrid Owner;
            public readonly int Index;
            public readonly string Name, UniqueName, Category, Description;
            public readonly bool ReadOnly, Visible;
            public readonly List<string> Values;
            public readonly ICustomPropertyManager Manager;
            public object Value;

            public Property(REXPropertyGrid owner, int index, string name, string uniqueName, string category, string description, bool readOnly, bool visible, object value, List<string> values, ICustomPropertyManager manager)
            {
                Owner = owner;
                Index = index;
                Name = name;
                UniqueName = uniqueName;
                Category = category;
                Description = description;
                ReadOnly = readOnly;
                Visible = visible;
                Value = value;
                Values = values;
                Manager = manager;
            }

            public string Text
            {
                get
                {
                    object Shown = Manager != null ? Manager.FormatValue(UniqueName, Value) : Value;
                    return Convert.ToString(Shown);
                }
            }

            public bool Set(object Typed)
            {
                object NewValue = Typed;
                if (Manager != null && !Manager.ValidateObject(UniqueName, Typed, out NewValue))
                {
                    MessageBox.Show(Owner, Name + ": " + Convert.ToString(Typed) + " - the value is not valid.", Owner.FindForm() != null ? Owner.FindForm().Text : "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                Value = NewValue;
                if (Manager != null)
                    Manager.OnValueChanged(UniqueName, NewValue);
                Owner.Changed(this);
                return true;
            }
        }

        /// <summary>The rows as the properties of the object the grid shows.</summary>
        private class Bag : ICustomTypeDescriptor
        {
            private readonly List<Property> Rows;

            public Bag(List<Property> rows)
            {
                Rows = rows;
            }

            public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return new PropertyDescriptorCollection(Rows.Select(r => (PropertyDescriptor)new Descriptor(r)).ToArray());
            }

            public PropertyDescriptorCollection GetProperties()
            {
                return GetProperties(null);
            }

            public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
            public AttributeCollection GetAttributes() { return AttributeCollection.Empty; }
            public string GetClassName() { return null; }
            public string GetComponentName() { return null; }
            public TypeConverter GetConverter() { return new TypeConverter(); }
            public EventDescriptor GetDefaultEvent() { return null; }
            public PropertyDescriptor GetDefaultProperty() { return null; }
            public object GetEditor(Type editorBaseType) { return null; }
            public EventDescriptorCollection GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
            public EventDescriptorCollection GetEvents() { return EventDescriptorCollection.Empty; }
        }

        private class Descriptor : PropertyDescriptor
        {
            private readonly Property Row;

            public Descriptor(Property row)
                : base("P" + row.Index, new Attribute[] { new CategoryAttribute(row.Category ?? ""), new DescriptionAttribute(row.Description ?? "") })
            {
                Row = row;
            }

            public override string DisplayName { get { return Row.Name; } }
            public override Type ComponentType { get { return typeof(Bag); } }
            public override bool IsReadOnly { get { return Row.ReadOnly; } }
            public override Type PropertyType { get { return typeof(string); } }
            public override TypeConverter Converter { get { return Row.Values != null ? new ValuesConverter(Row.Values) : base.Converter; } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return Row.Text; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }

            public override void SetValue(object component, object value)
            {
                Row.Set(value);
            }
        }

        /// <summary>The texts a row's value is chosen from.</summary>
        private class ValuesConverter : StringConverter
        {
            private readonly List<string> Values;

            public ValuesConverter(List<string> values)
            {
                Values = values;
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) { return new StandardValuesCollection(Values); }
        }
    }
}
