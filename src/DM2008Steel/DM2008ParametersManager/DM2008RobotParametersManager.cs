/*
 * Sorts steel elements into categories by their dm2008ElementType and keeps each element's design
 * parameters in the schema matched to its category. The public Get* methods filter a
 * SteelElementList into new lists through the private Is* predicates. ControlParameters runs four
 * Control* passes on every element. Each pass adds missing default parameters when the element
 * belongs to that pass's category and removes them when it does not. A value that already exists
 * is never overwritten, so edited values survive a rerun, and the tube check reads the bar's
 * section from the open Robot project.
 */
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008Schema;
using Autodesk.REX.Framework;
using System;
using RobotOM;
using System.Collections.Generic;
using DM2008Steel.Resources.Strings;

namespace DM2008Steel.DM2008ParametersManager{
    public class DM2008RobotParametersManager{
        /// <summary>
        /// Used only by IsATubeSection, which looks up a bar in the current Robot project by the
        /// element's number.
        /// </summary>
        private RobotApplication robotApp;
        /// <summary>
        /// Shared store of per-element parameters keyed by uniqueID; every Control* pass reads it
        /// with ElementHasParameterValue and changes it only through SetElementParameter or
        /// RemoveParameterFromBar.
        /// </summary>
        private DM2008RobotSchema schema;

        public DM2008RobotParametersManager(RobotApplication robotApp, DM2008RobotSchema schema){
            this.robotApp = robotApp;
            this.schema = schema;
        }

        /// <summary>
        /// Returns a new list, in input order, holding only MRF_COLUMN elements; an input with no
        /// matches yields an empty list, not null.
        /// </summary>
        public List<SteelElement> GetMRFColumns(SteelElementList steelElementList){
            List<SteelElement> mrfColumns = new List<SteelElement>();
            foreach (SteelElement steelElement in steelElementList){
                if (IsAnMRFColumns(steelElement)){
                    mrfColumns.Add(steelElement);
                }
            }
            return mrfColumns;
        }

        public List<SteelElement> GetRBSBeams(SteelElementList steelElementList){
            List<SteelElement> rbsBeams = new List<SteelElement>();
            foreach (SteelElement steelElement in steelElementList){
                if (IsAnRBSBeams(steelElement)){
                    rbsBeams.Add(steelElement);
                }
            }
            return rbsBeams;
        }

        /// <summary>
        /// Narrows GetConcentricBracings to tube sections, so each concentric bracing in the input
        /// costs one Robot bar and label lookup.
        /// </summary>
        public List<SteelElement> GetConcentricBracingsTube(SteelElementList steelElementList){
            List<SteelElement> cbwTubeElements = new List<SteelElement>();
            foreach (SteelElement steelElement in steelElementList){
                if (IsATubeConcentricBracings(steelElement)){
                    cbwTubeElements.Add(steelElement);
                }
            }
            return cbwTubeElements;
        }

        public List<SteelElement> GetConcentricBracings(SteelElementList steelElementList){
            List<SteelElement> concBracingsElements = new List<SteelElement>();
            foreach (SteelElement steelElement in steelElementList){
                if (IsAConcentricBracings(steelElement)){
                    concBracingsElements.Add(steelElement);
                }
            }
            return concBracingsElements;
        }

        /// <summary>
        /// Selects the BEAM_, BEAM_V_ and COLUMNS_ concentric bracing types, which do not overlap
        /// with the three diagonal, V and X types that GetConcentricBracings selects.
        /// </summary>
        public List<SteelElement> GetConcentricBracingsElements(SteelElementList steelElementList){
            List<SteelElement> concBracingsElements = new List<SteelElement>();
            foreach (SteelElement steelElement in steelElementList){
                if (IsAConcentricBracingsElement(steelElement)){
                    concBracingsElements.Add(steelElement);
                }
            }
            return concBracingsElements;
        }

        public List<SteelElement> GetEccentricBracingsElements(SteelElementList steelElementList){
            List<SteelElement> eccBracingsElements = new List<SteelElement>();
            foreach (SteelElement steelElement in steelElementList){
                if (IsAnEccentricBracingElement(steelElement)){
                    eccBracingsElements.Add(steelElement);
                }
            }
            return eccBracingsElements;
        }

        /// <summary>
        /// Returns only the horizontal and vertical link types, which do not overlap with the beam,
        /// column and diagonal types of GetEccentricBracingsElements.
        /// </summary>
        public List<SteelElement> GetCEccentricBracingsLinks(SteelElementList steelElementList){
            List<SteelElement> eccBracingsLinks = new List<SteelElement>();
            foreach (SteelElement steelElement in steelElementList){
                if (IsAnEccentricBracingLink(steelElement)){
                    eccBracingsLinks.Add(steelElement);
                }
            }
            return eccBracingsLinks;
        }

        private bool IsATubeSection(int barNumber){
            // The shape comes from the bar's section label data, so the answer follows the section
            // assigned in Robot and not any value stored on the SteelElement.
            IRobotBarSectionShapeType shapeType = robotApp.Project.Structure.Bars.Get(barNumber).GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Data.ShapeType;
            bool ATube = false; 
            // Any of these five shape types counts as a tube; every other shape returns false.
            if (shapeType == IRobotBarSectionShapeType.IRBSST_C_Tube || 
                shapeType == IRobotBarSectionShapeType.IRBSST_CF_Tube ||
                shapeType == IRobotBarSectionShapeType.IRBSST_CS_Fabricated ||
                shapeType == IRobotBarSectionShapeType.IRBSST_RS_Fabricated ||
                shapeType == IRobotBarSectionShapeType.IRBSST_RT_Tube){
                ATube = true;
            }
            return ATube;
        }

        private bool IsATubeConcentricBracings(SteelElement steelElement){
            // The && short-circuits, so elements that are not concentric bracings never reach the
            // Robot lookup in IsATubeSection.
            if (IsAConcentricBracings(steelElement) && IsATubeSection(steelElement.elementNumber)){
                return true;
            }
            return false;
        }

        private bool IsAConcentricBracings(SteelElement steelElement){
            if (steelElement.dm2008ElementType == DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS ||
                steelElement.dm2008ElementType == DM2008SteelElementType.V_CONCENTRIC_BRACINGS ||
                steelElement.dm2008ElementType == DM2008SteelElementType.X_CONCENTRIC_BRACINGS) {
                return true;
            }
            return false;
        }

        private bool IsAnEccentricBracingElement(SteelElement steelElement){
            if (steelElement.dm2008ElementType == DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS ||
                steelElement.dm2008ElementType == DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS ||
                steelElement.dm2008ElementType == DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS) {
                return true;
            }
            return false;
        }

        private bool IsAConcentricBracingsElement(SteelElement steelElement){
            if (steelElement.dm2008ElementType == DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS ||
                steelElement.dm2008ElementType == DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS ||
                steelElement.dm2008ElementType == DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS ) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A single element type matches; MRF_RBS_BEAM is handled separately by IsAnRBSBeams.
        /// </summary>
        private bool IsAnMRFColumns(SteelElement steelElement){
            if (steelElement.dm2008ElementType == DM2008SteelElementType.MRF_COLUMN) {
                return true;
            }
            return false;
        }

        private bool IsAnRBSBeams(SteelElement steelElement){
            if (steelElement.dm2008ElementType == DM2008SteelElementType.MRF_RBS_BEAM) {
                return true;
            }
            return false;
        }

        private bool IsAnEccentricBracingLink(SteelElement steelElement){
            if (steelElement.dm2008ElementType == DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS ||
                steelElement.dm2008ElementType == DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps RigidTube only on tube concentric bracings; for example, an element retyped from
        /// X_CONCENTRIC_BRACINGS to MRF_COLUMN loses its RigidTube value on the next
        /// ControlParameters run.
        /// </summary>
        private void ControlRigidTubeParameter(SteelElement steelElement){
            string rigidTubeParameter = "RigidTube";
            if (IsATubeConcentricBracings(steelElement)){
                if (!schema.ElementHasParameterValue(steelElement.uniqueID, rigidTubeParameter)){
                    // false.ToString() stores "False", the same casing as the "True" literals
                    // written elsewhere in this class.
                    schema.SetElementParameter(steelElement.uniqueID, rigidTubeParameter, false.ToString());
                }
            } 
            else {
                if (schema.ElementHasParameterValue(steelElement.uniqueID, rigidTubeParameter)){
                    schema.RemoveParameterFromBar(rigidTubeParameter, steelElement.uniqueID);
                }
            }
        }

        /// <summary>
        /// Manages BetaY, BetaZ, Landa and OmegaConcActive for the three concentric bracing member
        /// types. Each parameter is added or removed on its own, so a partly filled element is
        /// completed without touching the values it already has.
        /// </summary>
        private void ControlConcentricBracingBuckling(SteelElement steelElement){
            string betaYParameter = "BetaY";
            string betaZParameter = "BetaZ";
            string landaParameter = "Landa";
            string omegaConcActiveParameter = "OmegaConcActive";
            if (IsAConcentricBracings(steelElement)){
                if (!schema.ElementHasParameterValue(steelElement.uniqueID, betaYParameter)){
                    // 1.0.ToString() produces "1", not "1.0", so this default is stored as the
                    // same text as the 1.ToString() defaults in the buckling pass.
                    schema.SetElementParameter(steelElement.uniqueID, betaYParameter, 1.0.ToString());
                }
                if (!schema.ElementHasParameterValue(steelElement.uniqueID, betaZParameter)){
                    schema.SetElementParameter(steelElement.uniqueID, betaZParameter, 1.0.ToString());
                }
                if (!schema.ElementHasParameterValue(steelElement.uniqueID, landaParameter)){
                    // true.ToString() produces "True", the same text as the literal used for
                    // OmegaConcActive below.
                    schema.SetElementParameter(steelElement.uniqueID, landaParameter, true.ToString());
                }
                if (!schema.ElementHasParameterValue(steelElement.uniqueID, omegaConcActiveParameter)){
                    schema.SetElementParameter(steelElement.uniqueID, omegaConcActiveParameter, "True");
                }
            }
            else {
                // Removal is guarded by a presence check, so elements that never had these
                // parameters cause no schema writes.
                if (schema.ElementHasParameterValue(steelElement.uniqueID, betaYParameter)){
                    schema.RemoveParameterFromBar(betaYParameter, steelElement.uniqueID);
                }
                if (schema.ElementHasParameterValue(steelElement.uniqueID, betaZParameter)){
                    schema.RemoveParameterFromBar(betaZParameter, steelElement.uniqueID);
                }
                if (schema.ElementHasParameterValue(steelElement.uniqueID, landaParameter)){
                    schema.RemoveParameterFromBar(landaParameter, steelElement.uniqueID);
                }
                if (schema.ElementHasParameterValue(steelElement.uniqueID, omegaConcActiveParameter)){
                    schema.RemoveParameterFromBar(omegaConcActiveParameter, steelElement.uniqueID);
                }
            }
        }

        /// <summary>
        /// Uses BucklingBetaY and BucklingBetaZ, names distinct from BetaY and BetaZ in the
        /// concentric bracing pass. Because an element has one type and the two type groups are
        /// disjoint, it carries at most one of the two sets.
        /// </summary>
        private void ControlConcEccBracingElementMRFColumnsBuckling(SteelElement steelElement) {
            string betaYParameter = "BucklingBetaY";
            string betaZParameter = "BucklingBetaZ";
            string bucklingYDiagramParameter = "BucklingYDiagram";
            string bucklingZDiagramParameter = "BucklingZDiagram";
            string bucklingTypeParameter = "BucklingType";
            // Covers three disjoint groups of types: concentric bracing beams and columns,
            // eccentric bracing members, and MRF columns.
            if (IsAConcentricBracingsElement(steelElement) || IsAnEccentricBracingElement(steelElement) || IsAnMRFColumns(steelElement)){
                if (!schema.ElementHasParameterValue(steelElement.uniqueID, betaYParameter)){
                    schema.SetElementParameter(steelElement.uniqueID, betaYParameter, 1.0.ToString());
                }
                if (!schema.ElementHasParameterValue(steelElement.uniqueID, betaZParameter)){
                    schema.SetElementParameter(steelElement.uniqueID, betaZParameter, 1.0.ToString());
                }
                if (!schema.ElementHasParameterValue(steelElement.uniqueID, bucklingYDiagramParameter)){
                    // Both buckling diagram defaults are "1" and BucklingType defaults to "0"; the
                    // same existing-value rule applies, so these act as first-time defaults only.
                    schema.SetElementParameter(steelElement.uniqueID, bucklingYDiagramParameter, 1.ToString());
                }
                if (!schema.ElementHasParameterValue(steelElement.uniqueID, bucklingZDiagramParameter)){
                    schema.SetElementParameter(steelElement.uniqueID, bucklingZDiagramParameter, 1.ToString());
                }
                if (!schema.ElementHasParameterValue(steelElement.uniqueID, bucklingTypeParameter)){
                    schema.SetElementParameter(steelElement.uniqueID, bucklingTypeParameter, 0.ToString());
                }
            }
            else {
                if (schema.ElementHasParameterValue(steelElement.uniqueID, betaYParameter)){
                    schema.RemoveParameterFromBar(betaYParameter, steelElement.uniqueID);
                }
                if (schema.ElementHasParameterValue(steelElement.uniqueID, betaZParameter)){
                    schema.RemoveParameterFromBar(betaZParameter, steelElement.uniqueID);
                }
                if (schema.ElementHasParameterValue(steelElement.uniqueID, bucklingYDiagramParameter)){
                    schema.RemoveParameterFromBar(bucklingYDiagramParameter, steelElement.uniqueID);
                }
                if (schema.ElementHasParameterValue(steelElement.uniqueID, bucklingZDiagramParameter)){
                    schema.RemoveParameterFromBar(bucklingZDiagramParameter, steelElement.uniqueID);
                }
                if (schema.ElementHasParameterValue(steelElement.uniqueID, bucklingTypeParameter)){
                    schema.RemoveParameterFromBar(bucklingTypeParameter, steelElement.uniqueID);
                }
            }
        }

        /// <summary>
        /// OmegaEccActive is given only to eccentric bracing links, default "True"; it is stripped
        /// from every other element, including eccentric bracing beams, columns and diagonals.
        /// </summary>
        private void ControlEccentricBracingLinks(SteelElement steelElement){
            string omegaParameter = "OmegaEccActive";
            if (IsAnEccentricBracingLink(steelElement)){
                if (!schema.ElementHasParameterValue(steelElement.uniqueID, omegaParameter)){
                    schema.SetElementParameter(steelElement.uniqueID, omegaParameter, "True");
                }
            } 
            else {
                if (schema.ElementHasParameterValue(steelElement.uniqueID, omegaParameter)){
                    schema.RemoveParameterFromBar(omegaParameter, steelElement.uniqueID);
                }
            }
        }

        /// <summary>
        /// Runs every element through the four passes in sequence. Each pass touches its own
        /// parameter names, so their order does not change the result. The progress header, step
        /// count and start position are set before the loop so the bar starts at zero.
        /// </summary>
        public void ControlParameters(SteelElementList steelElementList, IREXProgress Progress){
            Progress.Header = Texts.REX_Progress_Title_Checking_Bars;
            Progress.Steps = steelElementList.Count;
            Progress.Position = 0;
            int count = 0;
            foreach (SteelElement steelElement in steelElementList){
                ControlRigidTubeParameter(steelElement);
                ControlConcentricBracingBuckling(steelElement);
                ControlConcEccBracingElementMRFColumnsBuckling(steelElement);
                ControlEccentricBracingLinks(steelElement);
                // Progress moves only every 300 elements. With 750 elements, Position is set to 0,
                // 300 and 600, and the bar never reaches 750 before Hide is called.
                if (count % 300 == 0){
                    Progress.Position = count;
                }
                // count is incremented after the check, so the first element always triggers the
                // update at position 0.
                count++;
            }
            Progress.Hide();
        }
    }
}
