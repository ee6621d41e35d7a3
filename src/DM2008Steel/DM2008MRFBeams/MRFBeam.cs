using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SLVCombinations;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008Section;
using DM2008Steel.Resources.Other;
using DM2008Steel.Resources.Strings;
using RobotOM;
using ROHTMLLib;
using System;
using System.Collections.Generic;
namespace DM2008Steel.DM2008MRFBeams
{
    /// <summary>
    /// Class for a MRF Beam verification
    /// </summary>
    public class MRFBeam: GenericBar
    {
        /// <summary>
        /// Type of the bar
        /// </summary>
        private DM2008SteelElementType beamType;

        /// <summary>
        /// List with the design bending moment ber each SLS-ULS combination
        /// </summary>
        private List<double> MedList;
        /// <summary>
        /// List with the design normal force ber each SLS-ULS combination
        /// </summary>
        private List<double> NedList;
        /// <summary>
        /// List with the gravitational design shear force for each SLS-ULS combination
        /// </summary>
        private List<double> VedgList;
        /// <summary>
        /// List with the design shear force due to bending moment for each SLS-ULS combination
        /// </summary>
        private List<double> VedmList;
        /// <summary>
        /// List with the plastic resistance bending moment for each SLS-ULS combination
        /// </summary>
        private List<double> MplrdList;
        /// <summary>
        /// List with the plastic resistance normal force for each SLS-ULS combination
        /// </summary>
        private List<double> NplrdList;
        /// <summary>
        /// List with the plastic resistance shear force for each SLS-ULS combination
        /// </summary>
        private List<double> VplrdList;
        /// <summary>
        /// List with the Omega ratio for each SLS-ULS combination
        /// </summary>
        private List<double> OmegaList;
          /// <summary>
        /// List with the ratio between [MedList] and [MplrdList] for each SLS-ULS combination
        /// </summary>
        private List<double> MedOnMplRdList;
        /// <summary>
        /// List with the ratio between [NedList] and [NplRdList] for each SLS-ULS combination
        /// </summary>
        private List<double> NedOnNplRdList;
         /// <summary>
        /// List with the ratio between [VedList] and [VplRdList] for each SLS-ULS combination
        /// </summary>
        private List<double> VedOnVplRdList;
        /// <summary>
        /// Index of the maximum ration [MedOnMplRdList]
        /// </summary>
        private int indexMaxMedRatio;

        /// <summary>
        /// Index of the maximum ration [NedOnNplRdList]
        /// </summary>
        private int indexMaxNedRatio;
        /// <summary>
        /// Index of the maximum ration [VedOnVplRdList]
        /// </summary>
        private int indexMaxVedRatio;

        /// <summary>
        /// Contains the maximum value among [MedOnMplRdList], [NedOnNplRdList], [VedOnVplRdList]
        /// </summary>
        private double genericMaxRatio;

        /// <summary>
        /// List with booleans that say if [MedOnMplRdList] is verified or not
        /// </summary>
        private List<bool> MedOnMplrdVerifiedList;

        /// <summary>
        /// List with bool that say if [NedOnNplRdList] is verified or not
        /// </summary>
        private List<bool> NedOnNplRdVerifiedList;

        /// <summary>
        /// List with bool that say if [VedOnVplRdList] is verified or not
        /// </summary>
        private List<bool> VedOnVplRdVerifiedList;
        /// <summary>
        /// List with bool that say if the member is verified or not for each SLS-ULS combination
        /// </summary>
        private List<bool> combinationVerifiedList;

        public List<double> GetNedList { get { return NedList; } }
        public List<double> GetVedgList { get { return VedgList; } }
        public List<double> GetMedList { get { return MedList; } }
        public List<double> GetVedmList { get { return VedmList; } }
        public List<double> GetMplrdList { get { return MplrdList; } }
        public List<double> GetNplrdList { get { return NplrdList; } }
        public List<double> GetVplrdList { get { return VplrdList; } }
        public List<double> GetOmegaList { get { return OmegaList; } }
        public List<double> GetMedOnMplRdList { get { return MedOnMplRdList; } }
        public List<double> GetNedOnNplRdList { get { return NedOnNplRdList; } }
        public List<double> GetVedOnVplRdList { get { return VedOnVplRdList; } }

        public HorizontalDirection GetHorizontalDirection
        {
            get
            {
                // Plan direction of the bar from start node to end node; Z is ignored, so the sign
                // of each component follows which node Robot treats as the start.
                RobotOM.IRobotBar robotBar = (RobotOM.IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
                RobotOM.RobotNode startNode = (RobotOM.RobotNode)robotApp.Project.Structure.Nodes.Get(robotBar.StartNode);
                RobotOM.RobotNode endNode = (RobotOM.RobotNode)robotApp.Project.Structure.Nodes.Get(robotBar.EndNode);

                double dxI = endNode.X - startNode.X;
                double dyI = endNode.Y - startNode.Y;
                return new HorizontalDirection(dxI, dyI);
            }
        }

        /// <summary>
        /// Custum costructor, it get the section from Robot and calculate section properties
        /// </summary>
        /// <param name="robotApp"></param>
        /// <param name="barNumber"></param>
        /// <param name="slvCombinationList"></param>
        /// <param name="beamType"></param>
        /// <param name="messageManager"></param>
        public MRFBeam(RobotOM.RobotApplication robotApp,
                                int barNumber,
                                SLVCombinationsList slvCombinationList,
                                DM2008SteelElementType beamType,
                                BarMessageManager messageManager)
                                :base(robotApp, barNumber, slvCombinationList, beamType, messageManager)
        {
            // Sets up the section axis directions so that GetVerticalDirection can be read later
            // in CheckBeam.
            GetSection.InitializeAxisDirection();
            this.beamType = beamType;
        }

        /// <summary>
        /// Initialize all the lists needed for each design
        /// </summary>
        private void InitializeList()
        {
            MedList = new List<double>();
            NedList = new List<double>();
            VedgList = new List<double>();
            VedmList = new List<double>();
            MplrdList = new List<double>();
            NplrdList = new List<double>();
            VplrdList = new List<double>();
            OmegaList = new List<double>();
            MedOnMplRdList = new List<double>();
            NedOnNplRdList = new List<double>();
            VedOnVplRdList = new List<double>();
            MedOnMplrdVerifiedList = new List<bool>();
            NedOnNplRdVerifiedList = new List<bool>();
            VedOnVplRdVerifiedList = new List<bool>();
            combinationVerifiedList = new List<bool>();
        }

        /// <summary>
        /// Calculates resistance values for MRF beams
        /// </summary>
        /// <param name="slvCombinationList"></param>
        private void InitializeResistanceValues(SLVCombinationsList slvCombinationList)
        {
            double MplRd = 0;
            double NplRd = 0;
            double VplRd = 0;

            // Resistances are stored only for selected combinations, so list positions follow the
            // selected combinations in list order and not the positions in slvCombinationList.
            foreach (SLVCombination slvCombination in slvCombinationList)
            {
                if (slvCombination.selected)
                {
                    // Each resistance depends on whether the combination is exceptional, which is
                    // why it is stored per combination rather than once per bar.
                    MplRd = section.MRFBeamMplrd(material.Fyk, slvCombination.IsExceptional, messageManager);
                    NplRd = section.Nplrd(material.Fyk, slvCombination.IsExceptional);
                    VplRd = section.MRFBeamVplrd(material.Fyk, slvCombination.IsExceptional, messageManager);

                    MplrdList.Add(MplRd);
                    NplrdList.Add(NplRd);
                    VplrdList.Add(VplRd);
                }
            }
        }

        /// <summary>
        /// Initialize section properties list and resistance properties list
        /// </summary>
        /// <param name="slvCombinationsList"></param>
        public void CalculateResistanceProperties(SLVCombinationsList slvCombinationsList)
        {
            // Order matters: section properties come before resistances, and InitializeList must
            // create the lists before InitializeResistanceValues adds to them.
            CalculateSectionProperties(slvCombinationsList);
            InitializeList();
            InitializeResistanceValues(slvCombinationsList);
        }

        /// <summary>
        /// Check a MRF beam
        /// </summary>
        /// <param name="slvCombinationsList"></param>
        /// <param name="numOfPtsDivision"></param>
        /// <returns></returns>
        public bool CheckBeam(SLVCombinationsList slvCombinationsList, int numOfPtsDivision)
        {
            // Recomputes section properties and recreates every list, so each call starts from
            // fresh resistance values for the current selection of combinations.
            CalculateResistanceProperties(slvCombinationsList);

            this.verified = true;
            GravityDirection gra = section.GetVerticalDirection;
            
            //calculate the design action of the bar
            ClearVerificationsList();
            // Only beams whose vertical local direction is Y or Z are checked; any
            // other orientation adds a warning and fails the beam without filling the demand
            // lists.
            if (gra == GravityDirection.DIR_Y || gra == GravityDirection.DIR_Z)
            {
                // With gravity along local Y the bending moment is read about Z and the gravity
                // shear along Y; with gravity along Z, the moment about Y and the shear along Z.
                ActionType MZPos = gra == GravityDirection.DIR_Y ? ActionType.MZ : ActionType.MY;
                ActionType MZNeg = gra == GravityDirection.DIR_Y ? ActionType.VY : ActionType.VZ;

                int iComb = 0;
                bool MedOnMplrdBool;
                bool NedOnNplrdBool;
                bool VedOnVplrdBool;
                double maxMedRatio = 0;
                double maxNedRatio = 0;
                double maxVedRatio = 0;

                double VMRF;

                foreach (SLVCombination slvCombination in slvCombinationsList)
                {
                    if (slvCombination.selected)
                    {
                        MedList.Add(slvCombination.GetMaxAbsoluteAction(barNumber, numOfPtsDivision, MZPos));

                        // Ratios are indexed by iComb, which counts only selected combinations in
                        // list order, the same order InitializeResistanceValues used to fill
                        // MplrdList, so index iComb pairs each demand with the resistance of the
                        // same combination.
                        MedOnMplRdList.Add(Math.Abs(MedList[iComb] / MplrdList[iComb]));
                        if (MedOnMplRdList[iComb] <= MRFCostants.MAX_MedOnMplrd)
                        {
                            MedOnMplrdBool = true;
                        }
                        else
                        {
                            MedOnMplrdBool = false;
                            this.verified = false;
                        }
                        MedOnMplrdVerifiedList.Add(MedOnMplrdBool);
                        // Omega is the inverse of the bending ratio and is kept only for the omega
                        // table of the notes; it takes no part in the pass/fail result.
                        double omega;
                        // Below 0.01 in absolute value the moment is treated as zero, so the
                        // division is skipped and omega becomes double.MaxValue. Example: MplRd
                        // 300000 Nm and Med 200000 Nm give omega 1.5.
                        if (Math.Abs(MedList[iComb]) > ActionsCostants.GENERIC_ACTIONS_TOL)
                        {
                            omega = Math.Abs(MplrdList[iComb] / MedList[iComb]);
                        }
                        else
                        {
                            omega = double.MaxValue;
                        }
                        OmegaList.Add(omega);

                        // The strict comparison keeps the first combination reaching the maximum;
                        // if every ratio is 0, the index stays at 0 from ClearVerificationsList.
                        if (MedOnMplRdList[iComb] > maxMedRatio)
                        {
                            maxMedRatio = MedOnMplRdList[iComb];
                            indexMaxMedRatio = iComb;
                        }
                        // genericMaxRatio holds the largest of all three ratio kinds over all
                        // combinations and is the single ratio shown in the note header.
                        if (MedOnMplRdList[iComb] > genericMaxRatio)
                        {
                            genericMaxRatio = MedOnMplRdList[iComb];
                        }

                        NedList.Add(slvCombination.GetMaxAbsoluteAction(barNumber, numOfPtsDivision, ActionType.N));
                        NedOnNplRdList.Add(Math.Abs(NedList[iComb] / NplrdList[iComb]));
                        // Axial force passes only while Ned is at most 15% of NplRd. Example: Ned
                        // 120000 N against NplRd 1000000 N gives 0.12, which passes.
                        if (NedOnNplRdList[iComb] <= MRFCostants.MAX_NedOnNplrd)
                        {
                            NedOnNplrdBool = true;
                        }
                        else
                        {
                            NedOnNplrdBool = false;
                            this.verified = false;
                        }

                        if (NedOnNplRdList[iComb] > maxNedRatio)
                        {
                            maxNedRatio = NedOnNplRdList[iComb];
                            indexMaxNedRatio = iComb;
                        }
                        NedOnNplRdVerifiedList.Add(NedOnNplrdBool);
                        if (NedOnNplRdList[iComb] > genericMaxRatio)
                        {
                            genericMaxRatio = NedOnNplRdList[iComb];
                        }

                        // The gravity shear comes from the quasi-permanent combination associated
                        // with this seismic combination, not from the seismic combination itself.
                        VedgList.Add(slvCombination.GetAssociatedQPRCombination.GetMaxAbsoluteAction(barNumber, numOfPtsDivision, MZNeg));

                        // Shear from plastic hinges forming at both ends: 2 * MplRd divided by the
                        // bar length. Example: MplRd 300000 Nm on a 6 m beam gives 100000 N.
                        VMRF = 2 * MplrdList[iComb] / barLength;
                        // VMRF takes the sign of the gravity shear so that both values in the
                        // report have the same sign; the ratio below works on absolute values, so
                        // the sign does not change it.
                        if (VedgList[iComb] < 0)
                        {
                            VMRF = -VMRF;
                        }
                        VedmList.Add(VMRF);


                        // Both shear contributions are added in absolute value. Example: 40000 N +
                        // 100000 N over VplRd 400000 N gives 0.35.
                        VedOnVplRdList.Add((Math.Abs(VedgList[iComb]) + Math.Abs(VedmList[iComb])) / VplrdList[iComb]);

                        // Shear passes only while the total is at most half of VplRd.
                        if (VedOnVplRdList[iComb] <= MRFCostants.MAX_VedOnVplrd)
                        {
                            VedOnVplrdBool = true;
                        }
                        else
                        {
                            VedOnVplrdBool = false;
                            this.verified = false;
                        }

                        if (VedOnVplRdList[iComb] > maxVedRatio)
                        {
                            maxVedRatio = VedOnVplRdList[iComb];
                            indexMaxVedRatio = iComb;
                        }

                        if (VedOnVplRdList[iComb] > genericMaxRatio)
                        {
                            genericMaxRatio = VedOnVplRdList[iComb];
                        }

                        VedOnVplRdVerifiedList.Add(VedOnVplrdBool);

                        // A combination passes only if the bending, axial and shear checks all
                        // pass for it.
                        combinationVerifiedList.Add(MedOnMplrdBool && NedOnNplrdBool && VedOnVplrdBool);

                        // Incremented only inside the selected branch, so it stays aligned with
                        // the lists filled in InitializeResistanceValues.
                        iComb++;
                    }
                }
            }
            else
            {
                messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.MRF_BEAM_INCORRECT_LOCAL_AXIS);
                this.verified = false;
            }

            // Any message already recorded for this bar, including ones raised while computing
            // resistances, fails the beam even when every ratio passes.
            if (messageManager.MessageForSingleBar(barNumber) != "")
            {
                this.verified = false;
            }

            return this.verified;
        }

        /// <summary>
        /// Clear all the list
        /// </summary>
        private void ClearVerificationsList()
        {
            MedList.Clear();
            NedList.Clear();
            VedgList.Clear();
            VedmList.Clear();
            OmegaList.Clear();
            MedOnMplRdList.Clear();
            NedOnNplRdList.Clear();
            VedOnVplRdList.Clear();
            MedOnMplrdVerifiedList.Clear();
            NedOnNplRdVerifiedList.Clear();
            VedOnVplRdVerifiedList.Clear();
            combinationVerifiedList.Clear();
            indexMaxMedRatio = 0;
            indexMaxNedRatio = 0;
            indexMaxVedRatio = 0;
            genericMaxRatio = 0;
        }

        /// <summary>
        /// Check if two nodes are coincident
        /// </summary>
        /// <param name="node1"></param>
        /// <param name="node2"></param>
        /// <param name="nodeTolerance"></param>
        /// <returns></returns>
        private bool CoincidentNodes(RobotNode node1, RobotNode node2, double nodeTolerance)
        {
            double xDist = Math.Abs(node1.X - node2.X);
            double yDist = Math.Abs(node1.Y - node2.Y);
            double zDist = Math.Abs(node1.Z - node2.Z);
            // Each coordinate is compared on its own, so the tolerance is a box around node1 and
            // not a spherical distance; a difference exactly equal to the tolerance still counts
            // as coincident.
            if (xDist <= nodeTolerance && yDist <= nodeTolerance && zDist <= nodeTolerance)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Gets a list of objects for a single bar that are shown in the main datagrid of the fr
        /// </summary>
        /// <param name="rexUnits"></param>
        /// <returns></returns>
        public object[] ToMainDataGridResults(REX.Common.REXUnits rexUnits)
        {
            // Reads each ratio list at its own maximum-ratio index, so CheckBeam must have run with
            // at least one selected combination, or the lists are empty and indexing throws.
            object[] results = new object[]{
                definition,
                verified ? Images.Verified : Images.NotVerified,
                section.GetSectionName,
                material.Name,
                FormatFunctions.FormatValue(rexUnits, MedOnMplRdList[indexMaxMedRatio], Autodesk.REX.Framework.EUnitType.Other_Coefficient),
                FormatFunctions.FormatValue(rexUnits, NedOnNplRdList[indexMaxNedRatio], Autodesk.REX.Framework.EUnitType.Other_Coefficient),
                FormatFunctions.FormatValue(rexUnits, VedOnVplRdList[indexMaxVedRatio], Autodesk.REX.Framework.EUnitType.Other_Coefficient)};
            return results;
        }

        public object[] ToDataGridViewElementSelection()
        {
            object[] results = new object[]{definition,
                                            ElementTypeFunctions.DM2008ElementTypeToGUIString(this.beamType),
                                            section.GetSectionName,
                                            material.Name,
                                            section.GetStringVerticalDirection};
            return results;
        }

        public void CreateNotes(ROHTMLLib.IXHTMLDocument Doc, SLVCombinationsList slvCombinationList, REX.Common.REXUnits rexUnits)
        {
            // Builds a two-column header: bar title on the left, and on the right a pass/fail icon
            // over the overall maximum ratio.
            Doc.NumberedHeaders = false;
            ROHTMLLib.IXHTMLElement P = Doc.Body;
            string tag = Texts.NOTE_title_MRF_Beams + barNumber;
            P.AddLineBreak();
            ROHTMLLib.IXHTMLElement Q = P.AddBlockquote("");
            ROHTMLLib.XHTMLTable T = Q.AddTable();
            T.Columns = 2;
            T.AddRow();
            T.get_Cell(1,1).AddHeader(1, tag);
            ROHTMLLib.IXHTMLTable t2 = T.get_Cell(1, 2).AddTable();
            t2.Columns = 1;
            t2.AddRow();
            if (verified)
            {
                t2.get_Cell(1, 1).AddImageStd(ROHTMLLib.ROHTMLStdImages.ROHTML_STD_IMAGE_CHECK).AddAttribute("align", "right");
            }
            else
            {
                t2.get_Cell(1, 1).AddImageStd(ROHTMLLib.ROHTMLStdImages.ROHTML_STD_IMAGE_CROSS).AddAttribute("align", "right");
            }
            t2.AddRow();
            t2.get_Cell(2, 1).AddText(Texts.Ratio + FormatFunctions.FormatValue(rexUnits, genericMaxRatio, Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            T.AutoFormat(ROHTMLLib.ROHTMLTableFormats.ROHTML_TABLE_FORMAT_NICE_4);
            Q.AddLineBreak();
            Q.AddLine(Texts.Title_Section_table + section.GetSectionName +"\n");
            section.CreateNotes(Q, rexUnits);
            Q.AddLineBreak();
            Q.AddLine(Texts.Title_material+ "\n");
            material.CreateNotes(Q, slvCombinationList.ContainsExceptionalCombinations, rexUnits);
            Q.AddLineBreak();
            Q.AddLine(Texts.Title_section_class + "\n");
            section.GetSectionClass.CreateNotes(Q,rexUnits);
            Q.AddLineBreak();
            Q.AddLine(Texts.Title_design_forces);
            CreateNotesDesignAction(Q, slvCombinationList, rexUnits);
            Q.AddLineBreak();
            Q.AddLine(Texts.Title_omega);
            CreateNotesOmega(Q, slvCombinationList, rexUnits);
            Q.AddLineBreak();
        }


        /// <summary>
        /// Create the table of the actions
        /// </summary>
        /// <param name="poem"></param>
        /// <param name="slvCombinationList"></param>
        /// <param name="rexUnits"></param>
        private IXHTMLTable CreateNotesDesignAction(ROHTMLLib.IXHTMLElement poem, SLVCombinationsList slvCombinationList, REX.Common.REXUnits rexUnits)
        {
            poem.AddLineBreak();
            IXHTMLTable table = poem.AddTable();
            // Fourteen columns: combination name, then four columns each for bending and axial
            // (demand, resistance, ratio, result) and five for shear, which shows both shear
            // parts.
            table.Columns = 14;
            table.AddRow();
            table.get_Cell(1, 1).AddText(Texts.Column_Combination);
            table.get_Cell(1, 2).AddText("M"); table.get_Cell(1, 2).AddSubscript("ed,y"); table.get_Cell(1, 2).AddText(" [Nm]");
            table.get_Cell(1, 3).AddText("M"); table.get_Cell(1, 3).AddSubscript("pl,rd,y"); table.get_Cell(1, 3).AddText(" [Nm]");
            table.get_Cell(1, 4).AddText(Texts.Column_Ratio);
            table.get_Cell(1, 5).AddText(Texts.Column_Verification);
            table.get_Cell(1, 6).AddText("N"); table.get_Cell(1, 6).AddSubscript("ed"); table.get_Cell(1, 6).AddText(" [N]");
            table.get_Cell(1, 7).AddText("N"); table.get_Cell(1, 7).AddSubscript("pl,rd"); table.get_Cell(1, 7).AddText(" [N]");
            table.get_Cell(1, 8).AddText(Texts.Column_Ratio);
            table.get_Cell(1, 9).AddText(Texts.Column_Verification);
            table.get_Cell(1, 10).AddText("V"); table.get_Cell(1, 10).AddSubscript("ed,z"); table.get_Cell(1, 10).AddText(" [N]");
            table.get_Cell(1, 11).AddText("V"); table.get_Cell(1, 11).AddSubscript("ed,M,z"); table.get_Cell(1, 11).AddText(" [N]");
            table.get_Cell(1, 12).AddText("V"); table.get_Cell(1, 12).AddSubscript("pl,rd,z"); table.get_Cell(1, 12).AddText(" [N]");
            table.get_Cell(1, 13).AddText(Texts.Column_Ratio);
            table.get_Cell(1, 14).AddText(Texts.Column_Verification);
            int row = 2;
            int iComb = 0;
            // The loop must apply the same selected filter as CheckBeam so that the row for each
            // combination reads its own values at iComb.
            foreach (SLVCombination combination in slvCombinationList)
            {
                if (combination.selected)
                {
                    table.AddRow();
                    table.get_Cell(row, 1).AddText(combination.GetCombinationName);
                    table.get_Cell(row, 2).AddText(FormatFunctions.FormatValue(rexUnits, MedList[iComb], Autodesk.REX.Framework.EUnitType.Forces_Moment, true));
                    table.get_Cell(row, 3).AddText(FormatFunctions.FormatValue(rexUnits, MplrdList[iComb], Autodesk.REX.Framework.EUnitType.Forces_Moment, true));
                    table.get_Cell(row, 4).AddText(FormatFunctions.FormatValue(rexUnits, MedOnMplRdList[iComb], Autodesk.REX.Framework.EUnitType.Other_Coefficient));
                    DM2008Steel.DM2008GlobalFunctions.ImagesFunction.AddImageVerified(table.get_Cell(row, 5), MedOnMplrdVerifiedList[iComb]);
                    table.get_Cell(row, 6).AddText(FormatFunctions.FormatValue(rexUnits, NedList[iComb], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
                    table.get_Cell(row, 7).AddText(FormatFunctions.FormatValue(rexUnits, NplrdList[iComb], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
                    table.get_Cell(row, 8).AddText(FormatFunctions.FormatValue(rexUnits, NedOnNplRdList[iComb], Autodesk.REX.Framework.EUnitType.Other_Coefficient));
                    DM2008Steel.DM2008GlobalFunctions.ImagesFunction.AddImageVerified(table.get_Cell(row, 9), NedOnNplRdVerifiedList[iComb]);
                    table.get_Cell(row, 10).AddText(FormatFunctions.FormatValue(rexUnits, VedgList[iComb], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
                    table.get_Cell(row, 11).AddText(FormatFunctions.FormatValue(rexUnits, VedmList[iComb], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
                    table.get_Cell(row, 12).AddText(FormatFunctions.FormatValue(rexUnits, VplrdList[iComb], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
                    table.get_Cell(row, 13).AddText(FormatFunctions.FormatValue(rexUnits, VedOnVplRdList[iComb], Autodesk.REX.Framework.EUnitType.Other_Coefficient));
                    DM2008Steel.DM2008GlobalFunctions.ImagesFunction.AddImageVerified(table.get_Cell(row, 14), VedOnVplRdVerifiedList[iComb]);
                    row++;
                    iComb++;
                }
            }
            table.AutoFormat(ROHTMLLib.ROHTMLTableFormats.ROHTML_TABLE_FORMAT_NICE_1 |
                             ROHTMLLib.ROHTMLTableFormats.ROHTML_TABLE_FORMAT_DATA_CENTERED); 
            return table;
        }


        /// <summary>
        /// Function used to put results in 'summary' 
        /// </summary>
        /// <param name="table"></param>
        /// <param name="rowIndex"></param>
        /// <param name="slvCombinationList"></param>
        /// <param name="rexUnits"></param>
        public void CreateNotesActionEnvelopes(IXHTMLTable table, int rowIndex, SLVCombinationsList slvCombinationList, REX.Common.REXUnits rexUnits)
        {
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddText(definition);

            ImagesFunction.AddImageVerified(table.get_Cell(rowIndex, 2), verified);

            table.get_Cell(rowIndex, 3).AddText(material.Name);
            table.get_Cell(rowIndex, 4).AddText(section.GetSectionName);
            // Each demand is shown at the index of its own maximum ratio, so the three values may
            // come from different combinations. The indexes count the selected combinations only.
            List<SLVCombination> selectedCombinations = slvCombinationList.FindAll(combination => combination.selected);
            table.get_Cell(rowIndex, 5).AddText(FormatFunctions.FormatValue(rexUnits, MedList[indexMaxMedRatio], Autodesk.REX.Framework.EUnitType.Forces_Moment, true));
            table.get_Cell(rowIndex, 6).AddText(selectedCombinations[indexMaxMedRatio].GetCombinationName);
            table.get_Cell(rowIndex, 7).AddText(FormatFunctions.FormatValue(rexUnits, NedList[indexMaxNedRatio], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
            table.get_Cell(rowIndex, 8).AddText(selectedCombinations[indexMaxNedRatio].GetCombinationName);
            table.get_Cell(rowIndex, 9).AddText(FormatFunctions.FormatValue(rexUnits, VedgList[indexMaxVedRatio], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
            table.get_Cell(rowIndex, 10).AddText(selectedCombinations[indexMaxVedRatio].GetCombinationName);
            table.get_Cell(rowIndex, 11).AddText(FormatFunctions.FormatValue(rexUnits, VedmList[indexMaxVedRatio], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
          }

        /// <summary>
        /// Function used to put results in 'summary' 
        /// </summary>
        /// <param name="table"></param>
        /// <param name="rowIndex"></param>
        /// <param name="slvCombinationList"></param>
        /// <param name="rexUnits"></param>
        public void CreateNotesVerificationsEnvelopes(IXHTMLTable table, int rowIndex, SLVCombinationsList slvCombinationList, REX.Common.REXUnits rexUnits)
        {
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddText(definition);
            ImagesFunction.AddImageVerified(table.get_Cell(rowIndex, 2), verified);
            // Each resistance is shown for the combination that governs its own ratio, matching
            // the ratio and combination name in the same row. The indexes count the selected
            // combinations only.
            List<SLVCombination> selectedCombinations = slvCombinationList.FindAll(combination => combination.selected);
            table.get_Cell(rowIndex, 3).AddText(FormatFunctions.FormatValue(rexUnits, MplrdList[indexMaxMedRatio], Autodesk.REX.Framework.EUnitType.Forces_Moment, true));
            table.get_Cell(rowIndex, 4).AddText(FormatFunctions.FormatValue(rexUnits, NplrdList[indexMaxNedRatio], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
            table.get_Cell(rowIndex, 5).AddText(FormatFunctions.FormatValue(rexUnits, VplrdList[indexMaxVedRatio], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
            table.get_Cell(rowIndex, 6).AddText(FormatFunctions.FormatValue(rexUnits, MedOnMplRdList[indexMaxMedRatio], Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            table.get_Cell(rowIndex, 7).AddText(selectedCombinations[indexMaxMedRatio].GetCombinationName);
            table.get_Cell(rowIndex, 8).AddText(FormatFunctions.FormatValue(rexUnits, NedOnNplRdList[indexMaxNedRatio], Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            table.get_Cell(rowIndex, 9).AddText(selectedCombinations[indexMaxNedRatio].GetCombinationName);
            table.get_Cell(rowIndex, 10).AddText(FormatFunctions.FormatValue(rexUnits, VedOnVplRdList[indexMaxVedRatio], Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            table.get_Cell(rowIndex, 11).AddText(selectedCombinations[indexMaxVedRatio].GetCombinationName);
        }

        /// <summary>
        /// Add table about omega ratio
        /// </summary>
        /// <param name="poem">IXHTMLElement</param>
        /// <param name="slvCombinationsList">slvCombinationsList</param>
        /// <param name="rexUnits">rexUnits</param>
        public IXHTMLTable CreateNotesOmega(ROHTMLLib.IXHTMLElement poem, SLVCombinationsList slvCombinationsList, REX.Common.REXUnits rexUnits)
        {
            poem.AddLineBreak();
            IXHTMLTable table = poem.AddTable();
            table.Columns = 8;
            table.AddRow();

            table.get_Cell(1, 1).AddText(Texts.Column_Combination);
            table.get_Cell(1, 2).AddText(Texts.Column_Symbol);
            table.get_Cell(1, 3).AddText(Texts.Column_Value);
            table.get_Cell(1, 4).AddText(Texts.Column_Unit);
            table.get_Cell(1, 5).AddText(Texts.Column_Symbol);
            table.get_Cell(1, 6).AddText(Texts.Column_Value);
            table.get_Cell(1, 7).AddText(Texts.Column_Unit);
            // The symbol font renders "W" as the Greek omega.
            table.get_Cell(1, 8).AddSymbol("W"); //add the symbol omega
            int iComb = 0;
            int row = 2;
            foreach (SLVCombination slvCombination in slvCombinationsList)
            {
                if (slvCombination.selected)
                {
                    table.AddRow();
                    table.get_Cell(row, 1).AddText(slvCombination.GetCombinationName);
                    table.get_Cell(row, 2).AddText("M"); table.get_Cell(row, 2).AddSubscript("pl,rd"); //MplRd
                    table.get_Cell(row, 3).AddText(FormatFunctions.FormatValue(rexUnits, MplrdList[iComb], Autodesk.REX.Framework.EUnitType.Forces_Moment, false));
                    table.get_Cell(row, 4).AddText(FormatFunctions.GetUnit(rexUnits, Autodesk.REX.Framework.EUnitType.Forces_Moment)); //Nm
                    table.get_Cell(row, 5).AddText("M"); table.get_Cell(row, 5).AddSubscript("ed"); //Med
                    table.get_Cell(row, 6).AddText(FormatFunctions.FormatValue(rexUnits, MedList[iComb], Autodesk.REX.Framework.EUnitType.Forces_Moment, false));
                    table.get_Cell(row, 7).AddText(FormatFunctions.GetUnit(rexUnits, Autodesk.REX.Framework.EUnitType.Forces_Moment));//Nm
                    // When Med was near zero the value printed here is double.MaxValue.
                    table.get_Cell(row, 8).AddText(FormatFunctions.FormatValue(rexUnits, OmegaList[iComb], Autodesk.REX.Framework.EUnitType.Other_Coefficient));
                    row++;
                    iComb++;
                }
            }

            table.AutoFormat(ROHTMLLib.ROHTMLTableFormats.ROHTML_TABLE_FORMAT_NICE_1 |
                             ROHTMLLib.ROHTMLTableFormats.ROHTML_TABLE_FORMAT_DATA_CENTERED); 

            return table;
        }
    }
}
