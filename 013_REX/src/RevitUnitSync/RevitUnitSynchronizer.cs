/*
 * Copies a Revit document's unit formatting into the REX unit categories. ApplyUnits stores the
 * document in a field, subscribes OnCategorySettings to the units engine, asks the engine to set
 * categories for the current product type, then unsubscribes and clears the field. For each
 * category the engine raises, the handler resolves the external unit id to a UnitType and writes
 * that type's rounding, suffix and unit identifier into the event arguments.
 */
namespace RevitUnitSync
{
    using Autodesk.Revit.DB;
    using ErrorLogging;
    using REX.Common;
    using System;
    using System.Collections.Generic;

    internal class RevitUnitSynchronizer : REXExtensionObject
    {
        /// <summary>
        /// Set only while ApplyUnits runs, so that OnCategorySettings can reach the document; null
        /// at all other times.
        /// </summary>
        private Document document;

        public RevitUnitSynchronizer(REXExtension Ext) : base(Ext)
        {
        }
        static RevitUnitSynchronizer()
        {
        }

        /// <summary>
        /// Returns false without touching the units engine when no document is active; otherwise
        /// returns the result of ApplyUnits, which is always true.
        /// </summary>
        public bool ApplyActiveDocumentUnits()
        {
            if (base.ThisExtension.Revit.ActiveDocument == null)
            {
                return false;
            }
            return this.ApplyUnits(base.ThisExtension.Revit.ActiveDocument);
        }

        public void ApplyUnitsIgnoringResult()
        {
            this.ApplyActiveDocumentUnits();
        }

        private bool ApplyUnits(Document e)
        {
            this.document = e;
            // The handler is attached before SetCategories and detached after it, because the
            // category callbacks arrive while SetCategories runs and read the document field.
            base.ThisContext.Engine.Units.CategoryEventHandler += new REXUnitsCategorySettingsHandler(this.OnCategorySettings);
            base.ThisContext.Engine.Units.SetCategories(base.ThisContext.Product.Type);
            base.ThisContext.Engine.Units.CategoryEventHandler -= new REXUnitsCategorySettingsHandler(this.OnCategorySettings);
            this.document = null;
            return true;
        }

        private void OnCategorySettings(object e, ref REXUnitsCategorySettingsEventArgs i)
        {
            try
            {
                // The external id may be a UnitType name, matched case-insensitively, or its
                // integer value; an id of any other type leaves the category unchanged.
                if (i.ExternalUnitId.GetType().Equals(typeof(string)))
                {
                    object enm = Enum.Parse(typeof(UnitType), (string) i.ExternalUnitId, true);
                    if (enm.GetType().Equals(typeof(int)) || enm.GetType().Equals(typeof(UnitType)))
                    {
                        this.ApplyFormatOptions(this.document.ProjectUnit.get_FormatOptions((UnitType) enm), ref i);
                    }
                }
                else if (i.ExternalUnitId.GetType().Equals(typeof(int)))
                {
                    // Scans the defined values, so an integer that is not a UnitType member
                    // applies no options.
                    foreach (int num in Enum.GetValues(typeof(UnitType)))
                    {
                        if (num == ((int) i.ExternalUnitId))
                        {
                            this.ApplyFormatOptions(this.document.ProjectUnit.get_FormatOptions((UnitType) num), ref i);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // A parse failure or any exception while reading the document is logged with the
                // category name, and the engine continues with later categories.
                ErrorLog.Prepare("");
                ErrorLog.Write(ErrorLog.Severity.Error, "Setting unit exception!: " + i.Name, exception);
            }
        }

        private void ApplyFormatOptions(FormatOptions e, ref REXUnitsCategorySettingsEventArgs i)
        {
            i.Precision = e.Rounding;
            // The old Suffix entry is removed first so that the Add calls below can insert the key
            // afresh.
            if (i.Data.ContainsKey("Suffix"))
            {
                i.Data.Remove("Suffix");
            }
            try
            {
                if (e.Unitsymbol == UnitSymbolType.UST_NONE)
                {
                    i.Data.Add("Suffix", null);
                }
                else
                {
                    i.Data.Add("Suffix", "");
                }
            }
            catch
            {
                i.Data.Add("Suffix", null);
            }
            object obj2;
            // The Id is replaced with the name of the document's display unit only when the
            // category already has an Id entry; Exponential is cleared only in that case too.
            if (i.Data.TryGetValue("Id", out obj2))
            {
                i.Data.Remove("Id");
                string unitIdentifier = e.Units.ToString();
                i.Data.Add("Id", unitIdentifier);
                i.Exponential = false;
            }
        }
    }
}
