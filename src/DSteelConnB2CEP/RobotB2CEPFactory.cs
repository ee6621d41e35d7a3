using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.REX.Framework;
using RobotOM;
using REX.Common;
using REX.Common.Robot.Layout;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnB2CEP
{
    /// <summary>
    /// The factory of the analysis host: reads the current knee joint (RJointKnee) of the project into the data,
    /// writes the data back into it on Run (SetToRobot), and answers the host's RASS commands.
    /// </summary>
    internal class RobotB2CEPFactory : REXConnectionBaseFactory<Data, Extension>
    {
        /// <summary>
        /// Every read and write below goes through this host application.
        /// </summary>
        public RobotApplication m_RobotApp;
        private RJointKnee m_JointKnee;
        private RJointConnectionInfo m_JointInfo;
        private JointCodeNumber m_CodeNumber;
        private string m_CodeName = "";
        /// <summary>Raised around SetToRobot: the refresh the host sends back then does not reload the joint.</summary>
        private bool m_SetToRobotFlag;

        public RobotB2CEPFactory(REXExtension Extension)
            : base(Extension)
        {
            m_RobotApp = Extension.Robot.RobotApplication as RobotApplication;
            // The joint is loaded as soon as the factory exists. A false result is ignored here,
            // and the members then stay null until a later refresh finds a knee joint.
            Load();
        }

        public RJointKnee JointKnee => m_JointKnee;

        public RJointConnectionInfo JointInfo => m_JointInfo;

        /// <summary>The current joint of the project, when it is a knee joint; the code of the project's steel joints.</summary>
        private bool Load()
        {
            m_CodeNumber = (JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL_JOINTS);
            m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(IRobotCodeType.I_CT_STEEL_JOINTS);

            m_JointInfo = m_RobotApp.Project.Connections.GetInfo();
            if (m_JointInfo == null)
                return false;

            m_JointKnee = m_RobotApp.Project.Connections.Get() as RJointKnee;
            return m_JointKnee != null;
        }

        /// <summary>The host's steel grades and bolt catalogue.</summary>
        public override void LoadDB()
        {
            // Materials are loaded even without a knee joint. The global parameters share the same
            // list instance.
            RobotDataManagers.LoadSteelMaterials(ref ThisData.availableMaterials, m_RobotApp);
            ThisData.Global.availableMaterials = ThisData.availableMaterials;
            if (m_JointKnee == null)
                return;

            Converter.Convert(m_JointKnee.BoltsClassVector, ref ThisData.Bolts.cls);
            Converter.Convert(m_JointKnee.BoltsDimensionNamesVector, ref ThisData.Bolts.diam);
            RobotDoubleArray diameters = m_JointKnee.BoltsDimensionsVector;
            // The host array is 1-based, so a count of 3 reads Get(1), Get(2) and Get(3). The list
            // stays index-aligned with the diameter names.
            ThisData.Bolts.diams = Enumerable.Range(1, diameters.Count).Select(diameters.Get).ToList();
        }

        private static int IndexOf(string[] names, string name)
        {
            // Gives -1 both for a missing list and for a name not in it.
            return names == null ? -1 : Array.IndexOf(names, name);
        }

        private static List<double> List(double[] values)
        {
            // Copies the host's array, so edits to the list do not reach the joint until
            // WriteData.
            return new List<double>(values);
        }

        /// <summary>Reads the joint into the data (lengths in the host's base units, m; the slope in degrees).</summary>
        private bool ReadData()
        {
            Data d = ThisData;
            if (m_JointKnee == null)
                return false;

            d.code = m_CodeNumber;
            d.CodeName = m_CodeName;
            RJointKnee j = m_JointKnee;

            RobotDataManagers.ReadSectionData(m_JointInfo.Node, j.Column, ref d.Column, m_RobotApp, ThisExtension.Units, m_JointInfo.DefType);
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, j.Beam, ref d.Beam.Section, m_RobotApp, ThisExtension.Units, m_JointInfo.DefType);

            // Any knee type other than the two listed is treated as beam-to-column.
            switch (j.KneeType)
            {
                case IRJointKneeType.I_JKT_BEAM_BEAM: d.Global.kneeType = Data.GlobalParams.Type.beam2beam; break;
                case IRJointKneeType.I_JKT_BEAM_COLUMN_CONTINUE: d.Global.kneeType = Data.GlobalParams.Type.beam2column_continue; break;
                default: d.Global.kneeType = Data.GlobalParams.Type.beam2column; break;
            }
            d.Global.isBolted = j.Bolted;
            d.Global.isFromStructure = m_JointInfo.DefType == IRJointConnectionDefType.I_JCDT_FROM_STRUCTURE;
            // The host keeps the angle in degrees, and the data holds radians: 45 becomes about
            // 0.7854.
            d.Beam.angle = j.BeamAngle * Math.PI / 180;

            ReadPlate(j.FrontPlate, d.Plates.Front.Params.Dimens);
            d.Plates.Front.posUp = j.FrontPlate.PosUp;
            d.Plates.Front.posDown = j.FrontPlate.PosDown;
            ReadPlate(j.ColumnPlateUp, d.Plates.ColumnUp.Params.Dimens);
            d.Plates.ColumnUp.exist = j.ColumnPlateUp.Exist;
            d.Plates.ColumnUp.pos = j.ColumnPlateUp.PosUp;
            ReadPlate(j.ColumnPlateDown, d.Plates.ColumnDown.Params.Dimens);
            d.Plates.ColumnDown.exist = j.ColumnPlateDown.Exist;
            d.Plates.ColumnDown.pos = j.ColumnPlateDown.PosUp;

            RJointKneeBolts b = j.Bolts;
            // A name not found in the catalogue falls back to index 0. The selected name still
            // keeps the host's value, so the index and the name can disagree.
            d.Bolts.cls_idx = Math.Max(0, IndexOf(d.Bolts.cls, b.ClassName));
            d.Bolts.diam_idx = Math.Max(0, IndexOf(d.Bolts.diam, b.DiameterName));
            d.Bolts.cls_selected = b.ClassName;
            d.Bolts.diam_selected = b.DiameterName;
            // Guards against fewer diameters than names. The diameter then keeps its previous
            // value.
            if (d.Bolts.diam_idx < d.Bolts.diams.Count)
                d.Bolts.diameter = d.Bolts.diams[d.Bolts.diam_idx];
            d.Bolts.rows = b.Rows;
            d.Bolts.cols = b.Cols;
            d.Bolts.dist_h1 = b.DistFromUpperEdge;
            d.Bolts.horSpac = List(b.HorSpacing);
            d.Bolts.verSpac = List(b.VerSpacing);
            d.Bolts.quantityH = List(b.BoltsInRows);
            // Every value other than unthreaded maps to threaded.
            d.Bolts.shearPortion = b.ShearPortion == IRJointBoltShearPortion.I_BSP_UNTHREADED ? Data.BoltsParams.ShearPortionType.unthreaded
                : Data.BoltsParams.ShearPortionType.threaded;

            ReadBracket(j.BracketUp, d.BracketUpper, d.Welds.BracketUp);
            ReadBracket(j.BracketDown, d.BracketLower, d.Welds.BracketLow);
            ReadTensionPlate(j.TensionPlateUp, d.TensionPlateUpper);
            ReadTensionPlate(j.TensionPlateDown, d.TensionPlateLower);

            ReadStiffeners(j.ColumnStiffeners, d.Stiffeners.HorClmn);
            ReadStiffeners(j.BeamStiffeners, d.Stiffeners.VerBeam);
            RJointKneeWebStiffener w = j.ColumnWebStiffener;
            // Relies on the data's enum values matching the host's integers. WriteData casts them
            // back the same way.
            d.Stiffeners.AddClmnWeb.type = (Data.StiffenersParams.AdditionalOnColumn.Type)w.Type;
            d.Stiffeners.AddClmnWeb.Diagonal.type = (Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type)w.DiagonalType;
            d.Stiffeners.AddClmnWeb.Diagonal.thick = w.DiagonalThick;
            d.Stiffeners.AddClmnWeb.Diagonal.materialName = w.Material;
            ReadPlate(w.Plate, d.Stiffeners.AddClmnWeb.Plate.Dimens);
            d.Stiffeners.AddClmnWeb.Plate.bilateral = w.PlateBilateral;

            d.Welds.flange = j.Welds.Flange;
            d.Welds.web = j.Welds.Web;
            d.Welds.stiff = j.Welds.Stiffener;
            d.Welds.Plate.hor = j.Welds.PlateHorizontal;
            d.Welds.Plate.ver = j.Welds.PlateVertical;

            // Code parameters are doubles. Enums are truncated to int, and the flags below count
            // as true for any nonzero value; they are written back as 1 or 0.
            d.CM66Params.analBolts = (Data.ParamCM66.AnalisysBolts)(int)j.GetCodeParameter("CM66.AnalysisBolts");
            d.CM66Params.analWebColumn = (Data.ParamCM66.AnalisysWebColumn)(int)j.GetCodeParameter("CM66.AnalysisWebColumn");
            d.CM66Params.coeff_friction = j.GetCodeParameter("CM66.Friction");
            d.EC32Params.Length = j.GetCodeParameter("EC3.Length");
            d.EC32Params.LengthCalc = j.GetCodeParameter("EC3.LengthCalc");
            d.EC32Params.Mi = j.GetCodeParameter("EC3.Mi");
            d.EC32Params.Ks = j.GetCodeParameter("EC3.Ks");
            d.EC32Params.ShearCtg = j.GetCodeText("EC3.ShearCategory");
            d.EC32Params.GlobAnalType = (Data.ParamEC32.GlobalAnalysisType)(int)j.GetCodeParameter("EC3.GlobalAnalysis");
            d.EC32Params.FrameType = (Data.ParamEC32.JointFrameType)(int)j.GetCodeParameter("EC3.FrameType");
            d.PN90Params.coeff_alfa = j.GetCodeParameter("PN90.Alfa");
            d.PN90Params.coeff_friction = j.GetCodeParameter("PN90.Friction");
            d.PN90Params.category = j.GetCodeText("PN90.Category");
            d.PN90Params.omegaAutoTxt = j.GetCodeParameter("PN90.OmegaAuto") != 0;
            d.PN90Params.variableLoads = j.GetCodeParameter("PN90.VariableLoads") != 0;
            return true;
        }

        /// <summary>Writes the data into the joint and stores it in the project.</summary>
        private bool WriteData(bool on_run)
        {
            Data d = ThisData;
            RJointKnee j = m_JointKnee;
            if (j == null)
                return false;

            // For a joint defined from the structure, the column and beam materials and the angle
            // are left as the host has them.
            if (m_JointInfo != null && m_JointInfo.DefType != IRJointConnectionDefType.I_JCDT_FROM_STRUCTURE)
            {
                j.Column.Material = d.Column.materialName;
                j.Beam.Material = d.Beam.Section.materialName;
                // Radians back to degrees: π/4 becomes 45.
                j.BeamAngle = d.Beam.angle * 180 / Math.PI;
            }

            j.Bolted = d.Global.isBolted;
            WritePlate(d.Plates.Front.Params.Dimens, j.FrontPlate);
            j.FrontPlate.PosUp = d.Plates.Front.posUp;
            j.FrontPlate.PosDown = d.Plates.Front.posDown;
            WritePlate(d.Plates.ColumnUp.Params.Dimens, j.ColumnPlateUp);
            j.ColumnPlateUp.Exist = d.Plates.ColumnUp.exist;
            j.ColumnPlateUp.PosUp = d.Plates.ColumnUp.pos;
            WritePlate(d.Plates.ColumnDown.Params.Dimens, j.ColumnPlateDown);
            j.ColumnPlateDown.Exist = d.Plates.ColumnDown.exist;
            j.ColumnPlateDown.PosUp = d.Plates.ColumnDown.pos;

            RJointKneeBolts b = j.Bolts;
            b.ClassName = d.Bolts.cls_selected;
            b.DiameterName = d.Bolts.diam_selected;
            b.Rows = d.Bolts.rows;
            b.Cols = d.Bolts.cols;
            b.DistFromUpperEdge = d.Bolts.dist_h1;
            // The host receives new arrays, so later list edits do not change the joint.
            b.HorSpacing = d.Bolts.horSpac.ToArray();
            b.VerSpacing = d.Bolts.verSpac.ToArray();
            b.BoltsInRows = d.Bolts.quantityH.ToArray();
            b.ShearPortion = d.Bolts.shearPortion == Data.BoltsParams.ShearPortionType.unthreaded ? IRJointBoltShearPortion.I_BSP_UNTHREADED
                : IRJointBoltShearPortion.I_BSP_THREADED;

            WriteBracket(d.BracketUpper, d.Welds.BracketUp, j.BracketUp);
            WriteBracket(d.BracketLower, d.Welds.BracketLow, j.BracketDown);
            WriteTensionPlate(d.TensionPlateUpper, j.TensionPlateUp);
            WriteTensionPlate(d.TensionPlateLower, j.TensionPlateDown);

            WriteStiffeners(d.Stiffeners.HorClmn, j.ColumnStiffeners);
            WriteStiffeners(d.Stiffeners.VerBeam, j.BeamStiffeners);
            RJointKneeWebStiffener w = j.ColumnWebStiffener;
            w.Type = (int)d.Stiffeners.AddClmnWeb.type;
            w.DiagonalType = (int)d.Stiffeners.AddClmnWeb.Diagonal.type;
            w.DiagonalThick = d.Stiffeners.AddClmnWeb.Diagonal.thick;
            w.Material = d.Stiffeners.AddClmnWeb.Diagonal.materialName;
            WritePlate(d.Stiffeners.AddClmnWeb.Plate.Dimens, w.Plate);
            w.PlateBilateral = d.Stiffeners.AddClmnWeb.Plate.bilateral;

            j.Welds.Flange = d.Welds.flange;
            j.Welds.Web = d.Welds.web;
            j.Welds.Stiffener = d.Welds.stiff;
            j.Welds.PlateHorizontal = d.Welds.Plate.hor;
            j.Welds.PlateVertical = d.Welds.Plate.ver;

            j.SetCodeParameter("CM66.AnalysisBolts", (int)d.CM66Params.analBolts);
            j.SetCodeParameter("CM66.AnalysisWebColumn", (int)d.CM66Params.analWebColumn);
            j.SetCodeParameter("CM66.Friction", d.CM66Params.coeff_friction);
            j.SetCodeParameter("EC3.Length", d.EC32Params.Length);
            j.SetCodeParameter("EC3.LengthCalc", d.EC32Params.LengthCalc);
            j.SetCodeParameter("EC3.Mi", d.EC32Params.Mi);
            j.SetCodeParameter("EC3.Ks", d.EC32Params.Ks);
            j.SetCodeText("EC3.ShearCategory", d.EC32Params.ShearCtg);
            j.SetCodeParameter("EC3.GlobalAnalysis", (int)d.EC32Params.GlobAnalType);
            j.SetCodeParameter("EC3.FrameType", (int)d.EC32Params.FrameType);
            j.SetCodeParameter("PN90.Alfa", d.PN90Params.coeff_alfa);
            j.SetCodeParameter("PN90.Friction", d.PN90Params.coeff_friction);
            j.SetCodeText("PN90.Category", d.PN90Params.category);
            j.SetCodeParameter("PN90.OmegaAuto", d.PN90Params.omegaAutoTxt ? 1 : 0);
            j.SetCodeParameter("PN90.VariableLoads", d.PN90Params.variableLoads ? 1 : 0);

            if (m_JointInfo != null)
            {
                // On Run, if the joint-number control was changed, the joint is stored under the
                // info that control holds instead of the loaded one.
                if (on_run && ThisMainExtension.ControlGeom.m_ControlRobotJointNoName != null && ThisMainExtension.ControlGeom.m_ControlRobotJointNoName.WasChanged)
                    m_JointInfo = ThisMainExtension.ControlGeom.m_ControlRobotJointNoName.JointInfo;
                // The host answers SetToRobot with a refresh command. The flag makes OnCommand
                // skip it, so the data just written is not reloaded over itself.
                m_SetToRobotFlag = true;
                j.SetToRobot(m_JointInfo);
                m_SetToRobotFlag = false;
                // Re-read after storing on Run, so Execute and RemoveConnection use the joint as
                // the host now numbers it.
                if (on_run)
                    m_JointInfo = m_RobotApp.Project.Connections.GetInfo();
            }
            return true;
        }

        private static void ReadPlate(RJointKneePlate p, Data.PlateDimens dimens)
        {
            dimens.dimX = p.Width;
            dimens.dimY = p.Height;
            dimens.thick = p.Thick;
            dimens.materialName = p.Material;
        }

        private static void WritePlate(Data.PlateDimens dimens, RJointKneePlate p)
        {
            p.Width = dimens.dimX;
            p.Height = dimens.dimY;
            p.Thick = dimens.thick;
            p.Material = dimens.materialName;
        }

        private static void ReadBracket(RJointKneeBracket r, Data.BracketParams b, Data.WeldsParams.BracketWelds welds)
        {
            b.type = (Data.BracketParams.Type)r.Type;
            b.length = r.Length;
            b.height = r.Height;
            b.width = r.Width;
            b.flange = r.FlangeThick;
            b.web = r.WebThick;
            b.angle = r.Angle;
            b.materialName = r.Material;
            welds.flange = r.WeldFlange;
            welds.web = r.WeldWeb;
        }

        private static void WriteBracket(Data.BracketParams b, Data.WeldsParams.BracketWelds welds, RJointKneeBracket r)
        {
            r.Type = (int)b.type;
            r.Length = b.length;
            r.Height = b.height;
            r.Width = b.width;
            r.FlangeThick = b.flange;
            r.WebThick = b.web;
            r.Angle = b.angle;
            r.Material = b.materialName;
            r.WeldFlange = welds.flange;
            r.WeldWeb = welds.web;
        }

        private static void ReadTensionPlate(RJointKneePlate p, Data.TensionPlateParams t)
        {
            t.exist = p.Exist;
            t.dimX = p.Width;
            t.dimY = p.Height;
            t.thick = p.Thick;
            t.materialName = p.Material;
        }

        private static void WriteTensionPlate(Data.TensionPlateParams t, RJointKneePlate p)
        {
            p.Exist = t.exist;
            p.Width = t.dimX;
            p.Height = t.dimY;
            p.Thick = t.thick;
            p.Material = t.materialName;
        }

        private static void ReadStiffeners(RJointKneeStiffeners r, Data.StiffenersParams.PairParams s)
        {
            s.exist = r.Exist;
            s.upThick = r.UpThick;
            s.downThick = r.DownThick;
            s.materialName = r.Material;
        }

        private static void WriteStiffeners(Data.StiffenersParams.PairParams s, RJointKneeStiffeners r)
        {
            r.Exist = s.exist;
            r.UpThick = s.upThick;
            r.DownThick = s.downThick;
            r.Material = s.materialName;
        }

        public void LocateComponent()
        {
            RobotLayout.DialogLocation(m_RobotApp, ref ThisData.Location, false);
            ThisMainExtension.GetForm().Location = new System.Drawing.Point(ThisData.Location.X, ThisData.Location.Y);
        }

        public override void OnCreate()
        {
            // LoadDB must come first: ReadData looks up the bolt class and diameter in the lists
            // LoadDB fills.
            LoadDB();
            ReadData();
        }

        public override void OnRun()
        {
            WriteData(true);
        }

        public override object Execute()
        {
            if (!WriteData(false))
                return null;
            // Null when there is no knee joint or no joint info; otherwise the joint's number.
            return m_JointInfo != null ? (object)m_JointInfo.Number : null;
        }

        public override object GetConnectionData()
        {
            // Converts a copy, so ThisData stays in context form.
            Data y = new Data(ThisData);
            y.ConvertContent2General(ThisMainExtension.ContentConverter);
            return y;
        }

        public override bool SetConnectionData(object data)
        {
            Data cd = data as Data;
            if (cd == null)
                return false;
            // Parameters are taken over first, then converted to this context's content.
            ThisData.ActualizeParameters(cd);
            ThisData.ConvertContent2Context(ThisMainExtension.ContentConverter);
            return true;
        }

        public override void RemoveConnection()
        {
            if (m_JointInfo != null)
                m_RobotApp.Project.Connections.Delete(m_JointInfo.Number);
        }

        /// <summary>The host's commands: refresh (reload the joint), units, materials.</summary>
        public override object OnCommand(ref REXCommand CommandStruct)
        {
            if (CommandStruct.Command == REXCommandType.RC_GENERAL_COMMAND && CommandStruct.CommandObject is string command)
            {
                // While SetToRobot runs, these three commands are ignored, and the other branches
                // do not match them either.
                if (!m_SetToRobotFlag && (command == "RASS:Refresh" || command == "RASS:UpdateParams" || command == "RASS:CodeChanged"))
                {
                    // The data is reloaded only when a knee joint is current, but the dialogs are
                    // refreshed in both cases.
                    if (Load())
                    {
                        LoadDB();
                        ReadData();
                    }
                    ThisMainExtension.SetDialogs();
                }
                else if (command == "RASS:MaterialsChanged")
                {
                    // Materials change without a joint reload: only the catalogue lists are
                    // refilled.
                    LoadDB();
                    ThisMainExtension.SetDialogs();
                }
                else if (command == "RASS:UnitsChanged")
                    ThisMainExtension.OnPreferencesChanged();
            }
            return null;
        }

        public override void OnCreateLayout()
        {
            // OR-ed in, so options already set on the layout are kept.
            ThisMainExtension.Layout.ConstOptions |= 32832L;
            ThisMainExtension.UI.HideCommand("ToolStripSeparatorBPrint");
            ThisMainExtension.UI.HideCommand("ToolStripMenuItemPrint");
            ThisMainExtension.UI.HideCommand("toolStripSeparator7");
            ThisMainExtension.UI.HideCommand("MenuItemPrint");
            ThisMainExtension.UI.HideCommand("MenuItemCalculations");
        }

        public override void OnSetDialogs()
        {
            // Reads the stored location without saving it, then moves the main form there.
            LocateComponent();
        }

        public override void LocateDialog(bool save)
        {
            RobotLayout.DialogLocation(m_RobotApp, ref ThisData.Location, save);
        }

        public override JointCodeNumber GetCodeNumber()
        {
            return ThisData.code;
        }
    }
}
