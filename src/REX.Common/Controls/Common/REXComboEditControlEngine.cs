using System;
using System.Collections.Generic;

namespace REX.Controls.Common
{
    /// <summary>
    /// Edit control engine of the REX combo boxes: the edit box engine plus the list. A selected item
    /// is taken as the new value; with ListValidation a text or value must match one of the items;
    /// a list-only combo shows a committed value by selecting its item. The engine can be moved to
    /// the edit box a combo shows in text box mode (SetControl), which has no list.
    /// </summary>
    public class REXComboEditControlEngine<T> : REXEditControlEngine<T>
    {
        /// <summary>
        /// Item texts as last read from the combo; kept so the list check also works while the
        /// engine has no control.
        /// </summary>
        private List<string> items = new List<string>();

        private EComboPropertiesType propertiesType = EComboPropertiesType.Default;
        private SavedProperties saved;

        public REXComboEditControlEngine(IComboEditControl control)
            : base(control)
        {
        }

        /// <summary>
        /// The combo shows an edit box in its place.
        /// </summary>
        public bool TextBoxMode { get; set; }

        /// <summary>
        /// A text must equal one of the items, a value the value of one of them (within Epsilon).
        /// </summary>
        public bool ListValidation { get; set; }

        /// <summary>
        /// Takes the selected item as the new value. Selections made by the engine itself are
        /// skipped.
        /// </summary>
        public void SelectionChanged()
        {
            IComboEditControl combo = Control as IComboEditControl;
            if (IsWriting || combo == null)
                return;
            RefreshItems();
            int index = combo.GetSelectedIndex();
            if (index < 0 || index >= items.Count)
                return;
            // The item's text is already in the combo, so it is taken without being rewritten.
            Take(items[index]);
        }

        /// <summary>
        /// Reads the item texts of the combo again.
        /// </summary>
        public void RefreshItems()
        {
            IComboEditControl combo = Control as IComboEditControl;
            if (combo != null)
                items = combo.GetItems() ?? new List<string>();
        }

        /// <summary>
        /// Switches to a preset of properties; the control's own ones are kept and come back with
        /// RestorePropertiesType or the Default type.
        /// </summary>
        public void SetPropertiesType(EComboPropertiesType type)
        {
            if (type == EComboPropertiesType.Default)
            {
                RestorePropertiesType();
                return;
            }
            if (saved == null)
                saved = new SavedProperties(this);
            propertiesType = type;
            if (type == EComboPropertiesType.Unit)
            {
                DataType = EControlType.Text;
                ListValidation = true;
                UnitSymbol = "";
                Complex = false;
            }
        }

        public EComboPropertiesType GetPropertiesType()
        {
            return propertiesType;
        }

        public void RestorePropertiesType()
        {
            if (saved != null)
            {
                saved.Restore(this);
                saved = null;
            }
            propertiesType = EComboPropertiesType.Default;
        }

        protected override bool InList(string text)
        {
            return !ListValidation || HasItem(text);
        }

        protected override bool IsItem(string text)
        {
            return !TextBoxMode && HasItem(text);
        }

        /// <summary>Whether the text is one of the list's items as they stand (trimmed).</summary>
        private bool HasItem(string text)
        {
            RefreshItems();
            return items.Exists(item => string.Equals((item ?? "").Trim(), text, StringComparison.Ordinal));
        }

        protected override bool InList(double val)
        {
            if (!ListValidation)
                return true;
            RefreshItems();
            return IndexOfValue(val) >= 0;
        }

        /// <summary>
        /// A list-only combo cannot show a text that is not an item, so the item with that text, or
        /// with that value, is selected instead.
        /// </summary>
        protected override void WriteToControl(string text)
        {
            IComboEditControl combo = Control as IComboEditControl;
            if (combo == null || !combo.Editable())
            {
                base.WriteToControl(text);
                return;
            }
            RefreshItems();
            int index = items.IndexOf(text);
            if (index < 0 && DataType != EControlType.Text)
            {
                try
                {
                    index = IndexOfValue(Body.Validate(text, false));
                }
                catch (Exception)
                {
                    index = -1;
                }
            }
            if (index >= 0)
                combo.SetSelectedIndex(index);
            else
                base.WriteToControl(text);
        }

        /// <summary>
        /// Index of the first item whose value equals val within Epsilon (and within the binary
        /// noise of a parsed decimal); -1 for none.
        /// </summary>
        private int IndexOfValue(double val)
        {
            double tolerance = Math.Max(Epsilon, 1e-9 * Math.Max(1.0, Math.Abs(val)));
            for (int i = 0; i < items.Count; i++)
            {
                double itemValue;
                try
                {
                    itemValue = Body.Validate(items[i], false);
                }
                catch (Exception)
                {
                    continue;
                }
                if (Math.Abs(itemValue - val) <= tolerance)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The properties a preset replaces, as they were before it.
        /// </summary>
        private class SavedProperties
        {
            private readonly EControlType dataType;
            private readonly bool listValidation;
            private readonly string unitSymbol;
            private readonly bool complex;

            public SavedProperties(REXComboEditControlEngine<T> engine)
            {
                dataType = engine.DataType;
                listValidation = engine.ListValidation;
                unitSymbol = engine.UnitSymbol;
                complex = engine.Complex;
            }

            public void Restore(REXComboEditControlEngine<T> engine)
            {
                engine.DataType = dataType;
                engine.ListValidation = listValidation;
                engine.UnitSymbol = unitSymbol;
                engine.Complex = complex;
            }
        }
    }
}
