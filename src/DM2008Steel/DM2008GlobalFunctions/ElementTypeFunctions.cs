/*
 * Converts steel element types between four forms: the enum, the localized labels shown in tables,
 * the combo box labels, and the enum's own member names. DM2008ElementTypeToGUIString and
 * DM2008GUIStringToElementType are inverse lookups over one set of resource strings, so label text
 * read back from the interface can become an enum again. DM2008ElementTypeToComboBoxString reads a
 * separate set of resource strings, and nothing here maps those back. DM2008StringToElementType
 * parses the member name that ToString writes, not a localized label. When nothing matches, both
 * parsers show a warning box and return MRF_COLUMN.
 */
namespace DM2008Steel.DM2008GlobalFunctions
{
    /// <summary>
    /// Has only static members, so callers use it without creating an instance.
    /// </summary>
    public class ElementTypeFunctions
    {
        /// <summary>
        /// Returns the localized label for each of the fifteen element types listed below. Any
        /// other value goes through the default branch and the method returns the empty string it
        /// started with. An empty result therefore means a type outside this list, not a blank
        /// label.
        /// </summary>
        public static string DM2008ElementTypeToGUIString(DM2008GlobalCostants.DM2008SteelElementType dm2008ElementType)
        {
            string elementType = "";

            // Each resource string here must stay the same one that DM2008GUIStringToElementType
            // tests for the same type. If one side changes its resource key and the other does
            // not, text produced here can no longer be parsed back to its enum value.
            switch (dm2008ElementType)
            {
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM:
                    elementType = DM2008Steel.Resources.Strings.Texts.MRF_Primary_Beam;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM:
                    elementType = DM2008Steel.Resources.Strings.Texts.MRF_Secondary_Beam;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_RBS_BEAM:
                    elementType = DM2008Steel.Resources.Strings.Texts.MRF_RBS_Beam;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN:
                    elementType = DM2008Steel.Resources.Strings.Texts.MRF_Column;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.X_Diagonal_Concentric_Bracing;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Diagonal_Concentric_Bracing;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.V_Concentric_Bracing;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Concentric_Bracings_Beams;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.V_Concentric_Bracings_Beams;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Concentric_Bracings_Columns;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Horizontal_Links;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Vertical_Links;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Beams;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Columns;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Diagonals;
                    break;
                // An unlisted type leaves elementType empty. No warning is shown here, unlike in
                // the two parsers further down.
                default:
                    break;
            }

            return elementType;
        }

        /// <summary>
        /// Covers the same fifteen types as DM2008ElementTypeToGUIString but reads the resource
        /// strings ending in _Combobox, so combo box text can differ from table text. No method in
        /// this class maps combo box text back to an enum. Such text parses with
        /// DM2008GUIStringToElementType only where both resource strings hold identical text.
        /// </summary>
        public static string DM2008ElementTypeToComboBoxString(DM2008GlobalCostants.DM2008SteelElementType dm2008ElementType)
        {
            string elementType = "";

            // Adding a new element type means adding a case here, in DM2008ElementTypeToGUIString,
            // and a test in each parser. If one is missed, that type comes back as an empty string
            // or as the MRF_COLUMN fallback.
            switch (dm2008ElementType)
            {
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM:
                    elementType = DM2008Steel.Resources.Strings.Texts.MRF_Primary_Beam_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM:
                    elementType = DM2008Steel.Resources.Strings.Texts.MRF_Secondary_Beam_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_RBS_BEAM:
                    elementType = DM2008Steel.Resources.Strings.Texts.MRF_RBS_Beam_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN:
                    elementType = DM2008Steel.Resources.Strings.Texts.MRF_Column_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.X_Diagonal_Concentric_Bracing_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Diagonal_Concentric_Bracing_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.V_Concentric_Bracing_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Concentric_Bracings_Beams_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.V_Concentric_Bracings_Beams_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Concentric_Bracings_Columns_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Horizontal_Links_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Vertical_Links_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Beams_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Columns_Combobox;
                    break;
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS:
                    elementType = DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Diagonals_Combobox;
                    break;
                // As in the table label method, an unlisted type returns an empty string.
                default:
                    break;
            }

            return elementType;
        }
        /// <summary>
        /// Tests the input against each table label in turn with ordinal, case-sensitive equality
        /// and returns the first match. Text with different case or extra spaces matches nothing.
        /// Only text equal to the resource strings loaded at the time of the call is recognised.
        /// For example, text equal to the V_Concentric_Bracing resource fails the first six tests
        /// and matches the seventh, which returns V_CONCENTRIC_BRACINGS.
        /// </summary>
        public static DM2008GlobalCostants.DM2008SteelElementType DM2008GUIStringToElementType(string dm2008ElementTypeGUIStr)
        {
            // If two resource labels held the same text, the earlier test in this chain would
            // always win. The order of these checks therefore decides the result when labels are
            // duplicated.
            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.MRF_Primary_Beam)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.MRF_Secondary_Beam)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.MRF_RBS_Beam)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_RBS_BEAM;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.MRF_Column)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.X_Diagonal_Concentric_Bracing)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.Diagonal_Concentric_Bracing)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.V_Concentric_Bracing)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.Concentric_Bracings_Beams)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.V_Concentric_Bracings_Beams)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.Concentric_Bracings_Columns)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Horizontal_Links)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Vertical_Links)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Beams)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Columns)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS;
            }

            if (dm2008ElementTypeGUIStr == DM2008Steel.Resources.Strings.Texts.Eccentric_Bracings_Diagonals)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS;
            }

            // Returns sample element type for next switch 
            System.Windows.Forms.MessageBox.Show(DM2008Steel.Resources.Strings.Texts.MessageBox_Incorrect_Element_Description, DM2008Steel.Resources.Strings.Texts.MessageBox_Incorrect_Element_Description_Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            // After a miss, the user sees a modal warning and the method returns MRF_COLUMN, so
            // the caller still gets a valid enum value and carries on. Apart from the message box,
            // this fallback looks the same as a real column label.
            return DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN;  // Returns sample element type for next switch
        }

        /// <summary>
        /// Parses the enum member name exactly as ToString writes it, not a localized label. The
        /// comparison is case-sensitive and ordinal. For example, "MRF_RBS_BEAM" fails the first
        /// two tests and matches the third, while "mrf_rbs_beam" matches none. Only the fifteen
        /// names tested here are recognised.
        /// </summary>
        public static DM2008GlobalCostants.DM2008SteelElementType DM2008StringToElementType(string dm2008ElementTypeStr)
        {
            // Each test builds the expected text with ToString, so renaming an enum member changes
            // what this method accepts. Any stored text that uses the old name then falls through
            // to the warning.
            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.MRF_RBS_BEAM.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_RBS_BEAM;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS;
            }

            if (dm2008ElementTypeStr == (DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS.ToString()))
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS;
            }

            // Returns sample element type for next switch 
            System.Windows.Forms.MessageBox.Show(DM2008Steel.Resources.Strings.Texts.MessageBox_Incorrect_Element_Description, DM2008Steel.Resources.Strings.Texts.MessageBox_Incorrect_Element_Description_Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            // An unknown or misspelled name shows the same warning as the table label parser and
            // falls back to MRF_COLUMN.
            return DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN;  // Returns sample element type for next switch
        }
    }
}
