/*
 * Checks a Robot project and its bar sections before steel design. CheckProjectType rejects six
 * structure types and appends a localized warning line to a message string owned by the caller.
 * The two IsAValidSection overloads decide whether a bar section's shape type is in a fixed set of
 * accepted shapes. The overload that takes a name looks the label up in the active project and
 * delegates to the overload that takes a label, so both use one list of shapes.
 */
using System;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class ControlFunctions
    {
        /// <summary>
        /// Returns false for space grid, shell, cable, bridge, plate and plane grid projects. Every
        /// other type returns true, including any type not named in the switch, because checkedOk
        /// starts as true. The message is passed by ref so several checks can build one warning
        /// text; this method only appends to it and never clears it.
        /// </summary>
        public static bool CheckProjectType(ref string message, RobotOM.RobotProject robotProject)
        {
            bool checkedOk = true;
            // The accepted cases near the end of the switch only break and leave checkedOk true.
            // They name the accepted types but do not change the result.
            switch (robotProject.Type)
            {
                case RobotOM.IRobotProjectType.I_PT_SPACE_GRID:
                    checkedOk = false;
                    break;
                case RobotOM.IRobotProjectType.I_PT_SHELL:
                    checkedOk = false;
                    break;
                case RobotOM.IRobotProjectType.I_PT_CABLE:
                    checkedOk = false;
                    break;
                case RobotOM.IRobotProjectType.I_PT_BRIDGE:
                    checkedOk = false;
                    break;
                case RobotOM.IRobotProjectType.I_PT_PLATE:
                    checkedOk = false;
                    break;
                case RobotOM.IRobotProjectType.I_PT_PLANE_GRID:
                    checkedOk = false;
                    break;
                case RobotOM.IRobotProjectType.I_PT_FRAME_2D:
                    break;
                case RobotOM.IRobotProjectType.I_PT_TRUSS_2D:
                    break;
                case RobotOM.IRobotProjectType.I_PT_GRILLAGE:
                    break;
                case RobotOM.IRobotProjectType.I_PT_FRAME_3D:
                    break;
                case RobotOM.IRobotProjectType.I_PT_TRUSS_3D:
                    break;
                case RobotOM.IRobotProjectType.I_PT_SPACE_FRAME_SHELL:
                    break;
            }

            // A rejection adds the warning plus CRLF, so calling this twice on a rejected project
            // adds two identical lines. An accepted project leaves the message unchanged.
            if (!checkedOk)
            {
                message = message + DM2008Steel.Resources.Strings.Texts.Warning_Incorrect_Project_Type + "\r\n";
            }

            return checkedOk;
        }

        /// <summary>
        /// The label's Data is cast to bar section data before the switch, so the label is expected
        /// to be a bar section label. Shape types in the case list fall through to a shared true
        /// result. Any other shape type reaches the default branch and returns false.
        /// </summary>
        public static bool IsAValidSection(RobotOM.IRobotLabel sectionLabel)
        {
            bool validSection = false;
            switch (((RobotOM.IRobotBarSectionData)sectionLabel.Data).ShapeType)
            {
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_I: // I
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_T: // T
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_2L: // 2 L
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_C: // []
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_L: // L
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_U: // U
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_TUB: // TUB
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_PLATE: // PLATE
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_TRAP: // TRAPEZE
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_Z: // Z
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_CT: // CT
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_2U: // 2 U
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_RE: // RE
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_RT: // RT
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_SEG1: // SEG1
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_SEG2: // SEG2
                case RobotOM.IRobotBarSectionShapeType.I_BSST_WELD_2CC: // 2 C
                case RobotOM.IRobotBarSectionShapeType.I_BSST_WELD_2CO: // 2 C backs
                case RobotOM.IRobotBarSectionShapeType.I_BSST_WELD_2LL: // 2 L tips
                case RobotOM.IRobotBarSectionShapeType.I_BSST_WELD_2LO: // 2 L backs
                case RobotOM.IRobotBarSectionShapeType.I_BSST_WELD_4L: // 4 L
                case RobotOM.IRobotBarSectionShapeType.I_BSST_WELD_UNDEFINED: // Weld
                case RobotOM.IRobotBarSectionShapeType.I_BSST_FLA_RECTANGLE:  //   Flexible rectangle       
                case RobotOM.IRobotBarSectionShapeType.I_BSST_FLA_CIRCLE: //   Flexible cylinder
                case RobotOM.IRobotBarSectionShapeType.I_BSST_FLA_I:  //   Flexible I      
                case RobotOM.IRobotBarSectionShapeType.I_BSST_FLA_CRC:  //  Flexible channel      
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_LL: //   double angle section with gusset
                case RobotOM.IRobotBarSectionShapeType.I_BSST_PED_TYPICAL_CROSS_SECTION: //   PC-frame's template
                case RobotOM.IRobotBarSectionShapeType.I_BSST_LAM_BOXI_Z: //   Boxi
                case RobotOM.IRobotBarSectionShapeType.I_BSST_LAM_BOXI_C: //   Boxi
                case RobotOM.IRobotBarSectionShapeType.I_BSST_LAM_BOXI_Y: //   Boxi
                case RobotOM.IRobotBarSectionShapeType.I_BSST_UNKNOWN_MEMBER: //  Unknown element
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_CAZ: // ?C Zeta
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_Y: // Y
                case RobotOM.IRobotBarSectionShapeType.I_BSST_GEN_V: // V
                    validSection = true;
                    break;
                default:
                    validSection = false;
                    break;
            }

            return validSection;
        }

        /// <summary>
        /// Fetches the bar section label named sectionName from the active project's label server
        /// and passes it to the overload that takes a label. Whatever Get returns for that name is
        /// passed on unchanged.
        /// </summary>
        public static bool IsAValidSection(RobotOM.RobotApplication robotApp, string sectionName)
        {
            return IsAValidSection(robotApp.Project.Structure.Labels.Get(RobotOM.IRobotLabelType.I_LT_BAR_SECTION, sectionName));
        }
    }
}
