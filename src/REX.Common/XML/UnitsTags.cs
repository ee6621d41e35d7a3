namespace REX.Common.XML
{
    /// <summary>
    /// Structure that contains the names of the unit tags
    /// </summary>
    internal struct UnitsTags
    {
        /// <summary>
        /// Tag systems.
        /// </summary>
        public const string SYSTEMS = "systems";
        /// <summary>
        /// Tag system.
        /// </summary>
        public const string SYSTEM = "system";
        /// <summary>
        /// Tag unitgroups.
        /// </summary>
        public const string UNITGROUPS = "unitgroups";
        /// <summary>
        /// Tag unitgroup.
        /// </summary>
        public const string UNITGROUP = "unitgroup";
        /// <summary>
        /// Tag conversion.
        /// </summary>
        public const string CONVERSION = "conversion";
        /// <summary>
        /// Tag unit.
        /// </summary>
        public const string UNIT = "unit";
        /// <summary>
        /// Tag units.
        /// </summary>
        public const string UNITS = "units";
        /// <summary>
        /// Tag categories.
        /// </summary>
        public const string CATEGORIES = "categories";
        /// <summary>
        /// Tag categorygroup.
        /// </summary>
        public const string CATEGORYGROUP = "categorygroup";
        /// <summary>
        /// Tag category.
        /// </summary>
        public const string CATEGORY = "category";
        /// <summary>
        /// Tag definition.
        /// </summary>
        public const string DEFINITION = "definition";
        /// <summary>
        /// Tag unitset.
        /// </summary>
        public const string UNITSET = "unitset";
        /// <summary>
        /// Tag operator.
        /// </summary>
        public const string OPERATOR = "operator";
        /// <summary>
        /// Tag display.
        /// </summary>
        public const string DISPLAY = "display";
        /// <summary>
        /// Tag types.
        /// </summary>
        public const string TYPES = "types";
        /// <summary>
        /// Tag engeenering.
        /// </summary>
        public const string ENGEENERING = "engeenering";
        /// <summary>
        /// Tag format.
        /// </summary>
        public const string FORMAT = "format";
        /// <summary>
        /// Tag settings.
        /// </summary>
        public const string SETTINGS = "settings";
        /// <summary>
        /// Tag context.
        /// </summary>
        public const string CONTEXT = "context";

        /// <summary>
        /// string of %x
        /// </summary>
        public const string FORMULA_VAL = "%x";

        /// <summary>
        /// Attribute for name.
        /// </summary>
        public const string ANAME = "name";
        /// <summary>
        /// Attribute for data.
        /// </summary>
        public const string ADATA = "data";
        /// <summary>
        /// Attribute for uses.
        /// </summary>
        public const string AUSES = "uses";
        /// <summary>
        /// Attribute for system.
        /// </summary>
        public const string ASYSTEM = "system";
        /// <summary>
        /// Attribute for display_system.
        /// </summary>
        public const string ADISPLAYSYSTEM = "display_system";
        /// <summary>
        /// Attribute for tosystem.
        /// </summary>
        public const string ATOSYSTEM = "tosystem";
        /// <summary>
        /// Attribute for coefficient.
        /// </summary>
        public const string ACOEFFICIENT = "coefficient";
        /// <summary>
        /// Attribute for formula.
        /// </summary>
        public const string AFORMULA = "formula";
        /// <summary>
        /// Attribute for revformula.
        /// </summary>
        public const string AREVFORMULA = "revformula";
        /// <summary>
        /// Attribute for display.
        /// </summary>
        public const string ADISPLAY = "display";
        /// <summary>
        /// Attribute for type.
        /// </summary>
        public const string ATYPE = "type";
        /// <summary>
        /// Attribute for precision.
        /// </summary>
        public const string APRECISION = "precision";
        /// <summary>
        /// Attribute for exponential.
        /// </summary>
        public const string AEXPONENTIAL = "exponential";
        /// <summary>
        /// Attribute for id.
        /// </summary>
        public const string AID = "id";
        /// <summary>
        /// Attribute for idvalue.
        /// </summary>
        public const string AIDVALUE = "idvalue";
        /// <summary>
        /// Attribute for group.
        /// </summary>
        public const string AGROUP = "group";
        /// <summary>
        /// Attribute for unit.
        /// </summary>
        public const string AUNIT = "unit";
        /// <summary>
        /// Attribute for power.
        /// </summary>
        public const string APOWER = "power";
        /// <summary>
        /// Attribute for topower.
        /// </summary>
        public const string ATOPOWER = "topower";
        /// <summary>
        /// Attribute for definition.
        /// </summary>
        public const string ADEFINITION = "definition";
        /// <summary>
        /// Attribute for interface.
        /// </summary>
        public const string AINTERFACE = "interface";


        #region -- Values
        /// <summary>
        /// Value for decimal.
        /// </summary>
        public const string VDECIMAL = "decimal";
        /// <summary>
        /// Value for imperial fractional inches.
        /// </summary>
        public const string VIFI = "imperial_fractional_inches";
        /// <summary>
        /// Value for imperial fractional feet and inches.
        /// </summary>
        public const string VIFFI = "imperial_fractional_feet_inches";
        /// <summary>
        /// Value for setting text.
        /// </summary>
        public const string VTEXT = "text";
        #endregion
    }
}
