/*
 * Wraps one Robot bar of an eccentric bracing frame (beam, column or diagonal) and adds checks,
 * geometry and report output on top of the inherited bar instability logic. End nodes are read
 * from the Robot model through the bar number each time a node property is used, and nodeTolerance
 * is passed into every Node built this way. CheckElement must run before the results row and the
 * notes are produced, since those read the verified flag and the maximum ratios from the
 * resistance check. Warnings go to the shared message manager, and any message stored for this bar
 * makes the element not verified.
 */
using Autodesk.REX.Framework;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008GlobalCostants;
using ROHTMLLib;
using RobotOM;
using System;
using System.Collections.Generic;
using System.Linq;
using DM2008Steel.DM2008Section;
using REX.Common;
using DM2008Steel.Resources.Other;

namespace DM2008Steel.DM2008EccentricBracingsFrames
{
    public class DM2008BracingElement : GenericBarInstability
    {
        #region FIELDS

        /// <summary>
        /// Starts false in the constructor and changes only through the ToBeChecked setter; the
        /// collection checks and reports only elements whose flag is true.
        /// </summary>
        private bool toBeChecked;
        /// <summary>
        /// Taken from the combination list at construction and passed to the material notes in
        /// CreateNotes.
        /// </summary>
        private bool containExceptionalCombination;
        private EccentricBracingElementType bracingElementType;
        /// <summary>
        /// Tolerance given to each Node built by the end-node properties; CheckElement replaces it
        /// with its own argument.
        /// </summary>
        private double nodeTolerance;

        #endregion FIELDS

        #region PROPERTIES

        public EccentricBracingElementType GetBracingElementType
        { get { return bracingElementType; } }

        public bool ToBeChecked
        {
            get { return toBeChecked; }
            set { toBeChecked = value; }
        }

        /// <summary>
        /// Each access asks Robot for the bar and its start node again, so repeated reads mean
        /// repeated model queries and reflect the current model.
        /// </summary>
        public Node GetElementFirstNode
        {
            get
            {
                RobotBar RobotBar = (RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
                RobotNode RobotNode = (RobotNode)robotApp.Project.Structure.Nodes.Get(RobotBar.StartNode);
                return new Node(RobotNode.Number, RobotNode.X, RobotNode.Y, RobotNode.Z, nodeTolerance);
            }
        }

        public int GetElementFirstNodeNumber
        {
            get
            {
                RobotBar RobotBar = (RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
                return RobotBar.StartNode;
            }
        }

        public Node GetElementSecondNode
        {
            get
            {
                RobotBar RobotBar = (RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
                RobotNode RobotNode = (RobotNode)robotApp.Project.Structure.Nodes.Get(RobotBar.EndNode);
                return new Node(RobotNode.Number, RobotNode.X, RobotNode.Y, RobotNode.Z, nodeTolerance);
            }
        }

        public int GetElementSecondNodeNumber
        {
            get
            {
                RobotBar RobotBar = (RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
                return RobotBar.EndNode;
            }
        }

        #endregion PROPERTIES

        #region CONSTRUCTOR

        /// <summary>
        /// The base receives the steel element type converted from the bracing role, while the role
        /// itself is kept here for the selection grid.
        /// </summary>
        public DM2008BracingElement(RobotApplication robotApp, int barNumber, double nodeTolerance, SLVCombinationsList slvCombinationList, EccentricBracingElementType bracingElementType, DM2008RobotSchema schema, BarMessageManager messageManager) :
            base(robotApp, barNumber, slvCombinationList, EccentricBracingsFunctions.BracingTypeToSteelElementType(bracingElementType), schema, messageManager)
        {
            this.robotApp = robotApp;
            this.bracingElementType = bracingElementType;
            containExceptionalCombination = slvCombinationList.ContainsExceptionalCombinations;
            this.nodeTolerance = nodeTolerance;
            this.toBeChecked = false;
        }

        #endregion CONSTRUCTOR

        #region PUBLIC METHODS



        /// Metodo usato per tutti gli elementi 
        public void CheckElement(DuctilityClass ductilityClass, SLVCombinationsList slvCombinationList, List<double> omegaMinList, int numOfPtsDivision, double nodeTolerance)
        {
            // Section properties are computed first because the class check below reads
            // section.GetSectionClass.
            CalculateSectionProperties(slvCombinationList);

            // Node objects built by the properties from now on use this tolerance instead of the
            // one given at construction.
            this.nodeTolerance = nodeTolerance;

            bool controlSectionClassVerified;
            bool controlFlexoBucklingVerified;

            RobotBar robotBar = (RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);

            int elementClass = section.GetSectionClass.Class;

            // Under CDB ductility, class 1 and class 2 sections pass; under any other ductility
            // type only class 1 passes. A class 2 section outside CDB therefore gets
            // BAR_SECTION_INCORRECT_CLASS and fails.
            if (ductilityClass.ductilityType == DM2008DuctilityType.CDB)
            {
                if (elementClass == 1 || elementClass == 2)
                {
                    controlSectionClassVerified = true;
                }

                else
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
                    controlSectionClassVerified = false;
                }
            }

            else
            {
                if (elementClass == 1)
                {
                    controlSectionClassVerified = true;
                }

                else
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
                    controlSectionClassVerified = false;
                }
            }

            // Resistance is checked even when the class check has already failed.
            if (!CheckResistance(slvCombinationList, omegaMinList, numOfPtsDivision, true, false))
            {
                controlFlexoBucklingVerified = false;
            }
            else
            {
                controlFlexoBucklingVerified = true;
            }

            verified = controlSectionClassVerified & controlFlexoBucklingVerified;


            // Any message stored for this bar, including the class warning above or warnings added
            // in earlier stages, forces the result to not verified.
            if (messageManager.MessageForSingleBar(barNumber) != "")
            {
                verified = false;
            }
        }

        /// <summary>
        /// Returns the vector from the deformed first node to the deformed second node, with each
        /// displacement scaled per axis by qx, qy and qz. For nodes at (0,0,0) and (0,0,3), x
        /// displacements 0.01 and 0.02 and qx = 4, x is 0.08 - 0.04 = 0.04, giving (0.04, 0, 3).
        /// </summary>
        public double[] GetDeformedDirection(SLVCombination slvCombination, double qx, double qy, double qz)
        {
            double[] initialDirection = GetUndeformedDirection();
            //Calcolare le coordinate deformata dei nodi con il fattore di struttura

            double[] firstNodeDisplacement = GetNodeDisplacement(slvCombination, GetElementFirstNodeNumber, qx, qy, qz);

            double[] secondNodeDisplacement = GetNodeDisplacement(slvCombination, GetElementSecondNodeNumber, qx, qy, qz);

            // Each GetElement...Node access queries Robot again, so these three lines read the two
            // end nodes six times in total.
            double x = GetElementSecondNode.GetX + secondNodeDisplacement[0] - (GetElementFirstNode.GetX + firstNodeDisplacement[0]);
            double y = GetElementSecondNode.GetY + secondNodeDisplacement[1] - (GetElementFirstNode.GetY + firstNodeDisplacement[1]);
            double z = GetElementSecondNode.GetZ + secondNodeDisplacement[2] - (GetElementFirstNode.GetZ + firstNodeDisplacement[2]);


            return new double[] { x, y, z };
        }

        /// <summary>
        /// Vector from the start node to the end node in model coordinates, with no displacement
        /// applied.
        /// </summary>
        public double[] GetUndeformedDirection()
        {
            double x = GetElementSecondNode.GetX - GetElementFirstNode.GetX;
            double y = GetElementSecondNode.GetY - GetElementFirstNode.GetY;
            double z = GetElementSecondNode.GetZ - GetElementFirstNode.GetZ;


            return new double[] { x, y, z };
        }

        /// <summary>
        /// Il metodo restituisce gli spostamenti nodali assegnati alla combinazione in input e moltiplicati per il fattore di struttura inputato
        /// </summary>
        private double[] GetNodeDisplacement(SLVCombination slvCombination, int nodeNumber, double qx, double qy, double qz)
        {
            // The components of the array returned by the combination are multiplied in place and
            // that same array is returned; indices 0, 1 and 2 are taken as x, y and z.
            double[] nodeCoordinates = slvCombination.GetNodeDisplacement(nodeNumber);
            nodeCoordinates[0] *= qx;
            nodeCoordinates[1] *= qy;
            nodeCoordinates[2] *= qz;

            return nodeCoordinates;
        }

        /// <summary>
        /// Builds one selection grid row: a leading false, the definition, the GUI name of the
        /// steel element type, section name, material name and the material overstrength formatted
        /// as a coefficient.
        /// </summary>
        public object[] ToDataGridViewElementSelection(REXUnits rexUnits)
        {
            return new object[] { false, definition, ElementTypeFunctions.DM2008ElementTypeToGUIString(EccentricBracingsFunctions.BracingTypeToSteelElementType(this.bracingElementType)), section.GetSectionName, material.Name,

                FormatFunctions.FormatValue(rexUnits, material.MaterialOverStrength, Autodesk.REX.Framework.EUnitType.Other_Coefficient, false)};
        }

        /// <summary>
        /// GetMaxRatio supplies a compression group (axial force, equivalent moments MeqY and MeqZ,
        /// combination name, ratio) and a tension group that uses the design moments MedY and MedZ;
        /// the status image comes from the verified flag set by CheckElement.
        /// </summary>
        public object[] ToDataGridViewResults(REXUnits rexUnits)
        {
            BendingTorsionBucklingResults results = GetMaxRatio();

            return new object[] { definition, verified ? Images.Verified : Images.NotVerified, section.GetSectionName, material.Name,

                FormatFunctions.FormatValue(rexUnits, results.NedCompression, EUnitType.Forces_Force, true), FormatFunctions.FormatValue(rexUnits, results.MeqY, EUnitType.Forces_Moment, true), FormatFunctions.FormatValue(rexUnits, results.MeqZ, EUnitType.Forces_Moment, true), results.combinationNameCompression, FormatFunctions.FormatValue(rexUnits, results.RatioCompression, EUnitType.Other_Coefficient, true),

                FormatFunctions.FormatValue(rexUnits, results.NedTension, EUnitType.Forces_Force, true), FormatFunctions.FormatValue(rexUnits, results.MedY, EUnitType.Forces_Moment, true), FormatFunctions.FormatValue(rexUnits, results.MedZ, EUnitType.Forces_Moment, true), results.combinationNameTension, FormatFunctions.FormatValue(rexUnits, results.RatioTension, EUnitType.Other_Coefficient, true)};
        }


        /// <summary>
        /// Appends a blockquote for this bar: a boxed header table with the title plus bar number
        /// on the left and, on the right, the OK or error image above the larger of the compression
        /// and tension ratios. The sections then follow in a fixed order: warnings, section,
        /// material, section class, slenderness, compression results and tension results.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc, REXUnits rexUnits)
        {
            // Headers in these notes are not numbered.
            Doc.NumberedHeaders = false;
            IXHTMLElement h1 = Doc.Body.AddBlockquote("");

            string notesTitle = Resources.Strings.Texts.NOTE_title_Eccentric_Bracing_Element;
            notesTitle += barNumber.ToString();

            XHTMLTable ContainerTable = h1.AddTable();
            ContainerTable.Columns = 2;
            ContainerTable.AddRow();
            ContainerTable.Cell[1, 1].AddHeader(1, notesTitle);

            IXHTMLTable Table2 = ContainerTable.Cell[1, 2].AddTable();
            Table2.Columns = 1;
            Table2.AddRow();

            if (verified == true)
            {
                Table2.Cell[1, 1].AddImageStd(ROHTMLStdImages.ROHTML_STD_IMAGE_OK).AddAttribute("align", "right");
            }

            else
            {
                Table2.Cell[1, 1].AddImageStd(ROHTMLStdImages.ROHTML_STD_IMAGE_ERROR).AddAttribute("align", "right");
            }
            Table2.AddRow();

            DM2008GenericBar.BendingTorsionBucklingResults results = GetMaxRatio();
            // With ratios of 0.82 in compression and 0.47 in tension, 0.82 is printed as the
            // single ratio.
            double maxRatio = Math.Max(results.RatioCompression, results.RatioTension);

            Table2.Cell[2, 1].AddText(Resources.Strings.Texts.Ratio + FormatFunctions.FormatValue(rexUnits, maxRatio, EUnitType.Other_Coefficient, false));
            ContainerTable.AutoFormat(ROHTMLTableFormats.ROHTML_TABLE_AUTOFORMAT_BOX);

            h1.AddLineBreak();


            string warnings = messageManager.MessageForSingleBar(barNumber);
            // The warnings block is written only when the message manager holds text for this bar.
            if (warnings != "")
            {
                h1.AddLine(Resources.Strings.Texts.Title_warnings + "\n");
                h1.AddLine(warnings);
                h1.AddLineBreak();
            }

            h1.AddLine(Resources.Strings.Texts.Title_Section_table + section.GetSectionName + "\n");
            section.CreateNotes(h1, rexUnits);
            h1.AddLineBreak();

            h1.AddLine(Resources.Strings.Texts.Title_material + "\n");
            // The material notes receive the exceptional combination flag captured at
            // construction.
            material.CreateNotes(h1, containExceptionalCombination, rexUnits);
            h1.AddLineBreak();

            h1.AddLine(Resources.Strings.Texts.Title_section_class + "\n");
            section.GetSectionClass.CreateNotes(h1, rexUnits);
            h1.AddLineBreak();

            h1.AddLine(Resources.Strings.Texts.Title_slenderness);
            CreateNotesSlenderness(h1, rexUnits);
            h1.AddLineBreak();

            CreateNotesCompressionResults(h1, rexUnits);
            h1.AddLineBreak();

            CreateNotesTensionResults(h1, rexUnits);
            h1.AddLineBreak();
        }

        #endregion PUBLIC METHODS
    }
}
