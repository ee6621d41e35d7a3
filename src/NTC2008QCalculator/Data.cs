using System;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008Schema;
using REX.Common;
using RobotOM;

namespace REX.NTC2008QCalculator
{
    /// <summary>
    /// State of the two pages (the choices and the derived Kr, au/a1, q0, q of each) and the saved
    /// behaviour factors. The saved factors Qx, Qy, Qz, their notes and the ductility class live in the
    /// model, as defaults of the parameter schema of the q calculator, where the steel checks read them;
    /// they are read from the model when the module opens.
    /// </summary>
    class Data : REXData
    {
        // Masonry page
        public bool MasonryGroup1Type1;
        public bool MasonryGroup1Type2;
        public bool MasonryGroup1Type3;
        public bool MasonryGroup2aType1;
        public bool MasonryGroup2aType2;
        public bool MasonryGroup2bType1;
        public bool MasonryGroup2bType2;
        public bool MasonryReg;
        public bool MasonryAutoAlfa;
        public bool MasonryAutoQxy;
        public double MasonryKr;
        public double MasonryAlfauAlfa1;
        public double MasonryQ0;
        public double MasonryQxy;

        // Steel page
        public bool SteelGroup1Type1;
        public bool SteelGroup1Type2;
        public bool SteelGroup1Type3;
        public bool SteelGroup2Type1;
        public bool SteelGroup2Type2;
        public bool SteelGroup2Type3;
        public bool SteelGroup2Type4;
        public bool SteelGroup2Type5;
        public bool SteelGroup2Type6;
        public bool SteelGroup2Type7;
        public bool SteelGroup3Type1;
        public bool SteelGroup3Type2;
        public bool SteelGroup3Type3;
        public bool SteelGroup3Type4;
        public bool SteelGroup3Type5;
        public bool SteelRegPlan;
        public bool SteelRegH;
        public bool SteelAutoQ;
        public double SteelKr;
        public double SteelAlfauAlfa1;
        public double SteelQ0;
        public double SteelQxy;

        private DM2008RobotSchema schema;

        public Data(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The pages' defaults: a regular building of ordinary masonry, one storey, automatic au/a1 and
        /// q (Kr 1.0, au/a1 1.4, q0 2.8, q 2.8); a steel structure without ductility (q 1.0). The saved
        /// factors are those of the model, 1.0 where it holds none.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            MasonryGroup1Type1 = true;
            MasonryGroup1Type2 = false;
            MasonryGroup1Type3 = false;
            MasonryGroup2aType1 = true;
            MasonryGroup2aType2 = false;
            MasonryGroup2bType1 = false;
            MasonryGroup2bType2 = false;
            MasonryReg = true;
            MasonryAutoAlfa = true;
            MasonryAutoQxy = true;
            MasonryKr = 1.0;
            MasonryAlfauAlfa1 = 1.4;
            MasonryQ0 = 2.8;
            MasonryQxy = 2.8;

            SteelGroup1Type1 = true;
            SteelGroup1Type2 = false;
            SteelGroup1Type3 = false;
            SteelGroup2Type1 = false;
            SteelGroup2Type2 = false;
            SteelGroup2Type3 = false;
            SteelGroup2Type4 = false;
            SteelGroup2Type5 = false;
            SteelGroup2Type6 = false;
            SteelGroup2Type7 = false;
            SteelGroup3Type1 = false;
            SteelGroup3Type2 = false;
            SteelGroup3Type3 = false;
            SteelGroup3Type4 = false;
            SteelGroup3Type5 = false;
            SteelRegPlan = true;
            SteelRegH = true;
            SteelAutoQ = true;
            SteelKr = 1.0;
            SteelAlfauAlfa1 = 1.0;
            SteelQ0 = 1.0;
            SteelQxy = 1.0;

            schema = new DM2008RobotSchema(ThisExtension.Robot.RobotApplication, GenericCostants.SCHEMA_NAME_Q_CALCULATOR);
        }

        public double Qx
        {
            get { return schema.GetParameterDefinitionDefaultValue("Qx", 1.0); }
            set { schema.SaveParameterDefinitionDefaultValue("Qx", value); }
        }

        public double Qy
        {
            get { return schema.GetParameterDefinitionDefaultValue("Qy", 1.0); }
            set { schema.SaveParameterDefinitionDefaultValue("Qy", value); }
        }

        public double Qz
        {
            get { return schema.GetParameterDefinitionDefaultValue("Qz", 1.0); }
            set { schema.SaveParameterDefinitionDefaultValue("Qz", value); }
        }

        public string QxNotes
        {
            get { return schema.GetParameterDefinitionDefaultValue("QxNotes", ""); }
            set { schema.SaveParameterDefinitionDefaultValue("QxNotes", value); }
        }

        public string QyNotes
        {
            get { return schema.GetParameterDefinitionDefaultValue("QyNotes", ""); }
            set { schema.SaveParameterDefinitionDefaultValue("QyNotes", value); }
        }

        public string QzNotes
        {
            get { return schema.GetParameterDefinitionDefaultValue("QzNotes", ""); }
            set { schema.SaveParameterDefinitionDefaultValue("QzNotes", value); }
        }

        /// <summary>Stored by name under the parameter the steel checks read (DuctilityClass).</summary>
        public DuctilityClass ductilityClass
        {
            get
            {
                DuctilityClass Class;
                string Name = schema.GetParameterDefinitionDefaultValue(DuctilityClassCostants.DUCTILITY_CLASS_INDEX_PARAMETER_NAME, DuctilityClassCostants.DUCTILITY_CLASS_INDEX_PARAMETER_DEFAULT_VALUE);
                return Enum.TryParse(Name, out Class) ? Class : DuctilityClass.CDB;
            }
            set { schema.SaveParameterDefinitionDefaultValue(DuctilityClassCostants.DUCTILITY_CLASS_INDEX_PARAMETER_NAME, value.ToString()); }
        }
    }
}
