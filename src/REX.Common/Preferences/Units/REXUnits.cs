/*
 * Converts numeric values between base, display and interface units, one category at a time, using
 * unit definitions read from an XML file. The first call that needs a definition runs
 * EnsureLoaded, which reads units.xml once into four shared collections: systems, unit groups,
 * categories and per-interface contexts. Units texts such as "kN*m/m2" are split into names,
 * powers and operators, then built into a left-grouped definition tree. Parse builds a copy of a
 * category's definition in other units of the same form. Conversions pick the category's
 * definition for the current units system; interface conversions use the context's definition or
 * pass the value through. SetCategories lets handlers of CategoryEventHandler write an interface's
 * display settings back into the definitions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.XML;

namespace REX.Preferences.Units
{
    /// <summary>
    /// Settings of the unit engine shared by the unit definitions.
    /// </summary>
    internal static class REXUnitEngine
    {
        /// <summary>
        /// The decimal separator numbers are written with when turned into text (the current
        /// culture's), replaced by "." before a formula is counted.
        /// </summary>
        public static string DecimalSeparatorConversion
        {
            // The culture is read on every call, so a change of the thread's culture shows at
            // once.
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }
    }

    /// <summary>
    /// The engine's units. Values are kept in base units (the unit of coefficient 1 of each unit
    /// group: m, N, kg, s, rad, K). Each category (UC_Length, UC_Force, ...) has a definition per
    /// units system (metric, imperial) that converts between base and display units, with its
    /// display name, precision and display type; a context (an interface such as Revit) may
    /// define its own units for a category, else it takes base units. The definitions are read
    /// from units.xml in the configuration folder.
    /// </summary>
    public class REXUnits : IREXUnits2
    {
        internal const string UnitsFileName = "units.xml";

        /// <summary>
        /// Kept across loads; FindSystem matches names here without regard to case.
        /// </summary>
        private readonly List<REXSystem> Systems = new List<REXSystem>();
        /// <summary>
        /// Kept across loads: a group whose name is already here is skipped as a whole, units
        /// included, when a later file defines it again.
        /// </summary>
        private readonly List<REXUnitGroup> Groups = new List<REXUnitGroup>();
        /// <summary>
        /// A later file replaces a category of the same name by removing it and appending the new
        /// one, so the replaced category moves to the end; FindCategoryName walks this order.
        /// </summary>
        private readonly List<REXCategory> Categories = new List<REXCategory>();
        /// <summary>
        /// Keyed by interface name without regard to case; a later file's context of the same name
        /// replaces the whole list.
        /// </summary>
        private readonly Dictionary<string, List<REXContextCategory>> Contexts = new Dictionary<string, List<REXContextCategory>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Set before reading in EnsureLoaded, so a missing or bad file is not tried again; with
        /// empty lists every conversion returns its input unchanged.
        /// </summary>
        private bool Loaded = false;
        private REXPreferences PreferencesRef;
        /// <summary>
        /// GetDefinition maps only Imperial to "imperial"; every other value, Undefined included,
        /// selects "metric".
        /// </summary>
        private REXUnitsSystemType UnitsSystemVal = REXUnitsSystemType.Metric;
        /// <summary>
        /// Its Exponential flag is ORed with each category's own flag in Exponential and passed to
        /// FormatOutputValue.
        /// </summary>
        private readonly REXUnitsSettings SettingsVal = new REXUnitsSettings();

        /// <summary>
        /// Raised once per category with an external unit id, only from SetCategories(string).
        /// </summary>
        public event REXUnitsCategorySettingsHandler CategoryEventHandler;

        /// <summary>
        /// Called on every Units() of the preferences; the definitions are read on first use,
        /// once the engine's system knows its context.
        /// </summary>
        public void Initialize(REXPreferences Preferences)
        {
            // Only stores the preferences. The environment is chosen at the first load, so a call
            // after loading does not change the definitions.
            PreferencesRef = Preferences;
        }

        /// <summary>
        /// Reads units.xml of the configuration folder of the context's version (the first
        /// environment's, without a context) the first time a definition is needed.
        /// </summary>
        private void EnsureLoaded()
        {
            if (Loaded)
            {
                return;
            }
            // Set first so that a failed load still counts as done and is not repeated on every
            // look-up.
            Loaded = true;
            REXEnvironment Env;
            // The context's product version picks the configuration folder; without a system or
            // context, the current environment or the dedicated version's is used.
            if (PreferencesRef != null && PreferencesRef.System != null && PreferencesRef.System.Context != null)
            {
                REXContext Context = PreferencesRef.System.Context;
                Env = new REXEnvironment(REXController.GetProductVersionName(ref Context));
            }
            else
            {
                Env = REXEnvironment.Current ?? new REXEnvironment(REXConst.ENG_DedicatedVersionName);
            }
            // The result is not checked; Load has already logged any failure.
            Load(Path.Combine(Env.GetPath(REXEnvironment.PathType.Configuration), UnitsFileName));
        }

        #region definitions file

        /// <summary>
        /// Reads a units file: systems, unit groups with their units, categories with a definition
        /// per system, and contexts with the categories an interface gives in its own units. A
        /// definition names its units as text: "kN", "kN*m", "kN/m2" (a power after the name).
        /// </summary>
        public bool Load(string FullPath)
        {
            // A missing file leaves all collections untouched.
            if (!File.Exists(FullPath))
            {
                REXLogger.Set("Engine");
                REXLogger.Log(REXErrors.ErrorCode.ePREFS_LOAD_UNITS, FullPath);
                return false;
            }
            try
            {
                XmlDocument Document = new XmlDocument();
                // Malformed XML throws here and is caught below, before anything is added.
                Document.Load(FullPath);
                // A second file keeps the systems and unit groups already known and replaces the
                // categories and contexts it defines again.
                foreach (XmlNode Node in Document.SelectNodes("//" + UnitsTags.SYSTEM))
                {
                    // Systems are read first so that units and definitions below can resolve their
                    // system names, including names from this same file.
                    if (FindSystem(REXXML.GetAttributeAsString(Node, UnitsTags.ANAME)) != null)
                    {
                        continue;
                    }
                    REXSystem System = new REXSystem();
                    System.Name = REXXML.GetAttributeAsString(Node, UnitsTags.ANAME);
                    Systems.Add(System);
                }
                foreach (XmlNode Node in Document.SelectNodes("//" + UnitsTags.UNITGROUP))
                {
                    // Unlike FindSystem, group names are compared with case, so "Force" and
                    // "force" are two groups.
                    if (Groups.Exists(g => g.Name == REXXML.GetAttributeAsString(Node, UnitsTags.ANAME)))
                    {
                        continue;
                    }
                    REXUnitGroup Group = new REXUnitGroup();
                    Group.Name = REXXML.GetAttributeAsString(Node, UnitsTags.ANAME);
                    foreach (XmlNode UnitNode in Node.SelectNodes(UnitsTags.UNIT))
                    {
                        REXUnit Unit = new REXUnit();
                        Unit.Group = Group;
                        Unit.Name = REXXML.GetAttributeAsString(UnitNode, UnitsTags.ANAME);
                        Unit.Display = REXXML.GetAttributeAsString(UnitNode, UnitsTags.ADISPLAY);
                        // An unknown or missing system name gives null.
                        Unit.System = FindSystem(REXXML.GetAttributeAsString(UnitNode, UnitsTags.ASYSTEM));
                        Unit.Coefficient = REXXML.GetAttributeAsDouble(UnitNode, UnitsTags.ACOEFFICIENT);
                        Unit.Formula = REXXML.GetAttributeAsString(UnitNode, UnitsTags.AFORMULA);
                        Unit.RevFormula = REXXML.GetAttributeAsString(UnitNode, UnitsTags.AREVFORMULA);
                        Group.Units.Add(Unit);
                    }
                    Groups.Add(Group);
                }
                // A new category group object is made per node; a category group from an earlier
                // file is not reused.
                foreach (XmlNode GroupNode in Document.SelectNodes("//" + UnitsTags.CATEGORIES + "/" + UnitsTags.CATEGORYGROUP))
                {
                    REXCategoryGroup CategoryGroup = new REXCategoryGroup();
                    CategoryGroup.Name = REXXML.GetAttributeAsString(GroupNode, UnitsTags.ANAME);
                    foreach (XmlNode Node in GroupNode.SelectNodes(UnitsTags.CATEGORY))
                    {
                        REXCategory Category = new REXCategory();
                        Category.Group = CategoryGroup;
                        Category.Name = REXXML.GetAttributeAsString(Node, UnitsTags.ANAME);
                        Category.Data = REXXML.GetAttributeAsString(Node, UnitsTags.ADATA);
                        // Kept as an object; only categories with an id take part in SetCategories
                        // and give a value in GetExternalUnitId.
                        Category.ExternalUnitId = REXXML.GetAttributeAsObject(Node, UnitsTags.AID);
                        foreach (XmlNode DefinitionNode in Node.SelectNodes(UnitsTags.DEFINITION))
                        {
                            REXDefinition Definition = new REXDefinition();
                            // An unknown units text throws from ReadDefinition. The catch below
                            // then stops the file, keeping what was added before.
                            ReadDefinition(DefinitionNode, Definition);
                            Category.Definitions.Add(Definition);
                        }
                        // With duplicate names in one file, the last one wins.
                        Categories.RemoveAll(c => c.Name == Category.Name);
                        Categories.Add(Category);
                    }
                }
                foreach (XmlNode ContextNode in Document.SelectNodes("//" + UnitsTags.CONTEXT))
                {
                    List<REXContextCategory> Context = new List<REXContextCategory>();
                    foreach (XmlNode Node in ContextNode.SelectNodes(UnitsTags.CATEGORY))
                    {
                        REXContextCategory Category = new REXContextCategory();
                        // The context category's Id holds the category name; GetContextDefinition
                        // matches it only while it is a string.
                        Category.Id = REXXML.GetAttributeAsString(Node, UnitsTags.ANAME);
                        Category.Data = REXXML.GetAttributeAsString(Node, UnitsTags.ADATA);
                        foreach (XmlNode DefinitionNode in Node.SelectNodes(UnitsTags.DEFINITION))
                        {
                            REXContextDefinition Definition = new REXContextDefinition();
                            // The id is read before the shared fields, which ReadDefinition fills.
                            Definition.Id = REXXML.GetAttributeAsObject(DefinitionNode, UnitsTags.AID);
                            ReadDefinition(DefinitionNode, Definition);
                            Category.Definitions.Add(Definition);
                        }
                        Context.Add(Category);
                    }
                    Contexts[REXXML.GetAttributeAsString(ContextNode, UnitsTags.ANAME)] = Context;
                }
            }
            catch (Exception Ex)
            {
                // Any failure returns false, but the systems, groups, categories and contexts
                // added before it stay.
                REXLogger.Set("Engine");
                REXLogger.Log(REXErrors.ErrorCode.ePREFS_LOAD_UNITS, FullPath, Ex);
                return false;
            }
            return true;
        }

        private void ReadDefinition(XmlNode Node, REXDefinition Definition)
        {
            Definition.System = FindSystem(REXXML.GetAttributeAsString(Node, UnitsTags.ASYSTEM));
            // Without its own display system, a definition displays in its own system.
            Definition.DisplaySystem = FindSystem(REXXML.GetAttributeAsString(Node, UnitsTags.ADISPLAYSYSTEM)) ?? Definition.System;
            Definition.Precision = REXXML.GetAttributeAsDouble(Node, UnitsTags.APRECISION);
            // Fixed for every definition; Precision returns it for powered fractional imperial
            // values.
            Definition.DefaultPrecision = 1E-3;
            Definition.Exponential = REXXML.GetAttributeAsBool(Node, UnitsTags.AEXPONENTIAL);
            // A missing or unknown type gives Decimal.
            Definition.DisplayType = ReadDisplayType(REXXML.GetAttributeAsString(Node, UnitsTags.ATYPE));
            // Only a present display attribute touches the name: an empty one hides the name, and
            // a missing one leaves both fields as the new definition has them.
            if (REXXML.IsAttribute(Node, UnitsTags.ADISPLAY))
            {
                Definition.DisplayName = REXXML.GetAttributeAsString(Node, UnitsTags.ADISPLAY);
                Definition.DisplayNameVisible = Definition.DisplayName != "";
            }
            string Text = REXXML.GetAttributeAsString(Node, UnitsTags.AUNIT);
            // An empty units text leaves the definition without a units tree.
            if (Text != "")
            {
                REXDefinitionItems Items = Build(Text);
                if (Items == null)
                {
                    // Build gives null for an unknown name or a malformed token, so the whole file
                    // load is stopped and logged.
                    throw new FormatException("Unknown units: " + Text);
                }
                Definition.First = Items.First;
                Definition.Operator = Items.Operator;
                Definition.Second = Items.Second;
            }
        }

        private static REXUnitsDisplayTypes ReadDisplayType(string Type)
        {
            switch (Type)
            {
                case UnitsTags.VIFI:
                    return REXUnitsDisplayTypes.ImperialFractionalInches;
                case UnitsTags.VIFFI:
                    return REXUnitsDisplayTypes.ImperialFractionalFeetInches;
                case UnitsTags.VTEXT:
                    return REXUnitsDisplayTypes.Text;
            }
            // Decimal also covers a null type from a missing attribute.
            return REXUnitsDisplayTypes.Decimal;
        }

        private REXSystem FindSystem(string Name)
        {
            // The comparison ignores case; the first match is returned.
            return Systems.Find(s => string.Compare(s.Name, Name, true) == 0);
        }

        #endregion
        #region units text

        /// <summary>
        /// Splits "kN*m/m2" into the unit names with their powers and the operators between them.
        /// </summary>
        private static bool Split(string Text, List<string> Names, List<int> Powers, List<string> Operators)
        {
            // Brackets and spaces are dropped, so written grouping is lost: "kN*(m/m2)" is read as
            // "kN*m/m2" and grouped from the left by Build.
            Text = Text.Replace("(", "").Replace(")", "").Replace(" ", "");
            int Start = 0;
            // The loop runs to Text.Length inclusive so that the last token is closed at the end
            // of the text.
            for (int i = 0; i <= Text.Length; i++)
            {
                if (i == Text.Length || Text[i] == '*' || Text[i] == '/')
                {
                    string Token = Text.Substring(Start, i - Start);
                    int End = Token.Length;
                    // Trailing digits are the power: "m2" gives name "m" and power 2, "kN" gives
                    // "kN" and power 0.
                    while (End > 0 && char.IsDigit(Token[End - 1]))
                    {
                        End--;
                    }
                    // A token of only digits or an empty one fails the split: "2", "kN**m", a
                    // trailing "*" or an empty text all return false.
                    if (End == 0)
                    {
                        return false;
                    }
                    Names.Add(Token.Substring(0, End));
                    Powers.Add(End < Token.Length ? int.Parse(Token.Substring(End), CultureInfo.InvariantCulture) : 0);
                    // Operators are added only between tokens, so there is always one operator
                    // fewer than names.
                    if (i < Text.Length)
                    {
                        Operators.Add(Text[i].ToString());
                    }
                    Start = i + 1;
                }
            }
            return true;
        }

        private REXUnit FindUnit(string Name, REXUnitGroup Group)
        {
            foreach (REXUnitGroup G in Groups)
            {
                // Groups are compared by reference; a null group searches every group, and the
                // first match in list order wins.
                if (Group != null && G != Group)
                {
                    continue;
                }
                foreach (REXUnit U in G.Units)
                {
                    // Names are compared with case, against both the stored name and GetName().
                    if (U.Name == Name || U.GetName() == Name)
                    {
                        return U;
                    }
                }
            }
            return null;
        }

        private static REXDefinitionItem NewItem(REXUnit Unit, int Power)
        {
            REXDefinitionItem Item = new REXDefinitionItem();
            Item.Unit = new REXUnitSet();
            Item.Unit.Group = Unit.Group;
            Item.Unit.Unit = Unit;
            // A token without a power (0 from Split) becomes power 1 in the tree.
            Item.Unit.Power = Power == 0 ? 1 : Power;
            return Item;
        }

        /// <summary>
        /// The definition tree of a units text, grouped from the left: "kN*m/m" is (kN*m)/m.
        /// Null when a name is unknown.
        /// </summary>
        private REXDefinitionItems Build(string Text)
        {
            List<string> Names = new List<string>();
            List<int> Powers = new List<int>();
            List<string> Operators = new List<string>();
            if (!Split(Text, Names, Powers, Operators))
            {
                return null;
            }
            REXDefinitionItems Items = new REXDefinitionItems();
            for (int i = 0; i < Names.Count; i++)
            {
                // A name is looked up across all groups, so a name found in two groups takes the
                // first group's unit.
                REXUnit Unit = FindUnit(Names[i], null);
                if (Unit == null)
                {
                    return null;
                }
                if (i == 0)
                {
                    Items.First = NewItem(Unit, Powers[i]);
                }
                else
                {
                    // From the third name on, the tree built so far becomes the left item of a new
                    // node.
                    if (Items.Second != null)
                    {
                        REXDefinitionItems Inner = Items;
                        Items = new REXDefinitionItems();
                        Items.First = new REXDefinitionItem();
                        Items.First.Items = Inner;
                    }
                    // Operators[i - 1] is the operator written just before name i.
                    Items.Operator = Operators[i - 1];
                    Items.Second = NewItem(Unit, Powers[i]);
                }
            }
            return Items;
        }

        /// <summary>
        /// The unit sets and operators of a definition, in the order SetFrom takes them.
        /// </summary>
        private static void Collect(REXDefinitionItems Items, List<REXUnitSet> Sets, List<string> Operators)
        {
            // An in-order walk: the tree for "kN*m/m2" gives sets kN, m, m2 and operators "*",
            // "/", the same order Split yields for a text.
            if (Items == null)
            {
                return;
            }
            Collect(Items.First, Sets, Operators);
            if (Items.Second != null)
            {
                Operators.Add(Items.Operator);
                Collect(Items.Second, Sets, Operators);
            }
        }

        private static void Collect(REXDefinitionItem Item, List<REXUnitSet> Sets, List<string> Operators)
        {
            if (Item == null)
            {
                return;
            }
            // An item's nested items are walked before its own unit, keeping left-to-right order.
            Collect(Item.Items, Sets, Operators);
            if (Item.Unit != null)
            {
                Sets.Add(Item.Unit);
            }
        }

        /// <summary>
        /// The unit sets of a units text that has the definition's form: the same operators, each
        /// unit of the same group ("kN*m" fits "N*mm", not "kN/m"). A name without a power keeps
        /// the definition's power. Null when the text doesn't fit.
        /// </summary>
        private List<REXUnitSet> ParseSets(REXDefinition Template, string Text)
        {
            // A null template comes from an unknown category, so such calls give null and the
            // callers return the value unchanged.
            if (Template == null || Text == null)
            {
                return null;
            }
            List<REXUnitSet> TemplateSets = new List<REXUnitSet>();
            List<string> TemplateOperators = new List<string>();
            Collect(Template, TemplateSets, TemplateOperators);

            List<string> Names = new List<string>();
            List<int> Powers = new List<int>();
            List<string> Operators = new List<string>();
            if (!Split(Text, Names, Powers, Operators) || Names.Count != TemplateSets.Count || string.Join("", Operators) != string.Join("", TemplateOperators))
            {
                return null;
            }
            List<REXUnitSet> Sets = new List<REXUnitSet>();
            for (int i = 0; i < Names.Count; i++)
            {
                // Each unit is searched only in the group at the same position of the template, so
                // "N*mm" fits "kN*m" but "m*N" does not.
                REXUnit Unit = FindUnit(Names[i], TemplateSets[i].Group);
                if (Unit == null)
                {
                    return null;
                }
                REXUnitSet Set = new REXUnitSet();
                Set.Group = Unit.Group;
                Set.Unit = Unit;
                Set.Power = Powers[i];
                Set.IsPower = Powers[i] != 0;
                Sets.Add(Set);
            }
            return Sets;
        }

        /// <summary>
        /// A copy of the definition in the units of the text (see ParseSets); null when the text
        /// doesn't fit.
        /// </summary>
        private REXDefinition Parse(REXDefinition Template, string Text)
        {
            // The category's definition is not changed; the units are applied to a copy.
            List<REXUnitSet> Sets = ParseSets(Template, Text);
            if (Sets == null)
            {
                return null;
            }
            REXDefinition Copy = new REXDefinition();
            // CopyTo fills the copy with the template's settings before the units are replaced.
            Template.CopyTo(ref Copy);
            Copy.DisplaySystem = Template.DisplaySystem;
            // The display name copied from the template is cleared, so the copy does not carry the
            // category's units text.
            Copy.DisplayName = null;
            Copy.SetFrom(ref Sets);
            return Copy;
        }

        #endregion
        #region look-ups

        private REXCategory FindCategory(string CategoryName)
        {
            // Exact, case-sensitive name match; the first category in list order wins.
            EnsureLoaded();
            return Categories.Find(c => c.Name == CategoryName);
        }

        /// <summary>
        /// The category's definition for the current units system, else its first one; null for
        /// an unknown category.
        /// </summary>
        private REXDefinition GetDefinition(string CategoryName)
        {
            REXCategory Category = FindCategory(CategoryName);
            if (Category == null || Category.Definitions.Count == 0)
            {
                return null;
            }
            // System names are compared here with case and in lower case, while FindSystem ignores
            // case; a system declared as "Metric" is not matched, so the first definition is used.
            string SystemName = UnitsSystemVal == REXUnitsSystemType.Imperial ? "imperial" : "metric";
            REXDefinition Definition = Category.Definitions.Find(d => d.System != null && d.System.Name == SystemName);
            // Falls back to the first definition when none belongs to the current system or a
            // definition has no system.
            return Definition ?? Category.Definitions[0];
        }

        /// <summary>
        /// The definition an interface gives for the category; null when it takes base units.
        /// </summary>
        private REXDefinition GetContextDefinition(string CategoryName, string InterfaceName)
        {
            EnsureLoaded();
            List<REXContextCategory> Context;
            // A null interface name gives base units; a known name is matched without regard to
            // case.
            if (InterfaceName == null || !Contexts.TryGetValue(InterfaceName, out Context))
            {
                return null;
            }
            // An Id that is not a string never matches, so such a category converts in base units.
            REXContextCategory Category = Context.Find(c => (c.Id as string) == CategoryName);
            if (Category == null || Category.Definitions.Count == 0)
            {
                return null;
            }
            // Only the first definition is used, whatever its system and the current units system.
            return Category.Definitions[0];
        }

        private static REXUnitsSystemType GetSystemType(REXSystem System)
        {
            if (System == null)
            {
                return REXUnitsSystemType.Undefined;
            }
            // Exact, lower-case names; any other name, or a differently cased one, is Undefined.
            if (System.Name == "imperial")
            {
                return REXUnitsSystemType.Imperial;
            }
            if (System.Name == "metric")
            {
                return REXUnitsSystemType.Metric;
            }
            return REXUnitsSystemType.Undefined;
        }

        #endregion
        #region IREXUnits Members

        public REXUnitsSystemType UnitsSystem
        {
            get { return UnitsSystemVal; }
            // Only changes which definition later calls pick; nothing is reloaded and each
            // system's definitions keep their own settings.
            set { UnitsSystemVal = value; }
        }

        public REXUnitsSettings Settings
        {
            get { return SettingsVal; }
        }

        public string DecimalSeparatorConversion
        {
            get { return REXUnitEngine.DecimalSeparatorConversion; }
        }

        /// <summary>
        /// The separator FormatDisplayValue writes (the current culture's).
        /// </summary>
        public string DecimalSeparatorDisplay
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        public double Display(double BaseValue, string CategoryName)
        {
            // Power 1 converts the plain unit; other powers pass through to the definition.
            return Display(BaseValue, CategoryName, 1);
        }

        /// <summary>
        /// An unknown category keeps the value as it is.
        /// </summary>
        public double Display(double BaseValue, string CategoryName, double Power)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            // Display is base to display through Output; Base below is the reverse through
            // Definition.Base.
            return Definition != null ? Definition.Output(BaseValue, Power) : BaseValue;
        }

        public double Base(double DisplayValue, string CategoryName)
        {
            return Base(DisplayValue, CategoryName, 1);
        }

        public double Base(double DisplayValue, string CategoryName, double Power)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            return Definition != null ? Definition.Base(DisplayValue, Power) : DisplayValue;
        }

        public double Interface(double BaseValue, string CategoryName, REXInterfaceType InterfaceType)
        {
            // The interface type is mapped to its name so that all interface overloads end in the
            // string form.
            return Interface(BaseValue, CategoryName, 1, REXEnvironment.MapTypeForName(InterfaceType));
        }

        public double Interface(double BaseValue, string CategoryName, double Power, REXInterfaceType InterfaceType)
        {
            return Interface(BaseValue, CategoryName, Power, REXEnvironment.MapTypeForName(InterfaceType));
        }

        public double Interface(double BaseValue, string CategoryName, string InterfaceName)
        {
            return Interface(BaseValue, CategoryName, 1, InterfaceName);
        }

        /// <summary>
        /// From base units to the interface's units; an interface without units of its own for
        /// the category takes base units.
        /// </summary>
        public double Interface(double BaseValue, string CategoryName, double Power, string InterfaceName)
        {
            REXDefinition Definition = GetContextDefinition(CategoryName, InterfaceName);
            // Same pattern as Display, but the definition comes from the interface's context
            // instead of the units system.
            return Definition != null ? Definition.Output(BaseValue, Power) : BaseValue;
        }

        public double Base(double InterfaceValue, string CategoryName, REXInterfaceType InterfaceType)
        {
            return Base(InterfaceValue, CategoryName, 1, REXEnvironment.MapTypeForName(InterfaceType));
        }

        public double Base(double InterfaceValue, string CategoryName, double Power, REXInterfaceType InterfaceType)
        {
            return Base(InterfaceValue, CategoryName, Power, REXEnvironment.MapTypeForName(InterfaceType));
        }

        public double Base(double InterfaceValue, string CategoryName, string InterfaceName)
        {
            return Base(InterfaceValue, CategoryName, 1, InterfaceName);
        }

        public double Base(double InterfaceValue, string CategoryName, double Power, string InterfaceName)
        {
            REXDefinition Definition = GetContextDefinition(CategoryName, InterfaceName);
            return Definition != null ? Definition.Base(InterfaceValue, Power) : InterfaceValue;
        }

        /// <summary>
        /// Converts between two units texts of the category's form, for example "kN*m" to
        /// "N*mm"; a text that doesn't fit the category keeps the value as it is.
        /// </summary>
        public double Calculate(double Value, double Power, string CategoryName, string FromDefinition, string ToDefinition)
        {
            // Both texts must fit the form of the category's current definition. If either fails,
            // the value is returned unchanged, with no error.
            REXDefinition Template = GetDefinition(CategoryName);
            REXDefinition From = Parse(Template, FromDefinition);
            REXDefinition To = Parse(Template, ToDefinition);
            if (From == null || To == null)
            {
                return Value;
            }
            // The value goes through base units: from the first text's units to base, then out in
            // the second's.
            return To.Output(From.Base(Value, Power), Power);
        }

        /// <summary>
        /// As above, in the first category the units text fits.
        /// </summary>
        public double Calculate(double Value, double Power, string FromDefinition, string ToDefinition)
        {
            // If no category fits, FindCategoryName gives null. GetDefinition then gives null,
            // Parse null, and Calculate returns the value unchanged.
            return Calculate(Value, Power, FindCategoryName(FromDefinition), FromDefinition, ToDefinition);
        }

        public double CalculateToBase(double Value, double Power, string FromDefinition)
        {
            return CalculateToBase(Value, Power, FindCategoryName(FromDefinition), FromDefinition);
        }

        public double CalculateFromBase(double Value, double Power, string ToDefinition)
        {
            return CalculateFromBase(Value, Power, FindCategoryName(ToDefinition), ToDefinition);
        }

        public double CalculateToBase(double Value, double Power, string CategoryName, string FromDefinition)
        {
            REXDefinition From = Parse(GetDefinition(CategoryName), FromDefinition);
            return From != null ? From.Base(Value, Power) : Value;
        }

        public double CalculateFromBase(double Value, double Power, string CategoryName, string ToDefinition)
        {
            REXDefinition To = Parse(GetDefinition(CategoryName), ToDefinition);
            return To != null ? To.Output(Value, Power) : Value;
        }

        private string FindCategoryName(string Definition)
        {
            EnsureLoaded();
            // The first category whose current definition takes the text wins. When two categories
            // share a form, list order decides, and that order changes when a later file replaces
            // a category.
            foreach (REXCategory Category in Categories)
            {
                // Builds a full definition copy per category tried, only to test the fit.
                if (Parse(GetDefinition(Category.Name), Definition) != null)
                {
                    return Category.Name;
                }
            }
            return null;
        }

        public string DisplayName(string CategoryName)
        {
            return DisplayName(CategoryName, 1.0);
        }

        /// <summary>
        /// The display units of the category ("kN*m", "cm4" for power 4); "" for a category
        /// without units or whose name is hidden.
        /// </summary>
        public string DisplayName(string CategoryName, double Power)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            // Unknown categories give "" rather than null.
            return Definition != null ? Definition.OutputName(Power) : "";
        }

        public string BaseName(string CategoryName)
        {
            return BaseName(CategoryName, 1.0);
        }

        public string BaseName(string CategoryName, double Power)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            return Definition != null ? Definition.BaseName(Power) : "";
        }

        public string FormatDisplayValue(string CategoryName, double Value)
        {
            return FormatDisplayValue(CategoryName, Value, 1.0);
        }

        /// <summary>
        /// The value (already in display units) as text in the category's precision and display
        /// type.
        /// </summary>
        public string FormatDisplayValue(string CategoryName, double Value, double Power)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            if (Definition == null)
            {
                // An unknown category is written with the current culture's default formatting,
                // with no precision applied.
                return Value.ToString();
            }
            // The global exponential setting is passed with the category's own definition.
            return Definition.FormatOutputValue(Value, SettingsVal.Exponential, Power);
        }

        public double Precision(string CategoryName)
        {
            return Precision(CategoryName, 1.0);
        }

        /// <summary>
        /// A powered fractional imperial value is written in decimals of the default precision.
        /// </summary>
        public double Precision(string CategoryName, double Power)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            if (Definition == null)
            {
                // 0 is returned for an unknown category.
                return 0;
            }
            // For example, power 2 with fractional inches returns DefaultPrecision (1E-3); power 1
            // returns the definition's own precision.
            if (Power != 1 && (Definition.DisplayType == REXUnitsDisplayTypes.ImperialFractionalInches || Definition.DisplayType == REXUnitsDisplayTypes.ImperialFractionalFeetInches))
            {
                return Definition.DefaultPrecision;
            }
            return Definition.Precision;
        }

        public bool Exponential(string CategoryName)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            // Either the global setting or the category's own flag turns exponential output on.
            return SettingsVal.Exponential || (Definition != null && Definition.Exponential);
        }

        public REXUnitsDisplayTypes DisplayType(string CategoryName)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            // An unknown category falls back to the global display type.
            return Definition != null ? Definition.DisplayType : SettingsVal.DisplayTypes;
        }

        public bool SetPrecision(string CategoryName, double Precision)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            if (Definition == null)
            {
                return false;
            }
            // Only the definition of the current units system changes; after switching
            // UnitsSystem, the other definition keeps its own precision.
            Definition.Precision = Precision;
            return true;
        }

        public bool SetExponential(string CategoryName, bool Exponential)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            if (Definition == null)
            {
                return false;
            }
            Definition.Exponential = Exponential;
            return true;
        }

        /// <summary>
        /// Takes other units of the same form for the category's display, for example "N*mm"
        /// for "kN*m"; false when the text doesn't fit.
        /// </summary>
        public bool SetDisplayName(string CategoryName, string Definition)
        {
            REXDefinition Current = GetDefinition(CategoryName);
            // An unknown category gives a null definition, so ParseSets returns null and the call
            // returns false.
            List<REXUnitSet> Sets = ParseSets(Current, Definition);
            if (Sets == null)
            {
                return false;
            }
            // Unlike Parse, this changes the category's own definition in place, so every later
            // conversion and name of the category uses the new units.
            Current.SetFrom(ref Sets);
            Current.DisplayName = null;
            return true;
        }

        public bool SetDisplayType(string CategoryName, REXUnitsDisplayTypes DisplayType)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            if (Definition == null)
            {
                return false;
            }
            Definition.DisplayType = DisplayType;
            return true;
        }

        /// <summary>
        /// Reads the units of another file, then asks the interface for its settings.
        /// </summary>
        public bool SetCategories(string PathXML, string InterfaceName)
        {
            // Loads the built-in file first. Otherwise a later first use would read units.xml
            // after PathXML and replace the categories this file defines.
            EnsureLoaded();
            // Short-circuit: a file that fails to load raises no events.
            return Load(PathXML) && SetCategories(InterfaceName);
        }

        public bool SetCategories(REXInterfaceType InterfaceType)
        {
            return SetCategories(REXEnvironment.MapTypeForName(InterfaceType));
        }

        /// <summary>
        /// Raises CategoryEventHandler for every category that has an external unit id (the
        /// interface's unit type), filled with the current display settings; the settings the
        /// handlers write back (units, precision, exponential, display type) become the display
        /// settings of the category.
        /// </summary>
        public bool SetCategories(string InterfaceName)
        {
            // Without handlers nothing is loaded or changed, and false is returned.
            if (CategoryEventHandler == null)
            {
                return false;
            }
            EnsureLoaded();
            foreach (REXCategory Category in Categories)
            {
                if (Category.ExternalUnitId == null)
                {
                    continue;
                }
                // The current units system's definition is the one offered and changed.
                REXDefinition Definition = GetDefinition(Category.Name);
                if (Definition == null)
                {
                    continue;
                }
                REXUnitsCategorySettingsEventArgs Args = new REXUnitsCategorySettingsEventArgs();
                Args.ExternalUnitId = Category.ExternalUnitId;
                Args.Name = Category.Name;
                // The current display units text is sent. If the handler writes another text, the
                // units are switched after the call.
                Args.Definition = Definition.OutputName(1);
                Args.Precision = Definition.Precision;
                Args.Exponential = Definition.Exponential;
                Args.DisplayType = Definition.DisplayType;
                Args.DisplaySystem = GetSystemType(Definition.DisplaySystem);
                // The args are passed by ref, so a handler may replace them; the values read below
                // come from what it leaves.
                CategoryEventHandler(this, ref Args);

                Definition.Precision = Args.Precision;
                Definition.Exponential = Args.Exponential;
                Definition.DisplayType = Args.DisplayType;
                // The last system whose type matches wins. An Undefined answer matches systems
                // named neither "metric" nor "imperial", and if none matches, the display system
                // is kept.
                foreach (REXSystem System in Systems)
                {
                    if (GetSystemType(System) == Args.DisplaySystem)
                    {
                        Definition.DisplaySystem = System;
                    }
                }
                if (Args.Definition != Definition.OutputName(1))
                {
                    // A text that doesn't fit the category's form is ignored: SetDisplayName
                    // returns false and that result is not checked.
                    SetDisplayName(Category.Name, Args.Definition);
                }
            }
            // True once the handlers were raised, even when no category had an external id.
            return true;
        }

        #endregion
        #region IREXUnits2 Members

        /// <summary>
        /// ForceReturn gives the units even where the category hides them.
        /// </summary>
        public string DisplayName(string CategoryName, bool ForceReturn)
        {
            return DisplayName(CategoryName, 1.0, ForceReturn);
        }

        public string DisplayName(string CategoryName, double Power, bool ForceReturn)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            if (Definition == null)
            {
                return "";
            }
            // The shared definition's visibility is switched only for this call and restored
            // after, so the category's hidden name stays hidden elsewhere.
            bool Visible = Definition.DisplayNameVisible;
            if (ForceReturn)
            {
                Definition.DisplayNameVisible = true;
            }
            string Name = Definition.OutputName(Power);
            Definition.DisplayNameVisible = Visible;
            return Name;
        }

        public REXUnitsSystemType DisplayUnitSystem(string CategoryName)
        {
            REXDefinition Definition = GetDefinition(CategoryName);
            // Undefined covers both an unknown category and a display system named neither
            // "metric" nor "imperial".
            return Definition != null ? GetSystemType(Definition.DisplaySystem) : REXUnitsSystemType.Undefined;
        }

        public string GetExternalUnitId(string CategoryName)
        {
            REXCategory Category = FindCategory(CategoryName);
            // The id object is turned into text; "" for an unknown category or one without an id.
            return Category != null && Category.ExternalUnitId != null ? Category.ExternalUnitId.ToString() : "";
        }

        #endregion
    }
}
