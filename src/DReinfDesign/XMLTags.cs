/*
 * Holds string constants that name the XML tags of the Robot structure description for
 * DReinfDesign. Being const, each value is compiled into every caller, so changing one here
 * affects only code that is rebuilt.
 */
namespace REX.DReinfDesign
{
    namespace Main
    {
        /// <summary> XML Robot structure for DReinfDesign </summary>
        internal struct XMLTags
        {
            public const string ROBOT = "robot"; // Robot tag
            /// <summary>
            /// Holds the same text as AVERSION, so both constants match the one "version" string.
            /// </summary>
            public const string ROBOTVER = "version"; // Robot version
            public const string CODE = "code"; // Code tag
            public const string MODULES = "modules"; // Modules tag
            public const string MODULE = "module"; // Module
            public const string RUN = "run"; // Run tag
            public const string CONTEXT = "context"; // Context tag
            public const string AREGIONAL = "regional";
            /// <summary>
            /// Holds the same text as CODENAME, so matching on "name" alone cannot tell the two
            /// apart.
            /// </summary>
            public const string ANAME = "name";
            public const string AVERSION = "version";
            public const string ADESCRIPTION = "description";
            public const string CODES = "codes";
            public const string CODENAME = "name";
            public const string CODEID = "codeid";
            public const string SHAPEDB = "shapedb";
            public const string BEAM = "beam";
            public const string COLUMN = "column";
            public const string SPREADFOOT = "spreadfoot";
            public const string BARDB = "bardb";
            public const string SUGGESTEDCODES = "suggestedcodes";
        }
    }
}
