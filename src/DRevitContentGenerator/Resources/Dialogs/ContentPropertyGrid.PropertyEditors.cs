/*
 * Fills a ContentPropertyGrid with the properties of a selected family type, using one editor
 * class per kind of content: database sections, materials, rebar bar types and parametric
 * sections. Each FillProperty clears the grid and suspends its refresh, adds grouped rows only
 * when a composite level is given and the family type has the expected runtime type, then resumes
 * refresh and redraws. Numeric values whose unit name maps to a double are turned into display
 * text through the extension's unit settings. The database section editor hands family types that
 * are not database sections to an embedded parametric section editor. The parametric section
 * editor is also the grid's ICustomPropertyManager: it validates, formats and applies edits to the
 * current section, recalculates its characteristics and refills the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using REX.Controls.Forms;
using REX.Common.Engine.Controls.REXPropertyGrid;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Converters;

using REX.DRevitContentGenerator.Main;
using REX.DRevitContentGenerator.Resources.Strings;
using Autodesk.REX.Framework;



namespace REX.DRevitContentGenerator.Resources.Dialogs
{
    #region PropertyEditor
    /// <summary>
    /// Base class for the grid editors: it holds the grid, the converter, the category type and the
    /// extension, and provides the lookup that turns a raw parameter into a display name, a
    /// description and a display value. Subclasses rebuild the grid in FillProperty.
    /// </summary>
    abstract class PropertyEditor
    {
        #region Members
        protected ContentPropertyGrid propertyGrid;
        protected REXFamilyType family;
        protected REXFamilyConverter rexConverter;
        /// <summary>
        /// Category passed to the converter settings and to SingleDBManager, so the same parameter
        /// name can resolve to different display names and descriptions depending on which subclass
        /// builds the rows.
        /// </summary>
        protected ECategoryType type;
        protected Extension extension;
        #endregion
        #region Methods
        public abstract void FillProperty(ContentCompositeLevel ccl, REXFamilyType ft);
        #endregion
        #region Constructors
        public PropertyEditor(ContentPropertyGrid grid, REXFamilyConverter rexConv, ECategoryType catType, REXExtension ext)
		{
			this.propertyGrid = grid;
            this.rexConverter = rexConv;
            this.type = catType;
            // The cast needs ext to be an Extension at runtime; any other REXExtension subtype
            // makes the constructor throw InvalidCastException. Units, DFM, editBox and Manager
            // are all reached through this field later.
            this.extension = (Extension)ext;
		}
        #endregion
        #region Auxiliar Methods
        /// <summary>
        /// Looks up the field settings and database description for paramName under this editor's
        /// category, then chooses the value to show. Example: a parameter whose unit name is
        /// "UC_Length" gets its base value converted to a unit string using the field's unit name
        /// and power; one whose unit name is "UC_Number" or unknown passes val through untouched.
        /// The visible flag from the settings decides whether callers add the row.
        /// </summary>
        protected void GetParamNameDescAndValue(string paramName, object val, out string name, out string desc, out object val4put, out bool visible)
        {
            REX.ContentGenerator.Converters.FieldParams fp = rexConverter.Settings.GetParamsForField(paramName, type);
            string description = REX.DRevitContentGenerator.Main.SingleDBManager.GetDescription(type, paramName);
            
            name = fp.display;
            desc = description;
            visible = fp.visible;

            // Only double-typed units are converted; integer and string types keep their raw
            // value, so an integer count is never shown with a unit suffix.
            if (GetDataType(fp.unitName) == REX.Common.ADO.EnumDataTypes.DT_DOUBLE)
            {
                string value = this.extension.Units.DisplayTextFromBase(Convert.ToDouble(val), fp.unitName, fp.power, true);
                val4put = value;
            }
            else
            {
                val4put = val;
            }
        }

        /// <summary>
        /// Maps a unit category name to the data type it stores: the listed measurement categories
        /// are doubles, "UC_Number" is an integer, and any other name, including null (a null
        /// string falls to default in a C# switch), is treated as a string.
        /// </summary>
        public static REX.Common.ADO.EnumDataTypes GetDataType(string unitName)
        {
            switch (unitName)
            {
                case "UC_Length":
                case "UC_Volume":
                case "UC_Moment":
                case "UC_Stress":
                case "UC_SectionDim":
                case "UC_StructureDim":
                case "UC_Displacement":
                case "UC_ForceDistLen":
                case "UC_ForceDistVol":
                case "UC_SectionChar":
                case "UC_SectionDiam":
                case "UC_DispDistLen":
                case "UC_MassDistLen":
                case "UC_Coefficient":
                case "UC_SectionArea":
                case "UC_SecDimDistLen":
                case "UC_ConnectionDim":
                case "UC_ForceDistSurf":
                case "UC_AngleLen":
                case "UC_CoverChar":
                case "UC_Spacing":
                case "UC_Surface":
                case "UC_Percent":
                case "UC_Angle":
                case "UC_Force":
                case "UC_Temp":
                case "UC_MomentOfInertia":
                    return REX.Common.ADO.EnumDataTypes.DT_DOUBLE;
                case "UC_Number":
                    return REX.Common.ADO.EnumDataTypes.DT_INTEGER;
                default:
                    return REX.Common.ADO.EnumDataTypes.DT_STRING;
            }
        }
        #endregion
    }
    #endregion
    #region DRevitDBSectionPropertyEditor
    /// <summary>
    /// Grid editor for sections taken from the section database. Database sections are shown in
    /// Description, Dimensions and Characteristics groups; any other family type is delegated to a
    /// parametric section editor that shares the same grid.
    /// </summary>
    class DBSectionPropertyEditor : PropertyEditor
    {
        #region Fields
        /// <summary>
        /// Handles family types that are not database sections; it writes to the same grid, so its
        /// rows replace whatever this editor cleared.
        /// </summary>
        private ParamSectionPropertyEditor paramSectionEditor;
        #endregion
        #region Constructor
        public DBSectionPropertyEditor(ContentPropertyGrid grid, REXFamilyConverter rexConv, REXExtension ext)
            : base(grid, rexConv, ECategoryType.ctSectionDBProperties, ext)
        {
            // Built with allowEdition false, so the delegate passes true as the fifth AddProperty
            // argument for its name and dimension rows.
            paramSectionEditor = new ParamSectionPropertyEditor(grid, rexConv, ext, false);
        }
        #endregion
        #region Overriden Methods
        public override void FillProperty(ContentCompositeLevel ccl, REXFamilyType ft)
        {
            this.propertyGrid.SuspendRefresh();
           
            this.propertyGrid.RemoveAllProperties();
            if (ccl != null)
            {
                // True when the selected tree level is the type level; the final AddProperty
                // argument is its negation, so every row differs between the type level and the
                // higher levels.
                bool isEdit = ccl.level == REX.DRevitContentGenerator.Main.GeneralFunctions.levType;
                
                REXFamilyType_DBSection secFT = ft as REXFamilyType_DBSection;
                if (secFT != null)
                {
                    // A shape type below 1 leaves the grid empty; refresh must be resumed and the
                    // grid redrawn before returning, or the grid would stay suspended after this
                    // early exit.
                    if(secFT.Parameters.Description.SHAPE_TYPE < 1)
                    {
                        this.propertyGrid.ResumeRefresh();
                        this.propertyGrid.Refresh();
                        return;
                    }

                    string desc, name;
                    bool visible;

                    // Material
                    string mat = GeneralFunctions.GetMaterial(secFT.Material);
                    // Material is added first under the Description group, using the material text
                    // returned by GeneralFunctions.GetMaterial.
                    this.propertyGrid.AddProperty(Texts.General_Material, Texts.General_Material, Texts.General_Description, Texts.General_Material, true, true, mat, !isEdit);
                    
                    //Description
                    foreach (object item in (REXDescription)secFT.Parameters.Description)
                    {
                        // Each enumerated item is used as a PropertyInfo of the description
                        // object: its Name is both the settings lookup key and the row's unique
                        // name, and its current value is read by reflection from the same object.
                        PropertyInfo p = item as PropertyInfo;

                        object val4put;
                        GetParamNameDescAndValue(p.Name, p.GetValue(secFT.Parameters.Description, null), out name, out desc, out val4put, out visible);
                        // Rows the converter settings mark invisible are skipped entirely, so they
                        // have no unique name in the grid.
                        if (visible) this.propertyGrid.AddProperty(name, p.Name, Texts.General_Description, desc, true, true, val4put, !isEdit);
                    }
                    //Dimensions
                    foreach (object item in (REXDescription)secFT.Parameters.Dimensions)
                    {
                        // Same reflection pattern as the description loop, reading values from the
                        // Dimensions object into the Dimensions group.
                        PropertyInfo p = item as PropertyInfo;

                        object val4put;
                        GetParamNameDescAndValue(p.Name, p.GetValue(secFT.Parameters.Dimensions, null), out name, out desc, out val4put, out visible);
                        if (visible) this.propertyGrid.AddProperty(name, p.Name, Texts.General_Dimensions, desc, true, true, val4put, !isEdit);
                    }
                    //Characteristics
                    foreach (object item in (REXDescription)secFT.Parameters.Characteristics)
                    {
                        // Same pattern again for the Characteristics object, placed in the
                        // Characteristics group.
                        PropertyInfo p = item as PropertyInfo;

                        object val4put;
                        GetParamNameDescAndValue(p.Name, p.GetValue(secFT.Parameters.Characteristics, null), out name, out desc, out val4put, out visible);
                        if (visible) this.propertyGrid.AddProperty(name, p.Name, Texts.General_Characteristics, desc, true, true, val4put, !isEdit);
                    }
                }
                else paramSectionEditor.FillProperty(ccl, ft);  
            }

            // Reached on every path except the shape-type early return, including after
            // delegating, so the grid is always left resumed.
            this.propertyGrid.ResumeRefresh();
            this.propertyGrid.Refresh();
        }
        #endregion
    }
    #endregion
    #region DRevitDBMaterialPropertyEditor

    /// <summary>
    /// Grid editor for materials from the database: Description and Characteristics values are
    /// listed through the same reflection and lookup path as database sections, under the material
    /// category type.
    /// </summary>
    class DBMaterialPropertyEditor : PropertyEditor
    {
        #region Constructor
        public DBMaterialPropertyEditor(ContentPropertyGrid grid, REXFamilyConverter rexConv, REXExtension ext)
            : base(grid, rexConv, ECategoryType.ctMaterialProperties, ext)
        {
        }
        #endregion
        #region Overriden Methods
        public override void FillProperty(ContentCompositeLevel ccl, REXFamilyType ft)
        {
            this.propertyGrid.SuspendRefresh();
            this.propertyGrid.RemoveAllProperties();
            if (ccl != null)
            {
                // Same type-level test as the other editors; its negation is the last argument of
                // every row added here.
                bool isEdit = ccl.level == REX.DRevitContentGenerator.Main.GeneralFunctions.levType;

                REXFamilyType_Material matFT = ft as REXFamilyType_Material;
                if (matFT != null)
                {
                    string desc, name;
                    bool visible;

                    //Description
                    foreach (object item in (REXDescription)matFT.Parameters.Description)
                    {
                        // Each item is read as a PropertyInfo of the Description object; its Name
                        // is the lookup key and the unique name of the row.
                        PropertyInfo p = item as PropertyInfo;

                        object val4put;
                        GetParamNameDescAndValue(p.Name, p.GetValue(matFT.Parameters.Description, null), out name, out desc, out val4put, out visible);
                        if (visible) this.propertyGrid.AddProperty(name, p.Name, Texts.General_Description, desc, true, true, val4put, !isEdit);
                    }
                    //Characteristics
                    foreach (object item in (REXDescription)matFT.Parameters.Characteristics)
                    {
                        // Characteristics are handled the same way; invisible fields are left out.
                        PropertyInfo p = item as PropertyInfo;

                        object val4put;
                        GetParamNameDescAndValue(p.Name, p.GetValue(matFT.Parameters.Characteristics, null), out name, out desc, out val4put, out visible);
                        if (visible) this.propertyGrid.AddProperty(name, p.Name, Texts.General_Characteristics, desc, true, true, val4put, !isEdit);
                    }
                }
            }

            // Resumes and redraws even when ccl is null or ft is not a material, leaving an empty
            // grid.
            this.propertyGrid.ResumeRefresh();
            this.propertyGrid.Refresh();
        }
        #endregion
    }
    #endregion
    #region DRevitDBRebarTypePropertyEditor
    /// <summary>
    /// Grid editor for rebar bar types. Unlike the other editors it builds its rows by hand rather
    /// than through reflection, and formats every length in millimetres instead of using the
    /// converter's unit settings.
    /// </summary>
    class DBRebarTypePropertyEditor : PropertyEditor
    {
        #region Contructor

        public DBRebarTypePropertyEditor(ContentPropertyGrid grid, REXFamilyConverter rexConv, REXExtension ext)
            : base(grid, rexConv, ECategoryType.ctMaterialProperties, ext)
        {
        }
        #endregion

        #region Methods
        public override void FillProperty(ContentCompositeLevel ccl, REXFamilyType ft)
        {
            // The grid is cleared before refresh is suspended here, the reverse of the order used
            // by the other editors.
            this.propertyGrid.RemoveAllProperties();
            this.propertyGrid.SuspendRefresh();
            if (ccl != null)
            {
                REXFamilyType_RebarBarType rbft = ft as REXFamilyType_RebarBarType;
                if (rbft != null)
                {
                    // General
                    bool isEdit = ccl.level == REX.DRevitContentGenerator.Main.GeneralFunctions.levType;
                    // General rows use fixed unique names ("Steel", "Size", "Deformation") and
                    // show the bar's raw values.
                    this.propertyGrid.AddProperty(Texts.DBRebar_SteelShort, "Steel", Texts.General_General, Texts.DBRebar_Steel, true, true, rbft.Parameters.Steel, !isEdit);
                    this.propertyGrid.AddProperty(Texts.DBRebar_Size, "Size", Texts.General_General, Texts.DBRebar_BarSize, true, true, rbft.Parameters.BarSize, !isEdit);
                    // The PlainBar flag is shown as text: true gives the plain label, false the
                    // deformed label.
                    this.propertyGrid.AddProperty(Texts.DBRebar_Deformation, "Deformation", Texts.General_General, Texts.DBRebar_DeformationDesciption, true, true, rbft.Parameters.PlainBar ? Texts.DBRebar_Plain : Texts.DBRebar_Deformed, !isEdit);
                    
                    // Dimensions
                    string svalue;
                    // Lengths are passed to DisplayTextFromBase with a millimetre unit type, so
                    // these rows do not follow the per-field unit settings used by
                    // GetParamNameDescAndValue.
                    svalue = this.extension.Units.DisplayTextFromBase(rbft.Parameters.BarDiameter, EUnitType.utMillimeter, true);
                    this.propertyGrid.AddProperty("d", "d", Texts.General_Dimensions, Texts.DBRebar_Diameter, true, true, svalue, !isEdit);
                    svalue = this.extension.Units.DisplayTextFromBase(rbft.Parameters.StandardBendDiameter, EUnitType.utMillimeter, true);
                    // The bend diameter rows have no short symbol, so the composed label, for
                    // example the bend diameter text followed by "(" + standard text + ")", serves
                    // as both display name and unique name.
                    string name = Texts.DBRebar_BendDiam + "(" + Texts.General_Standard + ")";
                    this.propertyGrid.AddProperty(name, name, Texts.General_Dimensions, "", true, true, svalue, !isEdit);
                    svalue = this.extension.Units.DisplayTextFromBase(rbft.Parameters.StirrupBendDiameter, EUnitType.utMillimeter, true);
                    name = Texts.DBRebar_BendDiam + "(" + Texts.General_Stirrup + ")";
                    this.propertyGrid.AddProperty(name, name, Texts.General_Dimensions, "", true, true, svalue, !isEdit);
                    
                    // Characteristics
                    // Standard Hooks
                    string cat = Texts.DBRebar_HookLengths + "(" + Texts.General_Standard + ")";
                    string desc = Texts.DBRebar_HookLength + "(" + Texts.General_Standard + ")";
                    AddHookLengthProperties(rbft.Parameters.BarHook, cat, desc, isEdit);
                    // Standard Seismic Hooks
                    cat = Texts.DBRebar_HookLengths + "(" + Texts.General_Standard + "," + Texts.General_Seismic + ")";
                    desc = Texts.DBRebar_HookLength + "(" + Texts.General_Standard + "," + Texts.General_Seismic + ")";
                    AddHookLengthProperties(rbft.Parameters.BarHookSeismic, cat, desc, isEdit);
                    // Stirrup Hooks
                    cat = Texts.DBRebar_HookLengths + "(" + Texts.General_Stirrup + ")";
                    desc = Texts.DBRebar_HookLength + "(" + Texts.General_Stirrup + ")";
                    AddHookLengthProperties(rbft.Parameters.StirrupHook, cat, desc, isEdit);
                    // Stirrup Seismic Hooks
                    cat = Texts.DBRebar_HookLengths + "(" + Texts.General_Stirrup + "," + Texts.General_Seismic + ")";
                    desc = Texts.DBRebar_HookLength + "(" + Texts.General_Stirrup + "," + Texts.General_Seismic + ")";
                    AddHookLengthProperties(rbft.Parameters.StirrupHookSeismic, cat, desc, isEdit);
                }
            }
            this.propertyGrid.ResumeRefresh();
            this.propertyGrid.Refresh();
        }

        /// <summary>
        /// Adds the 90, 135 and 180 degree hook lengths of one hook set as three rows in the given
        /// category, each description being the prefix plus " - " and the angle. The parameter
        /// named type carries the caller's isEdit flag and is negated exactly as the callers do for
        /// their own rows.
        /// </summary>
        private void AddHookLengthProperties(REXRebarBarTypeHook hook, string category, string description, bool type)
        {
            string value;

            value = this.extension.Units.DisplayTextFromBase(hook.Angle90, EUnitType.utMillimeter, true);
            this.propertyGrid.AddProperty("90", "90", category, description + " - 90", true, true, value, !type);

            value = this.extension.Units.DisplayTextFromBase(hook.Angle135, EUnitType.utMillimeter, true);
            this.propertyGrid.AddProperty("135", "135", category, description + " - 135", true, true, value, !type);

            value = this.extension.Units.DisplayTextFromBase(hook.Angle180, EUnitType.utMillimeter, true);
            this.propertyGrid.AddProperty("180", "180", category, description + " - 180", true, true, value, !type);
        }
        #endregion
    }
    #endregion
    #region DRevitParamSectionPropertyEditor
    /// <summary>
    /// Grid editor for parametric sections that also acts as the grid's value manager. FillProperty
    /// records the section and level being shown; ValidateObject, FormatValue and OnValueChanged
    /// then work on those recorded objects, keyed by each row's unique name.
    /// </summary>
    class ParamSectionPropertyEditor : PropertyEditor, ICustomPropertyManager
    {
        #region Members
        /// <summary>
        /// Set from ft on every fill with a non-null level; it becomes null when ft is not a
        /// parametric section, which the numeric validation and change paths check for.
        /// </summary>
        private REXFamilyType_ParamSection CurrentSection;
        /// <summary>
        /// Kept so renaming and name validation can refer to the level, and so OnValueChanged can
        /// refill the grid from the level's family.
        /// </summary>
        private ContentCompositeLevel CurrentCompositeLevel;
        /// <summary>
        /// Unique names of characteristic rows. They are computed values, so the manager returns
        /// them as plain text, skips unit formatting and ignores changes to them. The list is
        /// cleared on each fill so it only holds names of rows currently shown.
        /// </summary>
        private List<string> NotFormattedStrings;
        /// <summary>
        /// Passed negated as the fifth AddProperty argument for the name and dimension rows;
        /// characteristic rows always pass true.
        /// </summary>
        private bool AllowEdition;
        #endregion
        #region Constructor
        public ParamSectionPropertyEditor(ContentPropertyGrid grid, REXFamilyConverter rexConv, REXExtension ext, bool allowEdition)
            : base(grid, rexConv, ECategoryType.ctSectionsProperties, ext)
        { 
            this.NotFormattedStrings = new List<string>();
            this.AllowEdition = allowEdition;
        }
        #endregion
        #region Overriden Methods
        public override void FillProperty(ContentCompositeLevel ccl, REXFamilyType ft)
        {
            propertyGrid.SuspendRefresh();

            propertyGrid.RemoveAllProperties();
            NotFormattedStrings.Clear();
            if (ccl != null)
            {
                CurrentSection = ft as REXFamilyType_ParamSection;
                CurrentCompositeLevel = ccl;
                bool isEdit = ccl.level == REX.DRevitContentGenerator.Main.GeneralFunctions.levType;
                // At the main category and material levels every dimension row is added regardless
                // of section type; only below those levels does GetPropertyVisibility filter them.
                bool isNotDBSection = ccl.level == REX.DRevitContentGenerator.Main.GeneralFunctions.levMainCategory || ccl.level == REX.DRevitContentGenerator.Main.GeneralFunctions.levMaterial;

                if (CurrentSection != null)
                {
                    // Name
                    if (isEdit) propertyGrid.AddProperty(Texts.General_Name, Texts.General_Name, Texts.General_Description, "", !this.AllowEdition, true, CurrentSection.TypeName, this);
                    else propertyGrid.AddEmptyProperty(Texts.General_Name, Texts.General_Description, "");
                    // Material
                    this.AddMaterialProperty(CurrentSection.Material, !isEdit);

                    // A tapered section shows its ordinary dimensions as the start end, under the
                    // start-dimension category.
                    string dimCategory = CurrentSection.Parameters.Tapered ? Texts.General_DimensionStart : Texts.General_Dimensions;

                    //Dimensions
                    foreach (object item in (REXDescription)CurrentSection.Parameters.Dimensions)
                    {
                        PropertyInfo p = item as PropertyInfo;
                        string name = p.Name;
                        string uname = p.Name;

                        // Tapered rows get a "Start " prefix on both names, for example "b"
                        // becomes "Start b"; ValidateObject and OnValueChanged strip the prefix to
                        // find the parameter to change.
                        if (CurrentSection.Parameters.Tapered)
                        {
                            name = "Start " + name;
                            uname = name;
                        }

                        // The visibility test uses the bare parameter name, so "Start b" is
                        // filtered by whether "b" applies to the section type.
                        if (GetPropertyVisibility(CurrentSection.Parameters.SectionType, p.Name) || isNotDBSection)
                        {
                            if (isEdit)
                                propertyGrid.AddProperty(uname, name, dimCategory, "", !this.AllowEdition, true, p.GetValue(CurrentSection.Parameters.Dimensions, null), this);
                            else propertyGrid.AddEmptyProperty(uname, dimCategory, "");
                        }
                    }
                    //Characteristics
                    foreach (object item in (REXDescription)CurrentSection.Parameters.Characteristics)
                    {
                        PropertyInfo p1 = item as PropertyInfo;

                        string name, description;
                        bool visible;
                        object val4put;
                        // Characteristic rows take their display name from the converter settings
                        // rather than the property name, and that display name becomes the unique
                        // name.
                        this.GetParamNameDescAndValue(p1.Name, p1.GetValue(CurrentSection.Parameters.Characteristics, null), out name, out description, out val4put, out visible);
                        string uName = name;                        

                        if (visible)
                        {
                            if (CurrentSection.Parameters.Tapered)
                            {
                                name = "Start " + name;
                                uName = name;
                            }

                            // Registering the name here makes the manager treat the row as
                            // preformatted text that edits never write back.
                            NotFormattedStrings.Add(name);
                            if (isEdit)
                                propertyGrid.AddProperty(uName, name, Texts.General_Characteristics, "", true, true, val4put, this);
                            else propertyGrid.AddEmptyProperty(uName, Texts.General_Characteristics, "");
                        }
                    }
                    // Only tapered sections get the end-of-member rows, read from the separate
                    // DimensionsEnd and CharacteristicsEnd objects.
                    if (CurrentSection.Parameters.Tapered)
                    {
                        //Dimensions End
                        foreach (object item in (REXDescription)CurrentSection.Parameters.DimensionsEnd)
                        {
                            PropertyInfo p = item as PropertyInfo;
                            // "End " prefix, for example "tw" becomes "End tw"; ValidateObject
                            // routes any name without "Start " to DimensionsEnd, so end rows must
                            // carry this prefix.
                            string name = "End " + (p.Name);
                            string uname = name;

                            if (GetPropertyVisibility(CurrentSection.Parameters.SectionType, p.Name) || isNotDBSection)
                            {
                                if (isEdit)
                                    propertyGrid.AddProperty(uname, name, Texts.General_DimensionEnd, "", !this.AllowEdition, true, p.GetValue(CurrentSection.Parameters.DimensionsEnd, null), this);
                                else propertyGrid.AddEmptyProperty(uname, Texts.General_DimensionEnd, "");
                            }
                        }
                        //Characteristics End
                        foreach (object item in (REXDescription)CurrentSection.Parameters.CharacteristicsEnd)
                        {
                            PropertyInfo p1 = item as PropertyInfo;

                            string name, description;
                            bool visible;
                            object val4put;
                            this.GetParamNameDescAndValue(p1.Name, p1.GetValue(CurrentSection.Parameters.CharacteristicsEnd, null), out name, out description, out val4put, out visible);

                            string uName = name;
                            if (visible)
                            {
                                if (CurrentSection.Parameters.Tapered)
                                {
                                    name = "End " + name;
                                    uName = name;
                                }

                                // End characteristics are registered as unformatted text exactly
                                // like the start ones.
                                NotFormattedStrings.Add(name);
                                if (isEdit)
                                    propertyGrid.AddProperty(uName, name, Texts.General_Characteristics, "", true, true, val4put, this);
                                else propertyGrid.AddEmptyProperty(uName, Texts.General_Characteristics, "");
                            }
                        }
                    }
                }
            }

            // Resumes and redraws on every path, including an empty grid when ccl is null or ft is
            // not a parametric section.
            propertyGrid.ResumeRefresh();
            propertyGrid.Refresh();
        }
        
        /// <summary>
        /// Adds the material row as a choice among the concrete, steel and wood texts, holding the
        /// section's EMaterial value; FormatValue turns the enum into text and ValidateObject turns
        /// the chosen text back. When empty is set only a placeholder row is added.
        /// </summary>
        private void AddMaterialProperty(EMaterial mat, bool empty)
        {
            List<string> matValues = new List<string>
            {
                Texts.Material_Concrete,
                Texts.Material_Steel,
                Texts.Material_Wood,
            };

            if(empty)
            {
                propertyGrid.AddEmptyProperty(Texts.General_Material, Texts.General_Description, "");
                return;
            }

            propertyGrid.AddProperty(Texts.General_Material, Texts.General_Material, Texts.General_Description, "", true, true, mat, matValues, this);
        }

        /// <summary>
        /// Decides whether a dimension parameter applies to a section type by name. Example: for
        /// IBEAM, "b", "h", "tf" and "tw" are shown and "t" is not; for ASYMETRICALPROFILE any name
        /// containing "_L" or "_T" is shown. Section types not listed fall through to false, so
        /// none of their dimensions appear unless the level shows everything.
        /// </summary>
        private bool GetPropertyVisibility(ESectionType type, string name)
        {
            switch (type)
            {
                //Rectangle,
                case ESectionType.RECTANGLE:
                case ESectionType.GenericI:
                    if (name == "t" || name == "b" || name == "h") return true;
                    break;
                
                //Circle,
                case ESectionType.CIRCLE:
                case ESectionType.RectangularBeam:
                    if (name == "b" || name == "h") return true;
                    break;
                
                //Hollowed
                case ESectionType.HOLLOWED:
                case ESectionType.GenericCircularUnidirectionalTubular:
                    if (name == "d" || name == "t") return true;
                    break;
                
                //Hexagon
                case ESectionType.HEXAGON:
                //Wedge
                case ESectionType.WEDGE:
                //TrianguleEquilatero:
                case ESectionType.TRIANGLE:
                    if (name == "d") return true;
                    break;
                
                //IBeam
                case ESectionType.IBEAM:
                case ESectionType.GenericRectangular:
                    if (name == "b" || name == "h" || name == "tf" || name == "tw") return true;
                    break;
                
                //IBeamSteel
                case ESectionType.IBEAM_Steel:
                    //L2=b2, H=h2, L1=b, T1=tf2, T2=tf, TP=tw
                    if (name == "b" || name == "b1" || name == "h" || name == "tf" || name == "tw") return true;
                    break;
                
                //IBeamCompleteSteel
                case ESectionType.IBEAM_CompleteSteel:
                    if (name == "b" || name == "b1" || name == "b2" || name == "h" || name == "tf" || name == "tf2" || name == "tw") return true;
                    break;
                
                //TBeam
                case ESectionType.TBEAM:
                case ESectionType.GenericT:
                    if (name == "b" || name == "h" || name == "tf" || name == "tw") return true;
                    break;
                
                //LChangingBeam,
                case ESectionType.LCHANGINGBEAM:
                    //L1=b1, L2=b2, H=h, T1=tf1, T2=tf2, TP=tw
                    if (name == "b1" || name == "b2" || name == "h" || name == "tf1" || name == "tf2" || name == "tw") return true;
                    break;
                
                //LSymmetricalBeam
                case ESectionType.LSYMMETRICALBEAM:
                case ESectionType.GenericL:
                //LAsymmetricalBeam
                case ESectionType.LASYMMETRICALBEAM:
                    //L1=b, L2=flenghtb2, H=h, T1=tw, T2=flengthtf
                    if (name == "b" || name == "h" || name == "tf" || name == "tw") return true;
                    break;
                
                //NoSection
                case ESectionType.NOSECTION:
                    if (name == "h1" || name == "h2" || name == "h" || name == "l1" || name == "l2" || name == "b") return true;
                    break;
                
                //asymetrical profile (multiple sections)
                case ESectionType.ASYMETRICALPROFILE:
                    if (name.Contains("_L") || name.Contains("_T")) return true;
                    break;

                //Polygon
                case ESectionType.POLYGON:
                    if (name == "d") return true;
                    break;

                //HollowedPolygon
                case ESectionType.HOLLOWEDPOLYGON:
                    if (name == "d" || name == "t") return true;
                    break;

                //ChannelBeam
                case ESectionType.CHANNELBEAM:
                    if (name == "b" || name == "h" || name == "tf" || name == "tw") return true;
                    break;

                //RectangleWithHole
                case ESectionType.RECTANGLEWITHHOLE:
                    if (name == "b" || name == "h" || name == "d") return true;
                    break;
                
                //NoSection
                case ESectionType.NOSECTIONMETRIC:
                    if (name == "h1" || name == "h2" || name == "h" || name == "l1" || name == "l2" || name == "b") return true;
                    break;
            }

            return false;
        }
        #endregion
        #region ICustomPropertyManager
        /// <summary>
        /// Checks run in a fixed order: characteristic names first, then the material row, then the
        /// name row, and anything else is treated as a numeric dimension. A characteristic whose
        /// display name matched the material or name text would therefore be handled as a
        /// characteristic.
        /// </summary>
        public bool ValidateObject(string UniqueName, object Val, out object newVal)
        {
            if (NotFormattedStrings.Contains(UniqueName))
            {
                // Characteristic values are accepted as text without parsing.
                newVal = Val.ToString();
                return true;
            }
            else if (UniqueName == Texts.General_Material)
            {
                string matValue = Val.ToString();
                // Converts the chosen material text through GeneralFunctions.GetMaterial, the
                // counterpart of the conversion FormatValue applies.
                newVal = GeneralFunctions.GetMaterial(matValue);
                return true;
            }
            else if (UniqueName == Texts.General_Name)
            {
                // The section manager decides whether the new name is acceptable for this level; a
                // rejected name returns false with an empty replacement.
                if (extension.Manager.DBManager.GetParamSectionManager().ValidateSectionName(Val.ToString(), CurrentCompositeLevel))
                {
                    newVal = Val.ToString();
                    return true;
                }
                newVal = "";
                return false;
            }
            else
            {
                // Numeric path: the shared edit box parses the text in display units, and only
                // when its state is valid is the value read back in base units through DFM.
                // Example: for a tapered section and the name "End tw", the value is applied to a
                // copy of DimensionsEnd under "tw", and the live section changes only if the
                // manager accepts the copy.
                newVal = Val;
                this.extension.editBox.SetValue(Val.ToString());
                if (this.extension.editBox.GetState() == REX.Controls.Common.EControlState.csValid)
                {
                    double newValue = this.extension.DFM.GetDataBase(this.extension.editBox);
                    newVal = newValue;
                    if (CurrentSection != null)
                    {
                        if (!CurrentSection.Parameters.Tapered)
                        {
                            // Validation works on a copy so a rejected value never touches the
                            // section being shown.
                            REXSectionParamDimensions newDimensions = new REXSectionParamDimensions(CurrentSection.Parameters.Dimensions);
                            newDimensions.SetValue(UniqueName, newValue);
                            if (extension.Manager.DBManager.GetParamSectionManager().ValidateDimensions(newDimensions, CurrentSection.Parameters.SectionType))
                            {
                                CurrentSection.Parameters.Dimensions.SetValue(UniqueName, newValue);
                                return true;
                            }
                            else return false;
                        }
                        else
                        {
                            // Rows are routed by prefix: "Start " goes to Dimensions, and every
                            // other name is assumed to carry "End " and goes to DimensionsEnd.
                            // Replace removes every occurrence of the prefix, not only the leading
                            // one.
                            if (UniqueName.Contains("Start "))
                            {
                                string paramName = UniqueName.Replace("Start ", "");
                                REXSectionParamDimensions newDimensions = new REXSectionParamDimensions(CurrentSection.Parameters.Dimensions);
                                newDimensions.SetValue(paramName, newValue);
                                if (extension.Manager.DBManager.GetParamSectionManager().ValidateDimensions(newDimensions, CurrentSection.Parameters.SectionType))
                                {
                                    CurrentSection.Parameters.Dimensions.SetValue(paramName, newValue);
                                    return true;
                                }
                                else return false;
                            }
                            else
                            {
                                string paramName = UniqueName.Replace("End ", "");
                                REXSectionParamDimensions newDimensions = new REXSectionParamDimensions(CurrentSection.Parameters.DimensionsEnd);
                                newDimensions.SetValue(paramName, newValue);
                                if (extension.Manager.DBManager.GetParamSectionManager().ValidateDimensions(newDimensions, CurrentSection.Parameters.SectionType))
                                {
                                    CurrentSection.Parameters.DimensionsEnd.SetValue(paramName, newValue);
                                    return true;
                                }
                                else return false;
                            }
                        }
                    }
                    // With no current section the parsed base value is accepted as is.
                    return true;
                }
                // Text the edit box does not accept is rejected, and newVal keeps the original
                // value.
                return false;
            }
        }
        /// <summary>
        /// Produces the text shown for a row: characteristic and name values unchanged, the
        /// material enum as its label, and numbers converted from base units to display text by
        /// loading them into the shared edit box and reading its Text.
        /// </summary>
        public object FormatValue(string UniqueName, object val)
        {
            if (NotFormattedStrings.Contains(UniqueName))
                return val;
            else if (UniqueName == Texts.General_Material)
            {
                EMaterial mat = (EMaterial)val;
                return GeneralFunctions.GetMaterial(mat);
            }
            else if (UniqueName == Texts.General_Name)
                return val;
            else
            {
                // If the value cannot be converted to a double or loaded into the edit box, its
                // plain ToString text is shown instead of failing.
                try { this.extension.DFM.SetDataBase(this.extension.editBox, Convert.ToDouble(val)); }
                catch { return val.ToString(); }

                return this.extension.editBox.Text;
            }
        }
        /// <summary>
        /// Applies an accepted value to the current section. Characteristic rows are ignored, the
        /// material row sets the section's material, and the name row renames the section through
        /// the section manager without refilling the grid.
        /// </summary>
        public void OnValueChanged(string UniqueName, object Val)
        {
            if (NotFormattedStrings.Contains(UniqueName))
                return;
            
            if (UniqueName == Texts.General_Material)
            {
                EMaterial mat = (EMaterial)Val;
                // Val is cast straight to EMaterial, so this branch relies on the value produced
                // by ValidateObject for the material row.
                CurrentSection.Material = mat;
            }
            else if (UniqueName == Texts.General_Name)
            {
                extension.Manager.DBManager.GetParamSectionManager().ChangeSectionName(CurrentCompositeLevel, Val.ToString());
            }
            else
            {
                if (CurrentSection != null)
                {
                    // Dimension values are routed exactly as in ValidateObject: untapered names go
                    // to Dimensions as they are, tapered names have "Start " or "End " stripped
                    // and go to the matching object.
                    if (!CurrentSection.Parameters.Tapered)
                    {
                        CurrentSection.Parameters.Dimensions.SetValue(UniqueName, Val);
                    }
                    else
                    {
                        if (UniqueName.Contains("Start "))
                        {
                            string paramName = UniqueName.Replace("Start ", "");
                            CurrentSection.Parameters.Dimensions.SetValue(paramName, Val);
                        }
                        else
                        {
                            string paramName = UniqueName.Replace("End ", "");
                            CurrentSection.Parameters.DimensionsEnd.SetValue(paramName, Val);
                        }
                    }

                    // Recalculating after the write updates the characteristics from the new
                    // dimensions; the refill then rebuilds every row, so the characteristic rows
                    // show the recalculated values.
                    CurrentSection.Parameters.CalculataMainAxisAndCharacteristics();
                    FillProperty(CurrentCompositeLevel, CurrentCompositeLevel.family);
                }
            }
        }
        #endregion

    }
    #endregion
}
