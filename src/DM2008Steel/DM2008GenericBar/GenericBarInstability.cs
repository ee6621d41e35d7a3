/*
 * Checks one steel bar, for each selected SLV combination, against flexural buckling combined with
 * biaxial bending. When that combination has no compression, the bar is checked instead against
 * tension combined with biaxial bending. The results are then rendered as HTML report tables. The
 * constructor reads the bar length and creates the result lists. CheckResistance reloads buckling
 * factors from the schema, computes Euler loads, slenderness and reduction factors, and then runs
 * the buckling check on each selected combination, followed by the tension check where applicable.
 * Both checks append rows to shared parallel lists, and shear ratios feed the yield-strength
 * reduction and the maximum-shear tracking. GetMaxRatio, GetMaxRationShearForMRFColumns and the
 * CreateNotes methods only read those lists, so they reflect the last CheckResistance run.
 */
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008SLVCombinations;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.Resources.Strings;
using ROHTMLLib;
using RobotOM;
using System;
using System.Collections.Generic;

namespace DM2008Steel.DM2008GenericBar
{
    /// <summary>
    /// Builds on GenericBar, using the inherited robotApp, section, material, uniqueId, barNumber
    /// and messageManager members, which this class reads but does not declare.
    /// </summary>
    public class GenericBarInstability : DM2008Steel.DM2008GenericBar.GenericBar
    {
        /// <summary>
        /// Per-element parameter store. Buckling factors, moment diagram types and the buckling
        /// type are read from it, and default buckling factors are written back into it when
        /// missing.
        /// </summary>
        protected DM2008Steel.DM2008Schema.DM2008RobotSchema schema;

        /// <summary>
        /// Read once from the Robot bar in the constructor, then multiplied by factorLoy and
        /// factorLoz to get the buckling lengths.
        /// </summary>
        protected double barLenght;
        /// <summary>
        /// Moment diagram selector per axis for GetMeq. A value of 1 uses the mean-value method
        /// over all sampled points, and any other value uses the two end moments. Both default to 1
        /// when the schema has no entry.
        /// </summary>
        protected int bendingDiagramY;
        protected int bendingDiagramZ;

        /// <summary>
        /// The list passed to the last CheckResistance call. Only combinations flagged as selected
        /// are checked.
        /// </summary>
        protected List<DM2008Steel.DM2008SLVCombinations.SLV.SLVCombination> slvCombinations;

        /// <summary>
        /// Indexed by the position of a combination among the selected ones only, so it needs at
        /// least one entry per selected combination.
        /// </summary>
        protected List<double> omegaFactors;

        #region Instability parameters

        // Euler load
        protected double Ncry;
        /// <summary>
        /// Euler critical loads pi^2 * E * I / L0^2 about each axis, set by CalculateSlenderness
        /// and used both for slenderness and for the delta amplification in the biaxial check.
        /// </summary>
        protected double Ncrz;

        // buckling length
        protected double Loy;
        protected double Loz;
        /// <summary>
        /// Buckling length multipliers (beta). They default to 1.0, which is then stored in the
        /// schema so that later runs read it back.
        /// </summary>
        protected double factorLoy;
        protected double factorLoz;

        // slenderness
        protected double landaY;
        /// <summary>
        /// Non-dimensional slenderness sqrt(A * fy / Ncr) for each axis.
        /// </summary>
        protected double landaZ;

        /// <summary>
        /// Supplies the imperfection factor Alfa for each axis from the section and material.
        /// </summary>
        protected DM2008Steel.DM2008GenericBar.InstabilityCurve instabilityCurveY;
        protected DM2008Steel.DM2008GenericBar.InstabilityCurve instabilityCurveZ;

        /// <summary>
        /// Intermediate Phi value of the buckling curve, needed to compute chi.
        /// </summary>
        protected double fiY;
        protected double fiZ;

        /// <summary>
        /// Buckling reduction factors, capped at 1.0.
        /// </summary>
        protected double chiY;
        protected double chiZ;
        /// <summary>
        /// The smaller of chiY and chiZ, used in the axial term of the biaxial interaction.
        /// </summary>
        protected double chiMin;

        #endregion

        #region Instability and bending results

        // Axial
        protected List<double> NbrdYList;
        /// <summary>
        /// One entry per combination whose compression exceeded the tolerance, so these share their
        /// index with NedCompressionList, MedYeqList, MedZeqList and combinationDefinitionBuckling.
        /// </summary>
        protected List<double> NbrdZList;
        protected List<double> NbrdList;
        protected List<double> NedOnNbrdList;

        /// <summary>
        /// Combination names for the compression rows, in the same order as the buckling result
        /// lists.
        /// </summary>
        protected List<string> combinationDefinitionBuckling;
        /// <summary>
        /// Omega used for each compression row, shown in the report.
        /// </summary>
        protected List<double> omegaForBuckling;

        // Bending
        protected List<double> omegaForTension;

        /// <summary>
        /// Tension rows are appended only by CheckResistanceTension when tension exceeds the
        /// tolerance. They share their index with combinationDefinitionResistance and
        /// omegaForTension.
        /// </summary>
        protected List<double> NedTensionList; 
        protected List<double> MedYList; 
        protected List<double> MedZList; 
        /// <summary>
        /// Interaction ratio per tension row. It stays 0.0 for rows where n exceeds 1.
        /// </summary>
        protected List<double> NedMedOnResistanceRatioList;
        protected List<bool> bendingVerified;

        protected List<string> combinationDefinitionResistance;

        #endregion

        #region Shear check

        /// <summary>
        /// Both checks append to VedYList, VedZList and MaxVedOnResistanceRatioList. The
        /// per-direction ratio lists are appended only by the buckling check, once per selected
        /// combination.
        /// </summary>
        protected List<double> VedYList;
        protected List<double> VedZList;
        protected List<double> VedyOnResistanceRatioList;
        protected List<double> VedzOnResistanceRatioList;
        protected List<double> MaxVedOnResistanceRatioList;
        /// <summary>
        /// Position, among selected combinations, of the largest Y and Z shear ratios found by
        /// CheckResistance.
        /// </summary>
        protected int MaxShearYRatioIndex;
        protected int MaxShearZRatioIndex;
        /// <summary>
        /// Holds the flag passed to the most recent check. It decides whether the compression table
        /// gets the extra shear-ratio column.
        /// </summary>
        protected bool reductionForShearActive;
        /// <summary>
        /// Combination names matching MaxShearYRatioIndex and MaxShearZRatioIndex.
        /// </summary>
        protected string MaxShearYRatioCombName;
        protected string MaxShearZRatioCombName;

        #endregion

        #region Results

        // Axial and bending (biaxial) instability results table
        protected List<double> NedCompressionList;
        /// <summary>
        /// Equivalent moments from GetMeq for each compression row.
        /// </summary>
        protected List<double> MedYeqList;
        protected List<double> MedZeqList;
        /// <summary>
        /// Buckling interaction ratio per compression row. A value of 1.0 or less passes.
        /// </summary>
        protected List<double> NedMedOnBucklingResistanceRatioList;
        protected List<bool> bendingBucklingVerified;

        #endregion

        /// <summary>
        /// Stores the schema first, then reads the bar length and creates empty result lists.
        /// Report methods called before any check therefore see empty lists.
        /// </summary>
        public GenericBarInstability(RobotOM.RobotApplication robotApp, 
                                     int barNumber, 
                                     DM2008Steel.DM2008SLVCombinations.SLV.SLVCombinationsList slvCombimationList, 
                                     DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType elementType, 
                                     DM2008Steel.DM2008Schema.DM2008RobotSchema schema,
                                     DM2008Steel.DM2008BarMessageManager.BarMessageManager messageManager) :
            base(robotApp, barNumber, slvCombimationList, elementType, messageManager) 
        {
            this.schema = schema;
            this.InitializeBarProperties(barNumber, slvCombimationList);
            this.InitializeList();
        }

        private void InitializeBarProperties(int barNumber, DM2008Steel.DM2008SLVCombinations.SLV.SLVCombinationsList slvCombinations)
        {
            // The bar number must resolve to an IRobotBar. Otherwise the as-cast gives null and
            // reading Length throws.
            IRobotBar bar = this.robotApp.Project.Structure.Bars.Get(barNumber) as IRobotBar;
            this.barLenght = bar.Length;
        }

        /// <summary>
        /// Replaces every result list with a new empty one. Called from the constructor and at the
        /// start of each CheckResistance, so results never mix two runs.
        /// </summary>
        private void InitializeList()
        {
            this.NbrdYList = new List<double>();
            this.NbrdZList = new List<double>();
            this.NbrdList = new List<double>();
            this.NedOnNbrdList = new List<double>();
            this.NedMedOnResistanceRatioList = new List<double>();
            this.bendingVerified = new List<bool>();
            this.NedCompressionList = new List<double>();
            this.MedYeqList = new List<double>();
            this.MedZeqList = new List<double>();
            this.NedMedOnBucklingResistanceRatioList = new List<double>();

            this.NedTensionList = new List<double>();
            this.MedYList = new List<double>();
            this.MedZList = new List<double>();

            this.bendingBucklingVerified = new List<bool>();
            this.combinationDefinitionBuckling = new List<string>();
            this.combinationDefinitionResistance = new List<string>();
            this.omegaForBuckling = new List<double>();
            this.omegaForTension = new List<double>();

            this.VedYList = new List<double>();
            this.VedZList = new List<double>();
            this.VedyOnResistanceRatioList = new List<double>();
            this.VedzOnResistanceRatioList = new List<double>();
            this.MaxVedOnResistanceRatioList = new List<double>();
        }

        /// <summary>
        /// When the schema has no entry for an axis, the diagram type falls back to 1. A stored
        /// value that is not an integer makes Int32.Parse throw.
        /// </summary>
        private void InitializeBendingTorsionBucklingParameters()
        {
            string value = "";

            if (this.schema.GetElementParameterValue(this.uniqueId, "BucklingYDiagram", ref value))
            {
                this.bendingDiagramY = Int32.Parse(value);
            }
            else
            {
                this.bendingDiagramY = 1;
            }

            if (this.schema.GetElementParameterValue(this.uniqueId, "BucklingZDiagram", ref value))
            {
                this.bendingDiagramZ = Int32.Parse(value);
            }
            else
            {
                this.bendingDiagramZ = 1;
            }
        }

        /// <summary>
        /// Reads beta for each axis. When an entry is absent, the default 1.0 is both used and
        /// saved into the schema.
        /// </summary>
        private void InitializeAxialBucklingParameters()
        {
            string value = "";

            if (this.schema.ElementHasParameterValue(this.uniqueId, "BucklingBetaY"))
            {
                // The return value is ignored because presence was checked just before.
                this.schema.GetElementParameterValue(uniqueId, "BucklingBetaY", ref value);
                this.factorLoy = Double.Parse(value);
            }
            else
            {
                this.schema.SetElementParameter(uniqueId, "BucklingBetaY", 1.0.ToString());
                this.factorLoy = 1.0;
            }

            // Clears the string so the Z read starts from an empty value rather than the Y text.
            value = "";

            if (this.schema.ElementHasParameterValue(this.uniqueId, "BucklingBetaZ"))
            {
                this.schema.GetElementParameterValue(uniqueId, "BucklingBetaZ", ref value);
                this.factorLoz = Double.Parse(value);
            }
            else
            {
                this.schema.SetElementParameter(uniqueId, "BucklingBetaZ", 1.0.ToString());
                this.factorLoz = 1.0;
            }
        }

        /// <summary>
        /// Returns the largest per-direction shear ratio divided by 0.5, so 1.0 means a ratio of
        /// exactly 0.5. For example, ratios 0.2 (Y) and 0.35 (Z) give 0.7. With empty lists it
        /// returns 0. Only the buckling check fills these lists.
        /// </summary>
        protected double GetMaxRationShearForMRFColumns()
        {
            double maxRatio = 0.0;
            double currentRatio = 0.0;

            foreach (double item in this.VedyOnResistanceRatioList)
            {
                currentRatio = item / (0.5);
                if (currentRatio > maxRatio)
                {
                    maxRatio = currentRatio;
                }
            }

            foreach (double item in this.VedzOnResistanceRatioList)
            {
                currentRatio = item / (0.5);
                if (currentRatio > maxRatio)
                {
                    maxRatio = currentRatio;
                }
            }

            return maxRatio;
        }

        /// <summary>
        /// Finds, separately, the compression row with the highest buckling ratio and the tension
        /// row with the highest interaction ratio, and copies their forces and combination names.
        /// The comparison is strict, so ties keep the earliest row. When no ratio is above 0, the
        /// zeros and "n.a." defaults are returned.
        /// </summary>
        protected BendingTorsionBucklingResults GetMaxRatio()
        {
            BendingTorsionBucklingResults maxResultObject = default(BendingTorsionBucklingResults);
            maxResultObject.NedCompression = 0.0;
            maxResultObject.NedTension = 0.0;
            maxResultObject.MeqY = 0.0;
            maxResultObject.MeqZ = 0.0;
            maxResultObject.MedY = 0.0;
            maxResultObject.MedZ = 0.0;

            maxResultObject.RatioCompression = 0.0;
            maxResultObject.RatioTension = 0.0;

            maxResultObject.combinationNameCompression = "n.a.";
            maxResultObject.combinationNameTension = "n.a.";

            double currentRatio = 0.0;
            double currentMaxRatio = 0.0;

            // Relies on the compression lists being parallel. The index i reads Ned, Meq and the
            // name of the same row.
            for (int i = 0; i < this.NedMedOnBucklingResistanceRatioList.Count; i++)
            {
                currentRatio = this.NedMedOnBucklingResistanceRatioList[i];

                if (currentMaxRatio < currentRatio)
                {
                    currentMaxRatio = currentRatio;
                    maxResultObject.NedCompression = this.NedCompressionList[i];
                    maxResultObject.MeqY = this.MedYeqList[i];
                    maxResultObject.MeqZ = this.MedZeqList[i];

                    maxResultObject.RatioCompression = currentMaxRatio;
                    maxResultObject.combinationNameCompression = this.combinationDefinitionBuckling[i];
                }
            }

            // Reset so the tension maximum is found independently of the compression maximum.
            currentMaxRatio = 0.0;

            for (int i = 0; i < this.NedMedOnResistanceRatioList.Count; i++)
            {
                currentRatio = this.NedMedOnResistanceRatioList[i];

                if (currentMaxRatio < currentRatio)   
                {
                    currentMaxRatio = currentRatio;
                    maxResultObject.NedTension = this.NedTensionList[i];
                    maxResultObject.MedY = this.MedYList[i];
                    maxResultObject.MedZ = this.MedZList[i];

                    maxResultObject.RatioTension = currentMaxRatio;
                    maxResultObject.combinationNameTension = this.combinationDefinitionResistance[i];
                }
            }

            return maxResultObject;
        }

        /// <summary>
        /// Steps run in this order: buckling lengths, Euler loads, slenderness, curve factor Phi,
        /// then chi. For example, lambda = 1.0 with Alfa = 0.34 gives Phi = 0.5 * (1 + 0.34 * 0.8 +
        /// 1) = 1.136 and chi = 1 / (1.136 + sqrt(1.2905 - 1)) = 0.597.
        /// </summary>
        private void CalculateSlenderness()
        {
            // calculate buckling lengths
            this.Loy = this.barLenght * this.factorLoy;
            // Depends on factorLoy and factorLoz having been loaded already, which CheckResistance
            // guarantees by its call order.
            this.Loz = this.barLenght * this.factorLoz;

            // calculate the compression load
            double E = material.GetE;

            // A beta of 0 gives L0 = 0 and an infinite Ncr. Lambda then becomes 0, and chi is
            // later clamped to 1.
            this.Ncry = Math.Pow(Math.PI, 2) * E * section.GetIy / Math.Pow(this.Loy, 2);
            this.Ncrz = Math.Pow(Math.PI, 2) * E * section.GetIz / Math.Pow(this.Loz, 2);
            
            // Calculate the slenderness
            double fy = material.Fyk;
            // Gross area, used for both the slenderness and the axial resistance.
            double area = section.GetAx;

            // Lambda compares the squash load A * fy with the Euler load. When A * fy equals Ncr,
            // lambda is 1.
            this.landaY = Math.Sqrt(area * fy / this.Ncry);
            this.landaZ = Math.Sqrt(area * fy / this.Ncrz);
            
            // calculate the correction factors
            this.instabilityCurveY = new DM2008Steel.DM2008GenericBar.InstabilityCurve(this.section, this.material, DM2008Steel.DM2008GenericBar.SectionAxis.yy);
            this.instabilityCurveZ = new DM2008Steel.DM2008GenericBar.InstabilityCurve(this.section, this.material, DM2008Steel.DM2008GenericBar.SectionAxis.zz);
            
            // Phi = 0.5 * (1 + Alfa * (lambda - 0.2) + lambda^2).
            this.fiY = 0.5 * (1 + this.instabilityCurveY.Alfa * (this.landaY - 0.2) + Math.Pow(this.landaY, 2));
            this.fiZ = 0.5 * (1 + this.instabilityCurveZ.Alfa * (this.landaZ - 0.2) + Math.Pow(this.landaZ, 2));
            
            this.chiY = 1/(this.fiY + Math.Sqrt(Math.Pow(this.fiY, 2) - Math.Pow(this.landaY, 2)));
            
            // Below lambda 0.2 the formula yields chi above 1. For example, lambda = 0 with Alfa =
            // 0.34 gives 1 / 0.932 = 1.073, so it is capped.
            if (this.chiY > 1.0) chiY = 1.0;
            
            this.chiZ = 1/(this.fiZ + Math.Sqrt(Math.Pow(this.fiZ, 2) - Math.Pow(this.landaZ, 2)));
            
            if (this.chiZ > 1.0) chiZ = 1.0;
            // Taking the minimum makes the axial term of the interaction use the weaker axis.
            this.chiMin = Math.Min(this.chiY, this.chiZ);
        }

        /// <summary>
        /// Runs both checks on every selected combination and returns false if any of them fails,
        /// adding a warning for each failing combination. The omega list must have an entry for
        /// each selected combination. It also tracks the combinations with the largest Y and Z
        /// shear ratios.
        /// </summary>
        protected bool CheckResistance(List<DM2008Steel.DM2008SLVCombinations.SLV.SLVCombination> slvCombinationsList,
                                       List<double> omega,
                                       int numPointsOfdivision,
                                       bool reductionForShearActive,
                                       bool onlyCompressionCheck)
        {
            // Order matters: buckling factors and diagram types must be loaded before
            // CalculateSlenderness. InitializeList then clears the previous run's results.
            this.InitializeAxialBucklingParameters();
            this.InitializeBendingTorsionBucklingParameters();
            this.CalculateSlenderness();
            this.InitializeList();

            this.slvCombinations = slvCombinationsList;
            this.omegaFactors = omega;

            // Reset so an earlier run's maximum indices do not carry over.
            this.MaxShearYRatioIndex = 0;
            this.MaxShearZRatioIndex = 0;

            double MaxShearYRatio = 0.0;
            double MaxShearZRatio = 0.0;
            // Counts selected combinations only. It indexes omegaFactors and the per-direction
            // shear ratio lists.
            int counter = 0;
            bool tensionedCombinationResult = true;
            bool success = true;
            bool combinationIsTentionedForBucklingCheck = true;

            foreach (DM2008Steel.DM2008SLVCombinations.SLV.SLVCombination combination in this.slvCombinations)
            {
                // Unselected combinations are skipped without advancing counter.
                if (combination.selected)
                {
                    bool bucklingResult = this.CheckResistanceBuckling(combination,
                                                                       this.omegaFactors[counter],
                                                                       numPointsOfdivision,
                                                                       out combinationIsTentionedForBucklingCheck,
                                                                       reductionForShearActive);
                    // The tension check runs only when the buckling check recorded no compression
                    // and the caller did not ask for compression only. Otherwise tension is
                    // treated as passed.
                    if (!combinationIsTentionedForBucklingCheck && !onlyCompressionCheck)
                    {
                        tensionedCombinationResult = this.CheckResistanceTension(combination, this.omegaFactors[counter], numPointsOfdivision, reductionForShearActive);
                    }
                    else
                    {
                        tensionedCombinationResult = true;
                    }

                    // A failure in either check marks the whole run as failed and adds a warning
                    // for this combination.
                    if (!(bucklingResult && tensionedCombinationResult))
                    {
                        success = false;
                        this.messageManager.AddWarning(this.barNumber, BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_AXIAL_FORCE_WITH_BUCKLING);
                    }

                    // The first selected combination supplies the default shear names, so names
                    // are set even if every shear ratio is 0.
                    if (counter == 0)
                    {
                        this.MaxShearYRatioCombName = combination.GetCombinationName;
                        this.MaxShearZRatioCombName = combination.GetCombinationName;
                    }

                    // This works because the buckling check appends exactly one shear ratio per
                    // selected combination. The strict comparison keeps the earliest combination
                    // on ties.
                    if (this.VedyOnResistanceRatioList[counter] > MaxShearYRatio)
                    {
                        MaxShearYRatio = this.VedyOnResistanceRatioList[counter];
                        this.MaxShearYRatioIndex = counter;
                        this.MaxShearYRatioCombName = combination.GetCombinationName;
                    }

                    if (this.VedzOnResistanceRatioList[counter] > MaxShearZRatio)
                    {
                        MaxShearZRatio = this.VedzOnResistanceRatioList[counter];
                        this.MaxShearZRatioIndex = counter;
                        this.MaxShearZRatioCombName = combination.GetCombinationName;
                    }

                    counter++;
                }
            }

            return success;
        }

        /// <summary>
        /// Always computes and stores shear ratios, then reduces fy for high shear when requested.
        /// Only when compression exceeds the tolerance does it compute equivalent moments, buckling
        /// resistances and the interaction ratio. The out flag is true only in that case, and the
        /// method returns true when there is no compression.
        /// </summary>
        private bool CheckResistanceBuckling(DM2008Steel.DM2008SLVCombinations.SLV.SLVCombination slvCombination, 
                                             double omega, 
                                             int numPointsOfdivision,
                                             out bool combinationChecked,
                                             bool reductionForShearActive)
        {
            // Starts as passed, so a combination without compression passes.
            bool buckling_OK = true;
            this.reductionForShearActive = reductionForShearActive;

            // Check if exceptional combination
            double gM1 = slvCombination.IsExceptional
                            ? 1.0
                            : MaterialCostants.DM2008_GAMMA_M1;

            // Calculate the maximum compression values
            double Ned = slvCombination.GetMaxCompression(this.barNumber, numPointsOfdivision, omega, this.material.MaterialOverStrength).maxTotalAction;;
                        
            // Calculate the maximum shear values
            double Vedy = slvCombination.GetMaxAbsoluteAction(this.barNumber, numPointsOfdivision, omega, this.material.MaterialOverStrength, ActionType.VY).maxTotalAction;
            // Shear actions are taken as the largest absolute values over the sampled points, with
            // omega and the material overstrength applied.
            double Vedz = slvCombination.GetMaxAbsoluteAction(this.barNumber, numPointsOfdivision, omega, this.material.MaterialOverStrength, ActionType.VZ).maxTotalAction;
            double Vrdy = section.Vplrd(this.material.Fyk, slvCombination.IsExceptional, DM2008Steel.DM2008Section.Direction.DIR_Y, this.messageManager);
            double Vrdz = section.Vplrd(this.material.Fyk, slvCombination.IsExceptional, DM2008Steel.DM2008Section.Direction.DIR_Z, this.messageManager);
            // Absolute values make the ratios independent of the sign of the shear.
            double VedyORatio = Math.Abs(Vedy / Vrdy);
            double VedzORatio = Math.Abs(Vedz / Vrdz);
            double MaxVedOnResistanceRatio = Math.Max(VedyORatio, VedzORatio);
            
            // These entries are added before the compression test, so every call adds exactly one
            // shear row.
            this.VedYList.Add(Vedy);
            this.VedZList.Add(Vedz);
            this.VedyOnResistanceRatioList.Add(VedyORatio);
            this.VedzOnResistanceRatioList.Add(VedzORatio);
            this.MaxVedOnResistanceRatioList.Add(MaxVedOnResistanceRatio);

            // The actual Fyk is the material Fyk (most conservative approach)
            double actualFyk = material.Fyk;

            // If shear reduction should take place
            if (reductionForShearActive && MaxVedOnResistanceRatio > 0.5)
            {
                // The yield strength is scaled by (1 - rho), rho = (2 * ratio - 1)^2, once the
                // larger shear ratio passes 0.5. For example, a ratio of 0.75 gives rho = 0.5^2 =
                // 0.25, so fy becomes three quarters of its value. A ratio of exactly 0.5 leaves fy
                // unchanged; above 1 fy turns negative.
                actualFyk = actualFyk * (1.0 - Math.Pow((2.0 * MaxVedOnResistanceRatio - 1.0), 2.0));

                // The reduction goes below zero once the shear ratio exceeds 1. For example, a
                // ratio of 1.2 gives 1 - 1.4^2 = -0.96.
                if (actualFyk < 0)
                {
                    actualFyk = 1.0;    // needed to not interrupt calcultions
                    this.messageManager.AddWarning(this.barNumber, BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_SHEAR);
                }
            }
            
            // Check if there is any tension, for combination with:
            // - alla traction -> there is a specific check for this situation
            // - not all tension (traction / compression) -> there is a specific check to consider only the axial compression case
            combinationChecked = false;
            // Rows are recorded only when compression is above the tolerance.
            if (Ned > ActionsCostants.GENERIC_ACTIONS_TOL)
            {
                // calculate Meq
                double MedY = this.GetMeq(slvCombination, DM2008Steel.DM2008Section.Direction.DIR_Y, this.bendingDiagramY, numPointsOfdivision, omega);
                // The equivalent moment per axis comes from the diagram type chosen for that axis.
                double MedZ = this.GetMeq(slvCombination, DM2008Steel.DM2008Section.Direction.DIR_Z, this.bendingDiagramZ, numPointsOfdivision, omega);

                // check buckling
                int lastListCount = this.NbrdYList.Count;
                // Buckling resistance chi * A * fy / gM1 uses the unreduced Fyk. lastListCount is
                // the index of the entry being added.
                this.NbrdYList.Add(Math.Abs(chiY * section.GetAx * material.Fyk / gM1));
                this.NbrdZList.Add(Math.Abs(chiZ * section.GetAx * material.Fyk / gM1));
                // The governing resistance is the smaller of the two axes.
                this.NbrdList.Add(Math.Min(this.NbrdYList[lastListCount], this.NbrdZList[lastListCount]));

                //-------------------------------------
                // Check lateral - torsional instability 4.2.4.1.3.3

                double MyRd = section.GetWply;
                // Plastic moduli are used as moment capacities, which the interaction multiplies
                // by the reduced fy.
                double MzRd = section.GetWplz;

                double NedMedOnBucklingResistanceRatio = 0.0;
                // Amplification denominators 1 - Ned/Ncr. A value of 1 leaves that moment term
                // unamplified.
                double delta1 = 1.0;
                double delta2 = 1.0;

                string bucklingType = "";
                this.schema.GetElementParameterValue(uniqueId, "BucklingType", ref bucklingType);
                // BucklingType must be stored as an integer. An empty or missing value makes
                // Int32.Parse throw.
                int bucklingCase = Int32.Parse(bucklingType);

                // Case 0 amplifies both axes, 1 only y, and any other value only z. For example,
                // Ned = 200 with Ncry = 1000 gives delta1 = 0.8, which enlarges the y moment term
                // by 25 percent.
                if (bucklingCase == 0)
                {
                    delta1 = 1.0 - Math.Abs(Ned) / this.Ncry;
                    delta2 = 1.0 - Math.Abs(Ned) / this.Ncrz;
                }
                else if(bucklingCase == 1)
                {
                    delta1 = 1.0 - Math.Abs(Ned) / this.Ncry; 
                }
                else
                {
                    delta2 = 1.0 - Math.Abs(Ned) / this.Ncrz;
                }

                // pure axial compression check
                if (Math.Abs(Ned) > this.NbrdList[lastListCount])
                {
                    // Here the ratio is Ned/Nb,Rd, which is above 1, and moments are not
                    // considered.
                    NedMedOnBucklingResistanceRatio = Math.Abs(Ned/this.NbrdList[lastListCount]);
                }
                // bi-axial instability check
                else
                {
                    // Sum of three terms: the axial term uses chiMin, and each moment term is
                    // divided by its delta. For example, Ned = 100000, gM1 = 1.05, chiMin = 0.6,
                    // fy = 235 and A = 5000 give an axial term of 105000 / 705000 = 0.149.
                    NedMedOnBucklingResistanceRatio = Math.Abs(Ned) * gM1 / (this.chiMin * actualFyk * section.GetAx) +
                                                      Math.Abs(MedY) * gM1 / (actualFyk * MyRd * delta1) +
                                                      Math.Abs(MedZ) * gM1 / (actualFyk * MzRd * delta2);
                }
                

                // A ratio of exactly 1.0 passes.
                if (NedMedOnBucklingResistanceRatio <= 1.0)
                {
                    buckling_OK = true;
                }
                else
                {
                    buckling_OK = false;
                }

                // Add results to list
                this.NedCompressionList.Add(Ned);
                // These appends all happen together, keeping the compression lists parallel.
                this.MedYeqList.Add(MedY);
                this.MedZeqList.Add(MedZ);
                this.NedMedOnBucklingResistanceRatioList.Add(NedMedOnBucklingResistanceRatio);
                this.bendingBucklingVerified.Add(buckling_OK);
                this.combinationDefinitionBuckling.Add(slvCombination.GetCombinationName);
                this.omegaForBuckling.Add(omega);
                // Setting this flag tells CheckResistance to skip the tension check for this
                // combination.
                combinationChecked = true;
            }

            return buckling_OK;
        }

        /// <summary>
        /// Checks the largest tension against the plastic resistance and a biaxial bending
        /// interaction that depends on n = Ned/Npl,Rd. Above 1 it fails, from 0.2 to 1 it uses a
        /// power law, and below 0.2 a linear sum.
        /// </summary>
        private bool CheckResistanceTension(DM2008Steel.DM2008SLVCombinations.SLV.SLVCombination slvCombination, 
                                            double omega, 
                                            int numPointsOfdivision,
                                            bool reductionForShearActive)
        {
            this.reductionForShearActive = reductionForShearActive;

            bool N_M_Y_Z_OK = true;
            double Ned;

            double Nrd;

            // The plastic axial resistance uses the unreduced Fyk, unlike the moment resistances
            // below.
            Nrd = this.section.Nplrd(this.material.Fyk, slvCombination.IsExceptional);

            // Taken as the largest tension found over the sampled points.
            Ned = slvCombination.GetMaxTensionAxialForceByPoint(this.barNumber, numPointsOfdivision, omega, this.material.MaterialOverStrength).maxTotalAction;

            // Calculate the maximum shear values
            double Vedy = slvCombination.GetMaxAbsoluteAction(this.barNumber, numPointsOfdivision, omega, this.material.MaterialOverStrength, ActionType.VY).maxTotalAction;
            double Vedz = slvCombination.GetMaxAbsoluteAction(this.barNumber, numPointsOfdivision, omega, this.material.MaterialOverStrength, ActionType.VZ).maxTotalAction;
            double Vrdy = section.Vplrd(this.material.Fyk, slvCombination.IsExceptional, DM2008Steel.DM2008Section.Direction.DIR_Y, this.messageManager);
            double Vrdz = section.Vplrd(this.material.Fyk, slvCombination.IsExceptional, DM2008Steel.DM2008Section.Direction.DIR_Z, this.messageManager);
            // Unlike the buckling check, the ratios are not made absolute and are not stored per
            // direction.
            double MaxVedOnResistanceRatio = Math.Max(Vedy / Vrdy, Vedz / Vrdz);

            this.VedYList.Add(Vedy);
            this.VedZList.Add(Vedz);
            this.MaxVedOnResistanceRatioList.Add(MaxVedOnResistanceRatio);            

            // The actual Fyk is the material Fyk (most conservative approach)
            double actualFyk = material.Fyk;

            // If shear reduction should take place
            if (reductionForShearActive && MaxVedOnResistanceRatio > 0.5)
            {
                // Same reduction rule as in the buckling check: fy times (1 - (2 * ratio - 1)^2).
                actualFyk = actualFyk * (1.0 - Math.Pow((2.0 * MaxVedOnResistanceRatio - 1.0), 2.0));

                if (actualFyk < 0)
                {
                    actualFyk  = 1.0;    // needed to not interrupt calcultions
                    this.messageManager.AddWarning(this.barNumber, BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_SHEAR);
                }
            }

            // Check if there is any tension, for combination with:
            // - alla traction -> there is a specific check for this situation
            // - not all tension (traction / compression) -> there is a specific check to consider only the axial compression case
            if (Math.Abs(Ned) > ActionsCostants.GENERIC_ACTIONS_TOL)
            {
                // calculate Meq
                double MedY = slvCombination.GetMaxAbsoluteAction(this.barNumber, numPointsOfdivision, omega, this.material.MaterialOverStrength, ActionType.MY).maxTotalAction;
                double MedZ = slvCombination.GetMaxAbsoluteAction(this.barNumber, numPointsOfdivision, omega, this.material.MaterialOverStrength, ActionType.MZ).maxTotalAction;

                // The reduced moment resistance for each axis gets the reduced fy and the axial
                // force.
                double MnRdy = this.section.Mnrd(actualFyk, slvCombination.IsExceptional, DM2008Steel.DM2008Section.Direction.DIR_Y, Ned, this.messageManager);
                double MnRdz = this.section.Mnrd(actualFyk, slvCombination.IsExceptional, DM2008Steel.DM2008Section.Direction.DIR_Z, Ned, this.messageManager);
                // For example, Ned = 300 with Nrd = 1000 gives n = 0.3, which selects the
                // power-law branch with a z exponent of 1.5.
                double n = Math.Abs(Ned / Nrd);
                double NorOnNPlRdRatio = 0.0;

                // When n exceeds 1 the check fails, and the recorded ratio stays 0.0.
                if (n > 1)
                {
                    N_M_Y_Z_OK = false;
                }
                else if (n >= 0.2)
                {
                    // The y term is squared and the z exponent is 5n, so it is 1 at n = 0.2 and 5
                    // at n = 1. For example, with n = 0.4, y ratio 0.6 and z ratio 0.5, the result
                    // is 0.36 + 0.25 = 0.61, which passes.
                    NorOnNPlRdRatio = Math.Abs(Math.Pow(MedY / MnRdy, 2.0) + Math.Pow(Math.Abs(MedZ / MnRdz), 5.0 * n));

                    if (NorOnNPlRdRatio > 1.0)
                    {
                        N_M_Y_Z_OK = false;
                    }
                    else
                    {
                        N_M_Y_Z_OK = true;
                    }
                }
                else
                {
                    // For small axial force the two moment ratios are simply added. For example,
                    // 0.5 + 0.4 = 0.9 passes.
                    NorOnNPlRdRatio = Math.Abs(MedY / MnRdy) + Math.Abs(MedZ / MnRdz);

                    if (NorOnNPlRdRatio > 1.0)
                    {
                        N_M_Y_Z_OK = false;
                    }
                    else
                    {
                        N_M_Y_Z_OK = true;
                    }
                }

                // Add results to list
                NedTensionList.Add(Ned);
                // Rows are appended only here, so the tension lists can be shorter than the number
                // of combinations checked.
                MedYList.Add(MedY);
                MedZList.Add(MedZ);
                this.NedMedOnResistanceRatioList.Add(NorOnNPlRdRatio);
                this.bendingVerified.Add(N_M_Y_Z_OK);
                this.omegaForTension.Add(omega);
                combinationDefinitionResistance.Add(slvCombination.GetCombinationName);
            }

            return N_M_Y_Z_OK;
        }

        /// <summary>
        /// Returns an equivalent moment for one axis. Diagram type 1 uses the clamped mean of all
        /// sampled moments, and any other type combines the two end moments.
        /// </summary>
        private double GetMeq(DM2008Steel.DM2008SLVCombinations.SLV.SLVCombination slvCombination, 
                              DM2008Steel.DM2008Section.Direction direction, 
                              int diagramType,
                              int numPointsOfdivision,
                              double omega)
        {
            double meq = 0;
            // Maps the Y direction to ActionType value 1 and any other direction to value 2.
            ActionType type = (ActionType)(direction == DM2008Steel.DM2008Section.Direction.DIR_Y ? 1 : 2);

            if (diagramType == 1)
            {
                // Uniform
                double Med = 0.0;
                double maxMed = 0.0;
                double sumMed = 0.0;

                // Samples numPointsOfdivision + 1 points, from point 0 to the last point
                // inclusive.
                for (int i = 0; i <= numPointsOfdivision; i++)
                {
                    Med = Math.Abs(slvCombination.GetForceByPoint(type, this.barNumber, numPointsOfdivision, i, omega, material.MaterialOverStrength).maxTotalAction);
                    sumMed = sumMed + Math.Abs(Med);

                    if (Math.Abs(Med) > maxMed)
                    {
                        maxMed = Math.Abs(Med);
                    }
                }


                // Mean value method
                meq = 1.3 * sumMed / (numPointsOfdivision + 1);

                // Meq is bounded between 0.75 times the maximum and the maximum itself. For
                // example, 5 points with moments 0, 10, 20, 30 and 40 give 1.3 * 20 = 26, which is
                // raised to 30. Five equal moments of 10 give 13, which is lowered to 10.
                if (meq < 0.75 * maxMed)
                {
                    meq = 0.75 * maxMed;
                }

                if (meq > maxMed)
                {
                    meq = maxMed;
                }
            }
            else
            {
                // Triangular diagram
                double Med0 = Math.Abs(slvCombination.GetForceByPoint(type, this.barNumber, numPointsOfdivision, 0, omega, material.MaterialOverStrength).maxTotalAction);
                // Only the first and last sampled points are used.
                double MedStar = Math.Abs(slvCombination.GetForceByPoint(type, this.barNumber, numPointsOfdivision, numPointsOfdivision, omega, material.MaterialOverStrength).maxTotalAction);

                // The larger end moment gets weight 0.6 and the smaller 0.4. For example, Med0 =
                // 50 and MedStar = 10 give 30 + 4 = 34.
                if (Med0 >= MedStar)
                {
                    meq = 0.6 * Med0 + 0.4 * MedStar;

                    if (meq <= 0.4 * Med0)
                    {
                        meq = 0.4 * Med0;
                    }
                }
                else
                {
                    meq = 0.6 * MedStar + 0.4 * Med0;

                    if (meq <= 0.4 * MedStar)
                    {
                        meq = 0.4 * MedStar;
                    }
                }
            }
            
            return meq;
        }

        /// <summary>
        /// Builds a five-column report table of the length, buckling factors, Euler loads, buckling
        /// lengths, slenderness, curve types, Phi, chi and buckling type. It reads values set by
        /// CalculateSlenderness, so it needs a CheckResistance run first, otherwise
        /// instabilityCurveY is unset.
        /// </summary>
        public IXHTMLTable CreateNotesSlenderness(IXHTMLElement poem, REX.Common.REXUnits rexUnits)
        {
            poem.AddLineBreak();
            IXHTMLTable table = poem.AddTable();
            table.Columns = 5;
            table.AddRow();
            // Table cells are addressed as (row, column) starting at 1, and row 1 holds the
            // headers.
            table.Cell[1, 1].AddText(Texts.Column_Symbol);
            table.Cell[1, 2].AddText(Texts.Column_Value);
            table.Cell[1, 3].AddText(Texts.Column_Unit);
            table.Cell[1, 4].AddText(Texts.Column_Symbol_description);
            table.Cell[1, 5].AddText(Texts.Column_Paragraph);

            // Data rows start below the header row, and each block advances currentRow after
            // AddRow.
            int currentRow = 2;

            // 1st row
            table.AddRow();
            table.Cell[currentRow, 1].AddText("L");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.barLenght, Autodesk.REX.Framework.EUnitType.Dimensions_Length));
            table.Cell[currentRow, 3].AddText(FormatFunctions.GetUnit(rexUnits, Autodesk.REX.Framework.EUnitType.Dimensions_Length));
            table.Cell[currentRow, 4].AddText(Texts.Lenght);
            table.Cell[currentRow, 5].AddText("");
            currentRow += 1;

            // 2nd row
            table.AddRow();
            table.Cell[currentRow, 1].AddSymbol("b");
            table.Cell[currentRow, 1].AddSubscript("y");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.factorLoy, Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            table.Cell[currentRow, 3].AddText("");
            table.Cell[currentRow, 4].AddText(Texts.Buckling_factor);
            table.Cell[currentRow, 5].AddText("");
            currentRow += 1;

            // 3rd row
            table.AddRow();
            table.Cell[currentRow, 1].AddSymbol("b");
            table.Cell[currentRow, 1].AddSubscript("z");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.factorLoz, Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            table.Cell[currentRow, 3].AddText("");
            table.Cell[currentRow, 4].AddText(Texts.Buckling_factor);
            table.Cell[currentRow, 5].AddText("");
            currentRow += 1;

            // 4th row
            table.AddRow();
            table.Cell[currentRow, 1].AddText("N");
            table.Cell[currentRow, 1].AddSubscript("cr,y");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.Ncry, Autodesk.REX.Framework.EUnitType.Forces_Force));
            table.Cell[currentRow, 3].AddText(FormatFunctions.GetUnit(rexUnits, Autodesk.REX.Framework.EUnitType.Forces_Force));
            table.Cell[currentRow, 4].AddText(Texts.Nrcy);
            table.Cell[currentRow, 5].AddText("");
            currentRow += 1;

            // 5th row
            table.AddRow();
            table.Cell[currentRow, 1].AddText("N");
            table.Cell[currentRow, 1].AddSubscript("cr,z");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.Ncrz, Autodesk.REX.Framework.EUnitType.Forces_Force));
            table.Cell[currentRow, 3].AddText(FormatFunctions.GetUnit(rexUnits, Autodesk.REX.Framework.EUnitType.Forces_Force));
            table.Cell[currentRow, 4].AddText(Texts.Nrcz);
            table.Cell[currentRow, 5].AddText("");
            currentRow += 1;

            // 6th row
            table.AddRow();
            table.Cell[currentRow, 1].AddText("L");
            table.Cell[currentRow, 1].AddSubscript("0,y");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.Loy, Autodesk.REX.Framework.EUnitType.Dimensions_Length));
            table.Cell[currentRow, 3].AddText(FormatFunctions.GetUnit(rexUnits, Autodesk.REX.Framework.EUnitType.Dimensions_Length));
            table.Cell[currentRow, 4].AddText(Texts.L0y);
            table.Cell[currentRow, 5].AddText("");
            currentRow += 1;

            // 7th row
            table.AddRow();
            table.Cell[currentRow, 1].AddText("L");
            table.Cell[currentRow, 1].AddSubscript("0,z");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.Loz, Autodesk.REX.Framework.EUnitType.Dimensions_Length));
            table.Cell[currentRow, 3].AddText(FormatFunctions.GetUnit(rexUnits, Autodesk.REX.Framework.EUnitType.Dimensions_Length));
            table.Cell[currentRow, 4].AddText(Texts.L0z);
            table.Cell[currentRow, 5].AddText("");
            currentRow += 1;

            // 8th row
            table.AddRow();
            table.Cell[currentRow, 1].AddSymbol("l");
            table.Cell[currentRow, 1].AddSubscript("y");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.landaY, Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            table.Cell[currentRow, 3].AddText("");
            table.Cell[currentRow, 4].AddText(Texts.Landa);
            table.Cell[currentRow, 5].AddText("[4.2.46]");
            currentRow += 1;

            // 9th row
            table.AddRow();
            table.Cell[currentRow, 1].AddSymbol("l");
            table.Cell[currentRow, 1].AddSubscript("z");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.landaZ, Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            table.Cell[currentRow, 3].AddText("");
            table.Cell[currentRow, 4].AddText(Texts.Landa);
            table.Cell[currentRow, 5].AddText("[4.2.46]");
            currentRow += 1;

            // 10th row
            table.AddRow();
            table.Cell[currentRow, 1].AddText(Texts.Instability_Curve_Type + " y");
            table.Cell[currentRow, 2].AddText(this.instabilityCurveY.ToString());
            table.Cell[currentRow, 3].AddText("");
            table.Cell[currentRow, 4].AddText("");
            table.Cell[currentRow, 5].AddText(Texts.Table + "[4.2.VI]");
            currentRow += 1;

            // 11th row
            table.AddRow();
            table.Cell[currentRow, 1].AddText(Texts.Instability_Curve_Type+" z");
            table.Cell[currentRow, 2].AddText(this.instabilityCurveZ.ToString());
            table.Cell[currentRow, 3].AddText("");
            table.Cell[currentRow, 4].AddText("");
            table.Cell[currentRow, 5].AddText(Texts.Table + "[4.2.VI]");
            currentRow += 1;

            // 12th row
            table.AddRow();
            table.Cell[currentRow, 1].AddSymbol("F");
            table.Cell[currentRow, 1].AddSubscript("y");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.fiY, Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            table.Cell[currentRow, 3].AddText("");
            table.Cell[currentRow, 4].AddText("");
            table.Cell[currentRow, 5].AddText("[4.2.4.1.3.1]");
            currentRow += 1;

            // 13th row
            table.AddRow();
            table.Cell[currentRow, 1].AddSymbol("F");
            table.Cell[currentRow, 1].AddSubscript("z");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.fiZ, Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            table.Cell[currentRow, 3].AddText("");
            table.Cell[currentRow, 4].AddText("");
            table.Cell[currentRow, 5].AddText("[4.2.4.1.3.1]");
            currentRow += 1;

            // 14th row
            table.AddRow();
            table.Cell[currentRow, 1].AddSymbol("c");
            table.Cell[currentRow, 1].AddSubscript("y");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.chiY, Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            table.Cell[currentRow, 3].AddText("");
            table.Cell[currentRow, 4].AddText("");
            table.Cell[currentRow, 5].AddText("[4.2.25]");
            currentRow += 1;

            // 15th row
            table.AddRow();
            table.Cell[currentRow, 1].AddSymbol("c");
            table.Cell[currentRow, 1].AddSubscript("z");
            table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.chiZ, Autodesk.REX.Framework.EUnitType.Other_Coefficient));
            table.Cell[currentRow, 3].AddText("");
            table.Cell[currentRow, 4].AddText("");
            table.Cell[currentRow, 5].AddText("[4.2.25]");
            currentRow += 1;

            // The buckling type is read again as text for display only.
            string mode = "";
            this.schema.GetElementParameterValue(this.uniqueId, "BucklingType", ref mode);

            string modeString = "";
            // Any value other than "0", "1" or "2" leaves the cell empty, whereas the buckling
            // check treats every value other than 0 and 1 like 2.
            if (mode == "0")
            {
                modeString = "YZ";
            }
            else if(mode == "1")
            {
                modeString = "Y";
            }
            else if (mode == "2")
            {
                modeString = "Z";
            }

            // 16th row
            table.AddRow();
            table.Cell[currentRow, 1].AddText(Texts.BucklingType);
            table.Cell[currentRow, 2].AddText(modeString);
            table.Cell[currentRow, 3].AddText("");
            table.Cell[currentRow, 4].AddText("");
            table.Cell[currentRow, 5].AddText("[C4.2.4.1.3.3]");
            currentRow += 1;

            // Formatting is applied after all rows exist.
            table.AutoFormat(ROHTMLTableFormats.rohtf_Grid3);
            return table;
        }
    
        /// <summary>
        /// Writes one row per recorded compression combination, and nothing when there are none.
        /// The tenth column for the shear ratio appears only when the last check ran with shear
        /// reduction.
        /// </summary>
        public void CreateNotesCompressionResults(IXHTMLElement poem, REX.Common.REXUnits rexUnits)
        {
            // table
            if (this.combinationDefinitionBuckling.Count > 0)
            {
                poem.AddText(Texts.BucklingBarNumber + barNumber.ToString());
                poem.AddLineBreak();
                IXHTMLTable table = poem.AddTable();

                // The column count must be set before rows are filled, because the status column
                // moves from 9 to 10.
                if (!this.reductionForShearActive)
                {
                    table.Columns = 9;
                }
                else
                {
                    table.Columns = 10;
                }
                
                table.AddRow();
                table.Cell[1, 1].AddText(Texts.Column_Combination);
                table.Cell[1, 2].AddSymbol("W");
                table.Cell[1, 3].AddText("N");
                table.Cell[1, 3].AddSubscript("ed");
                table.Cell[1, 3].AddText("[+]");
                table.Cell[1, 4].AddText("M");
                table.Cell[1, 4].AddSubscript("eq,y");
                table.Cell[1, 5].AddText("M");
                table.Cell[1, 5].AddSubscript("eq,z");
                table.Cell[1, 6].AddText("N");
                table.Cell[1, 6].AddSubscript("b,rd,y");
                table.Cell[1, 7].AddText("N");
                table.Cell[1, 7].AddSubscript("b,rd,z");
                table.Cell[1, 8].AddText("Ratio");

                if (!this.reductionForShearActive)
                {
                    table.Cell[1, 9].AddText(Texts.Columns_status);
                }
                else
                {
                    table.Cell[1, 9].AddText("V ratio");
                    table.Cell[1, 10].AddText(Texts.Columns_status);
                }
                
                int currentRow = 2;
                int counter = 0;

                // counter reads every compression list at the same index, relying on their
                // parallel appends.
                foreach (string item in this.combinationDefinitionBuckling)
                {
                    table.AddRow();
                    table.Cell[currentRow, 1].AddText(item);
                    table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.omegaForBuckling[counter], Autodesk.REX.Framework.EUnitType.Other_Coefficient));
                    table.Cell[currentRow, 3].AddText(FormatFunctions.FormatValue(rexUnits, this.NedCompressionList[counter], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
                    table.Cell[currentRow, 4].AddText(FormatFunctions.FormatValue(rexUnits, this.MedYeqList[counter], Autodesk.REX.Framework.EUnitType.Forces_Moment, true));
                    table.Cell[currentRow, 5].AddText(FormatFunctions.FormatValue(rexUnits, this.MedZeqList[counter], Autodesk.REX.Framework.EUnitType.Forces_Moment, true));
                    table.Cell[currentRow, 6].AddText(FormatFunctions.FormatValue(rexUnits, this.NbrdYList[counter], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
                    table.Cell[currentRow, 7].AddText(FormatFunctions.FormatValue(rexUnits, this.NbrdZList[counter], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
                    table.Cell[currentRow, 8].AddText(FormatFunctions.FormatValue(rexUnits, this.NedMedOnBucklingResistanceRatioList[counter], Autodesk.REX.Framework.EUnitType.Other_Coefficient));

                    if (!this.reductionForShearActive)
                    {
                        ImagesFunction.AddImageVerified(table.Cell[currentRow, 9], this.bendingBucklingVerified[counter]);
                        currentRow++;
                    }
                    else
                    {
                        // Shows the shear ratio stored at the same counter position as this
                        // compression row.
                        table.Cell[currentRow, 9].AddText(FormatFunctions.FormatValue(rexUnits, this.MaxVedOnResistanceRatioList[counter], Autodesk.REX.Framework.EUnitType.Other_Coefficient));
                        ImagesFunction.AddImageVerified(table.Cell[currentRow, 10], this.bendingBucklingVerified[counter]);
                        currentRow++;
                    }

                    counter++;
                }

                table.AutoFormat(ROHTMLTableFormats.rohtf_Grid3);
            }
        }
    
        /// <summary>
        /// Writes one row per recorded tension combination, and nothing when there are none, using
        /// the tension lists in parallel.
        /// </summary>
        public void CreateNotesTensionResults(IXHTMLElement poem, REX.Common.REXUnits rexUnits)
        {
            // table
            if (this.combinationDefinitionResistance.Count > 0)
            {
                poem.AddText(Texts.TensionBarNumber + barNumber.ToString());
                poem.AddLineBreak();
                IXHTMLTable table = poem.AddTable();

                table.Columns = 7;
                table.AddRow();
                table.Cell[1, 1].AddText(Texts.Column_Combination);
                table.Cell[1, 2].AddSymbol("W");
                table.Cell[1, 3].AddText("N");
                table.Cell[1, 3].AddSubscript("ed");
                table.Cell[1, 3].AddText("[-]");
                table.Cell[1, 4].AddText("M");
                table.Cell[1, 4].AddSubscript("ed,y");
                table.Cell[1, 5].AddText("M");
                table.Cell[1, 5].AddSubscript("ed,z");
                table.Cell[1, 6].AddText("Ratio");
                table.Cell[1, 7].AddText(Texts.Columns_status);
                
                int currentRow = 2;
                int counter = 0;

                // counter indexes omegaForTension, NedTensionList, MedYList, MedZList,
                // NedMedOnResistanceRatioList and bendingVerified together.
                foreach (string item in this.combinationDefinitionResistance)
                {
                    table.AddRow();
                    table.Cell[currentRow, 1].AddText(item);
                    table.Cell[currentRow, 2].AddText(FormatFunctions.FormatValue(rexUnits, this.omegaForTension[counter], Autodesk.REX.Framework.EUnitType.Other_Coefficient));
                    table.Cell[currentRow, 3].AddText(FormatFunctions.FormatValue(rexUnits, this.NedTensionList[counter], Autodesk.REX.Framework.EUnitType.Forces_Force, true));
                    table.Cell[currentRow, 4].AddText(FormatFunctions.FormatValue(rexUnits, this.MedYList[counter], Autodesk.REX.Framework.EUnitType.Forces_Moment, true));
                    table.Cell[currentRow, 5].AddText(FormatFunctions.FormatValue(rexUnits, this.MedZList[counter], Autodesk.REX.Framework.EUnitType.Forces_Moment, true));
                    table.Cell[currentRow, 6].AddText(FormatFunctions.FormatValue(rexUnits, this.NedMedOnResistanceRatioList[counter], Autodesk.REX.Framework.EUnitType.Other_Coefficient)); ;
                    ImagesFunction.AddImageVerified(table.Cell[currentRow, 7], this.bendingVerified[counter]);
                    currentRow++;
                    counter++;
                }

                table.AutoFormat(ROHTMLTableFormats.rohtf_Grid3);
            }
        }
    }
}
