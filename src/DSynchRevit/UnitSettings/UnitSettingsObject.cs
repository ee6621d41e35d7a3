/*
 * Copies unit formatting from the active Revit document into the REX unit categories.
 * TryApplyActiveDocumentUnits returns false when no document is open. Otherwise
 * LoadDocumentFromRevit keeps the document in a field and attaches UnitsCategorySettingsHandler to
 * the engine's category event only while SetCategories runs, then detaches it and clears the
 * field. The handler resolves a category's external unit id to a Revit unit type, and
 * GetRevitUnitSettings fills in precision, suffix and id from that type's format options. Failures
 * inside the handler are logged rather than thrown.
 */
namespace UnitSettings
{
    using Autodesk.REX.Framework;

    using REX.Common;

    /// <summary>
    /// Reads unit settings from the active Revit document.
    /// </summary>
    internal class UnitSettingsObject : REXExtensionObject
    {
        /// <summary>
        /// Set only while SetCategories runs and null outside that window, so the handler can use
        /// it only from inside that call.
        /// </summary>
        private Autodesk.Revit.DB.Document revitDocument;

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="UnitSettingsObject"/> class.
        /// </summary>
        /// <param name="Ext">The REX extension.</param>
        public UnitSettingsObject(REXExtension Ext)
            : base(Ext)
        {
        }
        #endregion Construction

        /// <summary>
        /// Applies unit settings of the active Revit document
        /// </summary>
        /// <returns>True, if an operation is succesfull</returns>
        public bool TryApplyActiveDocumentUnits()
        {
            Autodesk.Revit.DB.Document doc = this.ThisExtension.Revit.ActiveDocument;

            if (doc == null)
            {
                return false;
            }

            // Returns true for any non-null document, since LoadDocumentFromRevit has no path that
            // returns false.
            return this.LoadDocumentFromRevit(doc);
        }

        /// <summary>
        /// Same operation with the result discarded, for callers that do not need to know whether a
        /// document was open.
        /// </summary>
        public void ApplyActiveDocumentUnits()
        {
            this.TryApplyActiveDocumentUnits();
        }

        #region Local Methods
        /// <summary>
        /// Sets the unit categories based on the provided Revit document.
        /// </summary>
        /// <param name="doc">Revit document to read units from</param>
        /// <returns>True, if an operation is successfull</returns>
        private bool LoadDocumentFromRevit(Autodesk.Revit.DB.Document doc)
        {
            // Set the document proxy
            this.revitDocument = doc;

            // get unit's settings
            this.ThisContext.Engine.Units.CategoryEventHandler += new REXUnitsCategorySettingsHandler(this.UnitsCategorySettingsHandler);
            // The handler is attached just before this call and detached just after it, so only
            // callbacks raised during SetCategories see the stored document.
            this.ThisContext.Engine.Units.SetCategories(this.ThisContext.Product.Type);
            this.ThisContext.Engine.Units.CategoryEventHandler -= new REXUnitsCategorySettingsHandler(this.UnitsCategorySettingsHandler);

            this.revitDocument = null;
            return true;
        }

        private void UnitsCategorySettingsHandler(object sender, ref REXUnitsCategorySettingsEventArgs e)
        {
            try
            {
                // A null ExternalUnitId makes GetType throw here; the catch below logs it and sets
                // nothing on e.
                if (e.ExternalUnitId.GetType().Equals(typeof(string)))
                {
                    // Parses by name ignoring case, and a numeric string also parses. An unknown
                    // name throws ArgumentException, which the catch below logs.
                    object parsed = System.Enum.Parse(typeof(Autodesk.Revit.DB.UnitType), (string)e.ExternalUnitId, true);
                    if (parsed.GetType().Equals(typeof(int)) || parsed.GetType().Equals(typeof(Autodesk.Revit.DB.UnitType)))
                    {
                        this.GetRevitUnitSettings(this.revitDocument.ProjectUnit.get_FormatOptions((Autodesk.Revit.DB.UnitType)parsed), ref e);
                        return;
                    }
                }
                else if (e.ExternalUnitId.GetType().Equals(typeof(int)))
                {
                    // Integer ids are compared with each defined UnitType value; an integer that
                    // matches none leaves e untouched.
                    foreach (int revitUnitId in System.Enum.GetValues(typeof(Autodesk.Revit.DB.UnitType)))
                    {
                        if (revitUnitId == (int)e.ExternalUnitId)
                        {
                            this.GetRevitUnitSettings(this.revitDocument.ProjectUnit.get_FormatOptions((Autodesk.Revit.DB.UnitType)revitUnitId), ref e);
                            return;
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                Logger.CreateMessage(string.Empty);
                Logger.Debug(Logger.LogCategory.Application, "Setting unit exception!: " + e.Name, exc);
            }
        }

        private void GetRevitUnitSettings(Autodesk.Revit.DB.FormatOptions rFormat, ref REXUnitsCategorySettingsEventArgs e)
        {
            // Precision takes the format's rounding value directly.
            e.Precision = rFormat.Rounding;
            // Removing an existing Suffix first means the Add calls below never meet a duplicate
            // key.
            if (e.Data.ContainsKey("Suffix"))
            {
                e.Data.Remove("Suffix");
            }

            try
            {
                // Suffix becomes null when the format has no unit symbol and an empty string when
                // it has one. If reading the symbol throws, the catch also stores null.
                if (rFormat.Unitsymbol == Autodesk.Revit.DB.UnitSymbolType.UST_NONE)
                {
                    e.Data.Add("Suffix", null);
                }
                else
                {
                    e.Data.Add("Suffix", string.Empty);
                }
            }
            catch
            {
                e.Data.Add("Suffix", null);
            }

            object currentId;
            // Id is replaced only when Data already holds one. It then becomes the name of the
            // format's display units and Exponential is switched off; otherwise neither is
            // touched.
            if (e.Data.TryGetValue("Id", out currentId))
            {
                e.Data.Remove("Id");
                string currentUnitid = rFormat.Units.ToString();
                e.Data.Add("Id", currentUnitid);

                e.Exponential = false;
            }
        }
        #endregion Local Methods
    }
}
