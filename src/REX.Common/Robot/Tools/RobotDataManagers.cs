using System;
using RobotOM;
using REX.Common.Geometry;

namespace REX.Common.Robot.Tools
{
    /// <summary>
    /// Reads what the joint dialogs need from the analysis host's model: the steel and concrete materials, and a
    /// joint profile's section (its dimensions from the section label of the model, else from the active section
    /// databases). The host gives section values in SI units, which are the base units.
    /// </summary>
    public static class RobotDataManagers
    {
        public static void LoadSteelMaterials(ref string[] materials, RobotApplication RobotApp)
        {
            materials = MaterialNames(RobotApp, IRobotMaterialType.I_MT_STEEL);
        }

        public static void LoadConcreteMaterials(ref string[] materials, RobotApplication RobotApp)
        {
            materials = MaterialNames(RobotApp, IRobotMaterialType.I_MT_CONCRETE);
        }

        private static string[] MaterialNames(RobotApplication RobotApp, IRobotMaterialType type)
        {
            RobotNamesArray names = RobotApp.Project.Preferences.Materials.Get(type);
            string[] result = new string[names.Count];
            for (int i = 1; i <= names.Count; i++)
            {
                result[i - 1] = names.Get(i);
            }

            return result;
        }

        public static bool ReadSectionData(int Node, RJointProfile Profile, ref SectionParams Section, RobotApplication RobotApp, REXUnits Units)
        {
            return ReadSectionData(Profile.Section, Profile.Material, ref Section, RobotApp, Units, IRJointConnectionDefType.I_JCDT_FROM_STRUCTURE);
        }

        public static bool ReadSectionData(int Node, RJointProfile Profile, ref SectionParams Section, RobotApplication RobotApp, REXUnits Units, IRJointConnectionDefType DefType)
        {
            return ReadSectionData(Profile.Section, Profile.Material, ref Section, RobotApp, Units, DefType);
        }

        public static bool ReadSectionData(RJointProfile Profile, ref SectionParams Section, RobotApplication RobotApp, REXUnits Units, IRJointConnectionDefType DefType)
        {
            return ReadSectionData(Profile.Section, Profile.Material, ref Section, RobotApp, Units, DefType);
        }

        /// <summary>
        /// Fills the section of a name and material: its family (the name's first word), shape and dimensions. False
        /// when neither the model nor the section databases know the name; the name and material are kept then.
        /// </summary>
        public static bool ReadSectionData(string SectionName, string MaterialName, ref SectionParams Section, RobotApplication RobotApp, REXUnits Units, IRJointConnectionDefType DefType)
        {
            if (Section == null)
            {
                Section = new SectionParams();
            }

            Section.name = SectionName ?? "";
            Section.materialName = MaterialName ?? "";
            string[] words = Section.name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Section.familyName = words.Length > 0 ? words[0] : "";

            IRobotBarSectionData data = SectionData(RobotApp, Section.name);
            if (data == null)
            {
                return false;
            }

            Section.shapeType = (int)data.ShapeType;
            Section.type = (int)data.ShapeType;
            REXSectionDimens dimens = Section.Dimens;
            dimens.h = data.GetValue(IRobotBarSectionDataValue.I_BSDV_D);
            dimens.b = dimens.bf = data.GetValue(IRobotBarSectionDataValue.I_BSDV_BF);
            dimens.tf = data.GetValue(IRobotBarSectionDataValue.I_BSDV_TF);
            dimens.tw = data.GetValue(IRobotBarSectionDataValue.I_BSDV_TW);
            dimens.r = data.GetValue(IRobotBarSectionDataValue.I_BSDV_RA);
            return true;
        }

        private static IRobotBarSectionData SectionData(RobotApplication RobotApp, string name)
        {
            RobotLabelServer labels = RobotApp.Project.Structure.Labels;
            RobotNamesArray names = labels.GetAvailableNames(IRobotLabelType.I_LT_BAR_SECTION);
            for (int i = 1; i <= names.Count; i++)
            {
                if (names.Get(i) == name)
                {
                    return (IRobotBarSectionData)labels.Get(IRobotLabelType.I_LT_BAR_SECTION, name).Data;
                }
            }

            IRobotBarSectionData data = (IRobotBarSectionData)labels.Create(IRobotLabelType.I_LT_BAR_SECTION, name).Data;
            return data.LoadFromDBase(name) ? data : null;
        }

        /// <summary>A channel (C or U) section.</summary>
        public static bool IsChannelProfile(SectionParams Section)
        {
            IRobotBarSectionShapeType shape = (IRobotBarSectionShapeType)Section.shapeType;
            return shape == IRobotBarSectionShapeType.I_BSST_GEN_C || shape == IRobotBarSectionShapeType.I_BSST_GEN_U;
        }

        /// <summary>An angle section with equal legs.</summary>
        public static bool IsIsoscelesProfile(SectionParams Section)
        {
            return (IRobotBarSectionShapeType)Section.shapeType == IRobotBarSectionShapeType.I_BSST_GEN_L && Math.Abs(Section.Dimens.b - Section.Dimens.h) < 1e-9;
        }
    }
}
