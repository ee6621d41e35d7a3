using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;
using RobotOM;
using REX.Common;
using ROHTMLLib;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008SLVCombinations;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008Schema;
using DM2008Steel.Resources.Strings;
using DM2008Steel.Resources.Other;


namespace DM2008Steel.DM2008EccentricBracingsFrames
{
    /// <summary>
    /// The base constructor gets the vertical or the horizontal link element type, chosen from
    /// geometryLinkType. After that the class keeps all per-combination inputs and results in the
    /// parallel lists declared below.
    /// </summary>
    public class DM2008Link : DM2008GenericBar.GenericBar
    {
        /// <summary>
        /// To be check option
        /// </summary>
        bool toBeChecked;

        /// <summary>
        /// Link length
        /// </summary>
        double e;

        /// <summary>
        /// Flag to identify a vertical or horizontal link
        /// </summary>
        GeometryLinkType geometryLinkType;

        /// <summary>
        /// Member direction tolerance
        /// </summary>
        double nodeTolerance; // [mm]

        /// <summary>
        /// Axial force for each slv combination [N]
        /// </summary>
        List<double> NedList;

        /// <summary>
        /// Shear into the member for each slv combination [N]
        /// </summary>
        List<double> VedList;

        /// <summary>
        /// Max bending moment at first node for each slv combination [Nmm]
        /// </summary>
        List<double> MedFirstNodeList;

        /// <summary>
        /// Max bending moment at second node for each slv combination [Nmm]
        /// </summary>
        List<double> MedSecondNodeList;

        /// <summary>
        /// Plastic bending resistance of the link for each slv combination [Nmm]
        /// </summary>
        List<double> MpLinkList;

        /// <summary>
        /// Plastic shear resistance of the section [N]
        /// </summary>
        List<double> VpLinkList;

        /// <summary>
        /// Axial resistance of the section [N]
        /// </summary>
        List<double> NplrdList;

        /// <summary>
        /// Axial ratio for each slv combination (N_ed / N_pl,rd) [-]
        /// </summary>
        List<double> NedOnNplrdList;

        /// <summary>
        /// Shear ratio for each slv combination (V_ed / V_pl,rd) [-]
        /// </summary>
        List<double> VedOnVlrdList;

        /// <summary>
        /// Moment ratio for each slv combination (M_ed (max node 1 or 2) / M_pl,rd) [-]
        /// </summary>
        List<double> MedOnMlrdList;

        /// <summary>
        /// Max rotation for each slv combination [rad]
        /// </summary>
        List<double> omegaList;

        /// <summary>
        /// Ratio between the design bending moments [-]
        /// </summary>
        List<double> alfaList;

        /// <summary>
        /// Link type for each slv combination (short, intermediate or long)
        /// </summary>
        List<LinkType> linkTypeList;

        /// <summary>
        /// Short link length limit for each slv combination [mm]
        /// </summary>
        List<double> shortLinkLenghtLimitList;

        /// <summary>
        /// Long link length limit for each slv combination [mm]
        /// </summary>
        List<double> longLinkLenghtLimitList;

        /// <summary>
        /// Flag to identify a link with an exceptional combination or not
        /// </summary>
        bool containsExceptionalCombinations;

        /// <summary>
        /// Flag to identify if the link has to be used for omega_eccentric calculations
        /// </summary>
        bool activeForOmegaCalculations;

        /// <summary>
        /// Max NED ration for current link
        /// </summary>
        double NedOnNplrdMax; // [-]

        /// <summary>
        /// Name of SLV combination with max NED ratio
        /// </summary>
        string NedMaxRatioCombName;

        /// <summary>
        /// Max VED ration for current link
        /// </summary>
        double VedOnVlrdMax; // [-]

        /// <summary>
        /// Name of SLV combination with max VED ratio
        /// </summary>
        string VedMaxRatioCombName;

        /// <summary>
        /// Max MED ration for current link
        /// </summary>
        double MedOnMlrdMax; // [-]

        /// <summary>
        /// Name of SLV combination with max MED ratio
        /// </summary>
        string MedMaxRatioCombName;

        /// <summary>
        /// Built by CheckLink from the whole combination list. It stays null until CheckLink runs,
        /// and GetMaxGenericRatio and CreateNotesRotation read it.
        /// </summary>
        RotationResultList rotationResultList;

        /// <summary>
        /// The governing rotation entry, taken from rotationResultList.GetMaxRotation. Its
        /// maxRotation, rotationLimit and combinationName fill the last columns of the verification
        /// grid and of the element note row.
        /// </summary>
        RotationEnvelope rotationEnvelope;

        /// <summary>
        /// Flag to identify if Link rotation is verified or not
        /// </summary>
        bool rotationVerified;

        #region Properties

        /// <summary>
        /// Gets the maximum ratio that is useful for notes
        /// </summary>
        private double GetMaxGenericRatio
        {
            // Returns the largest utilisation of any kind, which is the single figure shown in the
            // detailed note header. Rotation ratios are taken per result as |rotation / limit|.
            // For example, rotation ratios of 0.25 and 0.1 with a Ned ratio of 0.4, a Ved ratio of
            // 0.6 and a Med ratio of 0.3 give 0.6.
            get
            {
                double maxRotationOnLimit = 0;
                double currentRotationOnLimit = 0;
                // When CheckLink has not built the rotation results, the rotation part counts as 0
                // and only the three stored maxima compete.
                if (rotationResultList != null)
                {
                    foreach (RotationResult rotationResult in rotationResultList)
                    {
                        // The absolute value makes the sign of the rotation irrelevant. Only its
                        // size relative to the limit counts.
                        currentRotationOnLimit = Math.Abs(rotationResult.Rotation / rotationResult.RotationLimit);
                        if (currentRotationOnLimit > maxRotationOnLimit)
                        {
                            maxRotationOnLimit = currentRotationOnLimit;
                        }
                    }
                }
                // The nested Math.Max calls reduce the four candidates to one value. Because every
                // candidate starts at zero or higher, the result is never negative.
                return Math.Max(Math.Max(Math.Max(maxRotationOnLimit, NedOnNplrdMax), VedOnVlrdMax), MedOnMlrdMax);
            }
        }

        /// <summary>
        /// Get bar number
        /// </summary>
        public int GetBarNumber
        {
            get
            {
                return barNumber;
            }
        }

        /// <summary>
        /// Link to be checked flag
        /// </summary>
        public bool ToBeChecked
        {
            get
            {
                return toBeChecked;
            }
            set
            {
                toBeChecked = value;
            }
        }

        /// <summary>
        /// Gets link type
        /// </summary>
        public GeometryLinkType GetGeometryLinkType
        {
            get
            {
                return geometryLinkType;
            }
        }

        /// <summary>
        /// Gets short link length limit
        /// </summary>
        public List<double> GetShortLinkLenghtLimitList
        {
            get
            {
                return shortLinkLenghtLimitList;
            }
        }

        /// <summary>
        /// Gets long link length limit
        /// </summary>
        public List<double> GetLongLinkLenghtLimitList
        {
            get
            {
                return longLinkLenghtLimitList;
            }
        }

        /// <summary>
        /// Gets link node
        /// </summary>
        public Node GetFirstLinkNode
        {
            get
            {                
                // Reads the bar from the Robot model on every call, so the returned node always
                // reflects the model's current coordinates. A new Node object is created each
                // time.
                IRobotBar bar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);                
                RobotNode robotFirstLinkNode = (RobotNode)robotApp.Project.Structure.Nodes.Get(bar.StartNode);
                // The Node carries nodeTolerance, which CheckLink may replace before later calls.
                return new Node(robotFirstLinkNode.Number, robotFirstLinkNode.X, robotFirstLinkNode.Y, robotFirstLinkNode.Z, nodeTolerance);
            }
        }

        /// <summary>
        /// Gets the first link node number
        /// </summary>
        public int GetFirstLinkNodeNumber
        {
            get
            {                
                // Returns only the start node number from the model, without building a Node
                // object. The displacement lookups use this number.
                IRobotBar bar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);                
                return bar.StartNode;
            }
        }

        /// <summary>
        /// Gets link length
        /// </summary>
        public double GetE
        {
            get
            {
                return e;
            }
        }

        /// <summary>
        /// Gets link second node
        /// </summary>
        public Node GetSecondLinkNode
        {
            get
            {                
                // Mirrors GetFirstLinkNode but uses the bar's end node.
                IRobotBar bar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);                
                RobotNode robotSecondLinkNode = (RobotNode)robotApp.Project.Structure.Nodes.Get(bar.EndNode);
                return new Node(robotSecondLinkNode.Number, robotSecondLinkNode.X, robotSecondLinkNode.Y, robotSecondLinkNode.Z, nodeTolerance);
            }
        }

        /// <summary>
        /// Gets the second link node number
        /// </summary>
        public int GetSecondNodeLinkNumber
        {
            get
            {                
                // Like GetFirstLinkNodeNumber, it asks Robot each time, so it follows any change
                // to the bar's end node.
                IRobotBar bar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);                
                return bar.EndNode;
            }
        }

        /// <summary>
        /// Gets omega_eccentric list [rad]
        /// </summary>
        public List<double> GetOmegaList
        {
            get
            {
                return omegaList;
            }
        }

        /// <summary>
        /// Gets the bar complete name
        /// </summary>
        public string BarCompleteName
        {
            get
            {
                // Joins number and name with a single space. For example, bar 12 named "Link"
                // gives "12 Link".
                return barNumber.ToString() + " " + barName;
            }
        }

        /// <summary>
        /// Flag to identify if link has to be used for omega_eccentric calculations ot not
        /// </summary>
        public bool IsActiveInOmegaCalculations
        {
            get
            {
                return activeForOmegaCalculations;
            }
        }

        #endregion

        /// <summary>
        /// DM2008Link constructor
        /// </summary>
        public DM2008Link(RobotApplication robotApp, int barNumber, GeometryLinkType geometryLinkType, BarMessageManager barMessageManager, SLVCombinationsList slvCombinationsList, double nodeTolerance, DM2008RobotSchema schema) :
            base(robotApp, barNumber, slvCombinationsList, (geometryLinkType == GeometryLinkType.VERTICAL) ? DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS : DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS, barMessageManager)
        {
            // The field is assigned here as well as being passed to the base constructor. The
            // later model lookups in InitializeProperties depend on it.
            this.robotApp = robotApp;
            this.geometryLinkType = geometryLinkType;
            // A new link starts unmarked, and callers switch it on through ToBeChecked.
            this.toBeChecked = false;
            // Kept for the Node objects built by the node getters until CheckLink supplies a new
            // value.
            this.nodeTolerance = nodeTolerance;

            // Copied once at construction. CreateDetailedNotes passes it to the material notes so
            // they know whether exceptional combinations exist.
            this.containsExceptionalCombinations = slvCombinationsList.ContainsExceptionalCombinations;
            // Must run after robotApp is set, because it reads the bar length from the model.
            this.InitializeProperties(barNumber, schema);
        }

        /// <summary>
        /// It initializes properties
        /// </summary>
        void InitializeProperties(int barNumber, DM2008RobotSchema schema)
        {
            // The link length e is taken directly from the model bar. It drives the short,
            // intermediate and long classification for every combination.
            IRobotBar robotBar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            this.e = robotBar.Length;
            // This default is replaced straight away by the schema value read below.
            this.activeForOmegaCalculations = true;

            string paramValue = "";
            // Looks up the "OmegaEccActive" element parameter by the bar's uniqueId and writes it
            // into paramValue.
            schema.GetElementParameterValue(this.uniqueId, "OmegaEccActive", ref paramValue);
            // Boolean.Parse accepts only "True" or "False", in any letter case and with
            // surrounding white space. It throws FormatException for any other text, so the schema
            // must hold one of these two words.
            this.activeForOmegaCalculations = Boolean.Parse(paramValue);

            // Creates the lists only once. Later runs of CheckLink clear them instead of replacing
            // them.
            InitializeList();
        }

        /// <summary>
        /// Initializes list
        /// </summary>
        void InitializeList()
        {
            // Because the lists are only created here and later cleared, the references returned
            // by the list getters, such as GetOmegaList, stay the same objects across repeated
            // checks.
            this.NedList = new List<double>();
            this.VedList = new List<double>();
            this.MedFirstNodeList = new List<double>();
            this.MedSecondNodeList = new List<double>();
            this.MpLinkList = new List<double>();
            this.VpLinkList = new List<double>();
            this.NplrdList = new List<double>();
            this.NedOnNplrdList = new List<double>();
            this.VedOnVlrdList = new List<double>();
            this.MedOnMlrdList = new List<double>();
            this.linkTypeList = new List<LinkType>();

            this.omegaList = new List<double>();
            this.alfaList = new List<double>();

            this.shortLinkLenghtLimitList = new List<double>();
            this.longLinkLenghtLimitList = new List<double>();
        }

        /// <summary>
        /// Checks link
        /// </summary>
        public void CheckLink(DM2008ECCElementsVerifications dm2008ElementsVerifications, SLVCombinationsList slvCombinationsList, DuctilityClass ductilityClass, int numOfDivisionPoints, double qx, double qy, double qz, double nodeTolerance)
        {
            //Clear all list
            ClearAllList();

            //Initialize section properties
            CalculateSectionProperties(slvCombinationsList);
            // Stored after the section properties are computed. Every node getter called from here
            // on, including those used for rotations, carries this tolerance.
            this.nodeTolerance = nodeTolerance;

            //Init verification flag
            verified = true;

            //Check section class
            int sectionClass = this.section.GetSectionClass.Class;
            // The class must be read after CalculateSectionProperties has run. A failing class
            // does not stop the per-combination checks; it only adds a warning and joins the final
            // verdict below.
            bool sectionClassVerification = false;
            // Ductility type CDB accepts section classes 1 and 2. Every other ductility type
            // accepts class 1 only. For example, a class 2 section passes under CDB and fails
            // otherwise.
            if (ductilityClass.ductilityType == DM2008DuctilityType.CDB)
            {
                if (sectionClass == 1 || sectionClass == 2)
                    sectionClassVerification = true;
                else
                {
                    // The warning goes to the message manager, which also forces the overall
                    // result to not verified further down.
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
                    sectionClassVerification = false;
                }
            }
            else
            {
                if (sectionClass == 1)
                    sectionClassVerification = true;
                else
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
                    sectionClassVerification = false;
                }
            }

            //Loop for checking all Slv combination
            foreach (SLVCombination slvCombination in slvCombinationsList)
            {
                // Unselected combinations are skipped completely and add no list entries. That is
                // why the result lists are indexed by a counter of selected combinations rather
                // than by the combination index.
                if (slvCombination.selected)
                {
                    // verified can only be switched off here, so a single failing combination
                    // makes the whole link fail.
                    if (!CheckCombination(slvCombination, numOfDivisionPoints))
                        verified = false;
                }
            }
            // Built after the per-combination loop, with the same tolerance and the qx, qy, qz
            // factors. The link itself is passed along, so the rotation results can use this
            // object.
            rotationResultList = new RotationResultList(dm2008ElementsVerifications, slvCombinationsList, this, qx, qy, qz, nodeTolerance);
            // The envelope and the verdict both come from the result list just built, which keeps
            // them consistent with CreateNotesRotation.
            rotationEnvelope = rotationResultList.GetMaxRotation;
            rotationVerified = rotationResultList.IsVerified;
            if (!rotationVerified)
                messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.ECC_BRACING_ROTATION_TOO_HIGH);
            // The link passes only if the combination checks, the rotation check and the section
            // class check all passed.
            verified = verified && rotationVerified && sectionClassVerification;

            //From GeneticBar verification generates message errors. If there are messages verification is removed
            if (messageManager.MessageForSingleBar(barNumber) != "")
                verified = false;
            // Any warning already recorded for this bar, such as one from a combination check or
            // from the class check, has just forced verified to false. The summary warning is
            // added only after that test, so it does not influence it during this run.
            if (!verified)
                messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.ECC_BRACING_NOT_VERIFIED);

            //Sets max ratio value
            SetMaxRatio(slvCombinationsList);
        }

        /// <summary>
        /// Sets max ratio value
        /// </summary>
        void SetMaxRatio(SLVCombinationsList slvCombinationsList)
        {
            // Resets the maxima to zero and the names to empty, so a link whose ratios are all
            // zero ends with empty combination names.
            NedOnNplrdMax = 0;
            NedMaxRatioCombName = "";
            VedOnVlrdMax = 0;
            VedMaxRatioCombName = "";
            MedOnMlrdMax = 0;
            MedMaxRatioCombName = "";

            int counter = 0;
            // i walks every combination while counter moves only on selected ones. This maps each
            // selected combination to its entry in the result lists.
            for (int i = 0; i < slvCombinationsList.Count; i++)
            {
                if (slvCombinationsList[i].selected)
                {
                    //NED
                    if (NedOnNplrdList[counter] > NedOnNplrdMax)
                    {
                        NedOnNplrdMax = NedOnNplrdList[counter];
                        // Uses GetCombinationNameForResults, while the note tables print
                        // GetCombinationName.
                        NedMaxRatioCombName = slvCombinationsList[i].GetCombinationNameForResults;
                    }
                    //VED
                    if (VedOnVlrdList[counter] > VedOnVlrdMax)
                    {
                        VedOnVlrdMax = VedOnVlrdList[counter];
                        VedMaxRatioCombName = slvCombinationsList[i].GetCombinationNameForResults;
                    }
                    //MED
                    if (MedOnMlrdList[counter] > MedOnMlrdMax)
                    {
                        MedOnMlrdMax = MedOnMlrdList[counter];
                        MedMaxRatioCombName = slvCombinationsList[i].GetCombinationNameForResults;
                    }
                    // counter advances only inside the selected branch, exactly as
                    // CheckCombination appended entries.
                    counter++;
                }
            }
        }

        /// <summary>
        /// Checks link singolo combinazione
        /// </summary>
        bool CheckCombination(SLVCombination slvCombination, int numOfDivisionPoints)
        {
            if (this.section.IsAnISection)
            {
                // Axial force and shear are sampled along the bar with numOfDivisionPoints. The
                // moments come only from the two end nodes.
                double Ned = slvCombination.GetMaxAbsoluteAction(barNumber, numOfDivisionPoints, ActionType.N); // [N]
                double MedyFirstNode = slvCombination.GetForceByPoint(barNumber, NodePosition.FIRST_NODE, ActionType.MY); // [Nmm]
                double MedySecondNode = slvCombination.GetForceByPoint(barNumber, NodePosition.SECOND_NODE, ActionType.MY); // [Nmm]
                double Ved = slvCombination.GetMaxAbsoluteAction(barNumber, numOfDivisionPoints, ActionType.VZ); // [N]

                // Relazione Beta/alfa
                double alfa = CalculateAlfa(MedyFirstNode, MedySecondNode);

                // The axial resistance depends on whether the combination is exceptional, so it is
                // computed again for each combination.
                double Nplrd = this.section.Nplrd(this.material.Fyk, slvCombination.IsExceptional); // [N]
                // The absolute value makes tension and compression count the same way in the
                // ratio.
                double rNed = Math.Abs(Ned / Nplrd);

                // NOTA BENE: MlRd = Mp,Link = Wpl * fyd     !!! ///
                // Attenzione per le sezioni non simmetriche, Wpl dipende dal segno del momento/azione di verifica, per semplicità poichè sappiamo che vale Wpl = A*0.25*h la formula non varia di molto ai fini del calcolo di MlRD perchè pasa da 0.25 a 0.26
                double MlRd = material.Fyk * section.GetB * section.GetTf * (section.GetH - section.GetTf); // [Nmm]
                // Worked example with Fyk 355, B 200, tf 15, H 400 and tw 10: MlRd =
                // 355·200·15·385 ≈ 410.0e6 Nmm, and VlRd = (355/√3)·10·385 ≈ 789.1e3 N.
                double VlRd = (material.Fyk / Math.Sqrt(3)) * section.GetTw * (section.GetH - section.GetTf); // [N]

                // da Formula 7.7 DM08 in caso di presenza di sforzo normale agente
                if (rNed > 0.15)
                {
                    // With rNed 0.3, MlRd is multiplied by 0.7 and VlRd by √(1 − 0.09) ≈ 0.954. At
                    // exactly 0.15 or below, neither is reduced. The reduced values feed the
                    // ratios, the classification and omega.
                    MlRd *= 1 - rNed;
                    VlRd *= Math.Sqrt(1 - Math.Pow(rNed, 2));
                }

                // verifica relativa all'azione normale
                bool forceCheck = true;
                // The axial check compares the unreduced ratio with 1. The warning is logged once
                // per failing combination.
                if (rNed > 1)
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_AXIAL_FORCE);
                    forceCheck = false;
                }

                // verifica relativa al taglio
                bool shearCheck = true;

                // The shear ratio uses VlRd after any axial reduction.
                double rVed = Math.Abs(Ved / VlRd);
                if (rVed > 1)
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_SHEAR);
                    shearCheck = false;
                }

                // verifica relativa al momento
                bool momentCheck = true;
                // The governing moment ratio is the larger of the two end-moment ratios. For
                // example, ends of 200e6 and −350e6 Nmm with MlRd 410e6 give max(0.488, 0.854) =
                // 0.854.
                double rMedy = Math.Max(Math.Abs(MedyFirstNode / MlRd), Math.Abs(MedySecondNode / MlRd));
                if (rMedy > 1)
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_BENDING);
                    momentCheck = false;
                }

                // calcolo omega
                LinkType linkType = LinkClassification(MlRd, VlRd, alfa);
                // omega is the overstrength of this combination. It uses the resisting action that
                // matches the link type.
                double omega = 0;
                // Intermediate and long links are measured by bending, while short links are
                // measured by shear.
                if (linkType == LinkType.LONG || linkType == LinkType.INTERMEDIATE)
                {
                    double maxMoment = Math.Max(Math.Abs(MedyFirstNode), Math.Abs(MedySecondNode));
                    // If the end moments are close to zero, omega is set to double.MaxValue, so
                    // this combination cannot be the smallest. Otherwise, for example, 1.5·410e6 /
                    // 300e6 ≈ 2.05.
                    if (maxMoment < ActionsCostants.GENERIC_ACTIONS_TOL)
                        omega = double.MaxValue;
                    else
                        omega = 1.5 * MlRd / maxMoment;
                }
                else
                {
                    // The same rule applies for shear. For example, 1.5·789.1e3 / 600e3 ≈ 1.97.
                    if (Math.Abs(Ved) < ActionsCostants.GENERIC_ACTIONS_TOL)
                        omega = double.MaxValue;
                    else
                        omega = 1.5 * VlRd / Math.Abs(Ved);
                }

                // Saving results
                NedList.Add(Ned);
                // Together with the two limits added inside LinkClassification, every list gains
                // exactly one entry in this block. This keeps all lists aligned with the
                // selected-combination counter used by SetMaxRatio and the note tables.
                VedList.Add(Ved);
                MedFirstNodeList.Add(MedyFirstNode);
                MedSecondNodeList.Add(MedySecondNode);
                alfaList.Add(alfa);
                NplrdList.Add(Nplrd);
                MpLinkList.Add(MlRd);
                VpLinkList.Add(VlRd);
                NedOnNplrdList.Add(rNed);
                VedOnVlrdList.Add(rVed);
                MedOnMlrdList.Add(rMedy);
                linkTypeList.Add(linkType);
                omegaList.Add(omega);

                // All three flags are always computed, so each failing check has already added its
                // own warning before this result returns.
                return forceCheck & shearCheck & momentCheck;
            }
            else
            {
                messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.ECC_BRACING_NOT_AN_I_SECTION);
                return false;
            }
        }

        /// <summary>
        /// Calculates alfa coefficients [-]
        /// alpha = rapporto tra il momento minore ed il momento maggiore assunto al segno positivo.
        /// alpha = 1 corrisponde al caso di link reso simmetrico dalla presenza delle cerniere ed è 
        /// il caso del sottomodello studiato con il solo sforzo di taglio. alpha = 0 corrisponde al
        /// caso privo di cerniere ed il modello di riferimento è quello con il solo momento.
        /// </summary>
        double CalculateAlfa(double MedyFirstNode, double MedySecondNode)
        {
            // alfa starts at 1 and keeps that value only when both end moments are below the
            // tolerance.
            double alfa = 1;

            double moment1 = Math.Abs(MedyFirstNode);
            double moment2 = Math.Abs(MedySecondNode);

            if (moment1 < ActionsCostants.GENERIC_ACTIONS_TOL && moment2 < ActionsCostants.GENERIC_ACTIONS_TOL)
                return alfa;

            // The smaller moment is divided by the larger. For example, 200e6 and −50e6 give 0.25.
            // Equal moments give 1, and one moment of zero gives 0, so alfa stays within 0 to 1.
            if (moment1 > moment2)
                alfa = moment2 / moment1;
            else
                alfa = moment1 / moment2;

            return alfa;
        }

        /// <summary>
        /// Links classification
        /// </summary>
        LinkType LinkClassification(double Mlrd, double Vlrd, double alfa)
        {
            // Worked example with Mlrd 410e6, Vlrd 789.1e3 and alfa 0.25: Mlrd/Vlrd ≈ 519.6 mm,
            // the short limit is 0.8·1.25·519.6 ≈ 519.6 mm, and the long limit is 1.5·1.25·519.6 ≈
            // 974.3 mm.
            double linkLimit1 = 0.8 * (1 + alfa) * Mlrd / Vlrd;
            // Both limits are appended on every call, so this method must run exactly once per
            // checked combination to keep the limit lists aligned.
            shortLinkLenghtLimitList.Add(linkLimit1);
            double linkLimit2 = 1.5 * (1 + alfa) * Mlrd / Vlrd;
            longLinkLenghtLimitList.Add(linkLimit2);

            // Using the example limits: e = 400 gives SHORT, e = 700 gives INTERMEDIATE, and e =
            // 1000 gives LONG. A length exactly at the short limit counts as SHORT, and one
            // exactly at the long limit counts as LONG.
            if (e <= linkLimit1)
                return LinkType.SHORT;
            else if (e < linkLimit2)
                return LinkType.INTERMEDIATE;
            else
                return LinkType.LONG;
        }

        /// <summary>
        /// Clear all lists
        /// </summary>
        void ClearAllList()
        {
            // Clears the lists in place so that the list objects created in InitializeList are
            // reused by each run.
            NedList.Clear();
            VedList.Clear();
            MedFirstNodeList.Clear();
            MedSecondNodeList.Clear();
            MpLinkList.Clear();
            VpLinkList.Clear();
            NplrdList.Clear();
            NedOnNplrdList.Clear();
            VedOnVlrdList.Clear();
            MedOnMlrdList.Clear();
            linkTypeList.Clear();

            omegaList.Clear();
            alfaList.Clear();

            shortLinkLenghtLimitList.Clear();
            longLinkLenghtLimitList.Clear();
        }

        /// <summary>
        /// Converts LinkType to string
        /// </summary>
        string LinkTypeToString(LinkType linkType)
        {
            // Any value outside the three cases gives an empty label.
            string stringLinkType = "";
            switch (linkType)
            {
                case LinkType.SHORT:
                    stringLinkType = Texts.Short;
                    break;
                case LinkType.INTERMEDIATE:
                    stringLinkType = Texts.Intermediate;
                    break;
                case LinkType.LONG:
                    stringLinkType = Texts.Long;
                    break;
            }
            return stringLinkType;
        }

        /// <summary>
        /// Gets link info for the selection
        /// </summary>
        public object[] ToDataGridViewLinkSelection(REXUnits rexUnits)
        {
            //Return the list of ISectionVerificationsTableLine elements            
            return new object[]
            {
                this.definition,
                this.section.GetSectionName,
                FormatFunctions.FormatValue(rexUnits, this.e, EUnitType.Dimensions_Length, true),
                material.Name                    
            };
        }

        /// <summary>
        /// Gets link info for the verification
        /// </summary>
        public object[] ToDataGridViewLinkVerification(REXUnits rexUnits)
        {           
            //Return the list of ISectionVerificationsTableLine elements            
            return new object[]
            {
                this.definition,                
                verified ? Images.Verified : Images.NotVerified,                
                FormatFunctions.FormatValue(rexUnits, this.NedOnNplrdMax, EUnitType.Other_Coefficient, false),
                this.NedMaxRatioCombName,                
                FormatFunctions.FormatValue(rexUnits, this.VedOnVlrdMax, EUnitType.Other_Coefficient, false),
                this.VedMaxRatioCombName,                
                FormatFunctions.FormatValue(rexUnits, this.MedOnMlrdMax, EUnitType.Other_Coefficient, false),
                this.MedMaxRatioCombName,                
                FormatFunctions.FormatValue(rexUnits, this.rotationEnvelope.maxRotation, EUnitType.Dimensions_Angle, true),
                FormatFunctions.FormatValue(rexUnits, this.rotationEnvelope.rotationLimit, EUnitType.Dimensions_Angle, true),
                this.rotationEnvelope.combinationName
            };
        }

        //Horizontal links

        /// <summary>
        /// Gets the node displacement
        /// </summary>
        double[] GetNodeDisplacement(SLVCombination slvCombination, int nodeNumber, double qx, double qy, double qz)
        {
            // Scales the first three displacement components by qx, qy and qz. For example, a
            // displacement of 2 mm along X with qx 4 becomes 8 mm.
            double[] nodeDisplacement = slvCombination.GetNodeDisplacement(nodeNumber);
            nodeDisplacement[0] = nodeDisplacement[0] * qx;
            nodeDisplacement[1] = nodeDisplacement[1] * qy;
            nodeDisplacement[2] = nodeDisplacement[2] * qz;
            return nodeDisplacement;
        }

        /// <summary>
        /// Gets the deformed direction [-]
        /// </summary>
        double[] GetDeformedDirection(SLVCombination slvCombination, double qx, double qy, double qz)
        {
            // Both ends use the same scaled displacements, so the result is the chord from the
            // displaced first node to the displaced second node.
            double[] firsLinkNodeDisplacement = GetNodeDisplacement(slvCombination, this.GetFirstLinkNodeNumber, qx, qy, qz);

            double[] secondLinkNodeDisplacement = GetNodeDisplacement(slvCombination, this.GetSecondNodeLinkNumber, qx, qy, qz);

            // For example, nodes at (0,0,0) and (0,0,3000) with scaled displacements (0,0,0) and
            // (30,0,0) give the direction (30, 0, 3000).
            return new double[]
            {
                this.GetSecondLinkNode.GetX + secondLinkNodeDisplacement[0] - (this.GetFirstLinkNode.GetX + firsLinkNodeDisplacement[0]),
                this.GetSecondLinkNode.GetY + secondLinkNodeDisplacement[1] - (this.GetFirstLinkNode.GetY + firsLinkNodeDisplacement[1]),
                this.GetSecondLinkNode.GetZ + secondLinkNodeDisplacement[2] - (this.GetFirstLinkNode.GetZ + firsLinkNodeDisplacement[2])
            };
        }

        /// <summary>
        /// Gets the undeformed direction [-]
        /// </summary>
        double[] GetUndeformedDirection()
        {
            // The vector is not normalised. CalculateRotation divides by the lengths itself.
            return new double[]
            {
                this.GetSecondLinkNode.GetX - this.GetFirstLinkNode.GetX,
                this.GetSecondLinkNode.GetY - this.GetFirstLinkNode.GetY,
                this.GetSecondLinkNode.GetZ - this.GetFirstLinkNode.GetZ,
            };
        }

        /// <summary>
        /// Gets link rotation [rad]
        /// </summary>
        public double GetLinkRotation(DM2008ECCElementsVerifications dm2008ElementsVerifications, SLVCombination slvCombination, double qx, double qy, double qz, double directionTolerance)
        {
            // Vertical links are measured on their own chord. Every other geometry type is
            // measured against the connected beams.
            if (this.geometryLinkType == GeometryLinkType.VERTICAL)
                return GetRotationForVerticalLink(slvCombination, qx, qy, qz);
            else
                return GetRotationForHorizontalLink(dm2008ElementsVerifications, slvCombination, qx, qy, qz, directionTolerance);
        }

        /// <summary>
        /// Gets link rotation [rad]
        /// </summary>
        double GetRotationForVerticalLink(SLVCombination slvCombination, double qx, double qy, double qz)
        {
            // The rotation is the angle between the chord before and after scaled displacement.
            // Using the example above, (0,0,3000) against (30,0,3000) gives about 0.01 rad.
            double[] directionOld = GetUndeformedDirection();
            double[] directionNew = GetDeformedDirection(slvCombination, qx, qy, qz);
            return CalculateRotation(directionOld, directionNew);
        }

        /// <summary>
        /// Calculates the angle between 2 directions
        /// </summary>
        double CalculateRotation(double[] directionOld, double[] directionNew)
        {
            // This is the dot product. It only becomes the cosine after the division by both
            // lengths in the return line.
            double cos = directionNew[0] * directionOld[0] + directionNew[1] * directionOld[1] + directionNew[2] * directionOld[2];
            double normDeformedDir = Math.Sqrt(Math.Pow(directionNew[0], 2) + Math.Pow(directionNew[1], 2) + Math.Pow(directionNew[2], 2));
            double normNotDeformedDir = Math.Sqrt(Math.Pow(directionOld[0], 2) + Math.Pow(directionOld[1], 2) + Math.Pow(directionOld[2], 2));
            // Math.Acos returns values from 0 to π, so the angle is unsigned and the order of the
            // two arguments does not matter.
            return Math.Acos(cos / (normDeformedDir * normNotDeformedDir));
        }

        /// <summary>
        /// Gets link rotation [rad]
        /// </summary>
        double GetRotationForHorizontalLink(DM2008ECCElementsVerifications dm2008ElementsVerifications, SLVCombination slvCombination, double qx, double qy, double qz, double directionTolerance)
        {
            // Stays 0 when there are no connected beams or more than two, after the matching
            // warning is logged.
            double linkRotation = 0;

            //Searching beams connected to the link
            List<DM2008BracingElement> linkedBeams = GetBeams(dm2008ElementsVerifications, directionTolerance);

            // One beam connected at either end is allowed. The two-beam case covers a link with a
            // beam on each side.
            if (linkedBeams.Count == 0)
                messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.ECC_BRACING_HORIZONTAL_LINK_NO_BEAMS_CONNECTED);
            else if (linkedBeams.Count == 1)
            {
                //Getting deformed direction
                double[] firstBeamDeformedDirection = linkedBeams[0].GetDeformedDirection(slvCombination, qx, qy, qz);
                double[] linkDeformedDirection = GetDeformedDirection(slvCombination, qx, qy, qz);

                //Getting undeformed direction
                double[] firstBeamUndeformedDirection = linkedBeams[0].GetUndeformedDirection();
                double[] linkUndeformedDirection = GetUndeformedDirection();

                //Calculating angles
                double firstBeamRotation = CalculateRotation(firstBeamDeformedDirection, linkUndeformedDirection);                
                // Subtracts the angle between the deformed beam and the undeformed link from the
                // angle between the deformed beam and the deformed link. This leaves the link's
                // own turn relative to the beam. For example, 0.012 and 0.004 give 0.008 rad.
                linkRotation = Math.Abs(CalculateRotation(firstBeamDeformedDirection, linkDeformedDirection) - firstBeamRotation);
            }
            else if (linkedBeams.Count == 2)
            {
                //Getting deformed direction
                double[] firstBeamDeformedDirection = linkedBeams[0].GetDeformedDirection(slvCombination, qx, qy, qz);
                double[] linkDeformedDirection = GetDeformedDirection(slvCombination, qx, qy, qz);
                double[] secondBeamDeformedDirection = linkedBeams[1].GetDeformedDirection(slvCombination, qx, qy, qz);

                //Getting undeformed direction
                double[] firstBeamUndeformedDirection = linkedBeams[0].GetUndeformedDirection();
                double[] secondBeamUndeformedDirection = linkedBeams[1].GetUndeformedDirection();
                double[] linkUndeformedDirection = GetUndeformedDirection();

                //Calculating angles
                double firstBeamRotation = CalculateRotation(firstBeamDeformedDirection, linkUndeformedDirection);
                // Each beam is handled as in the one-beam case, using the same undeformed link
                // chord as reference.
                double secondBeamRotation = CalculateRotation(secondBeamDeformedDirection, linkUndeformedDirection);
                double fistBeamDelta = Math.Abs(CalculateRotation(firstBeamDeformedDirection, linkDeformedDirection)) - Math.Abs(firstBeamRotation);
                double secondBeamDelta = Math.Abs(CalculateRotation(secondBeamDeformedDirection, linkDeformedDirection)) - Math.Abs(secondBeamRotation);
                // The larger of the two deltas governs. For example, deltas of 0.008 and −0.011
                // rad give 0.011.
                linkRotation = Math.Max(Math.Abs(fistBeamDelta), Math.Abs(secondBeamDelta));
            }
            else
            {
                // More than two parallel beams sharing a node cannot be resolved, so the rotation
                // returned stays 0.
                messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.ECC_BRACING_HORIZONTAL_LINK_MORE_THAN_TWO_BEAMS_CONNECTED);
            }

            return linkRotation;
        }

        /// <summary>
        /// Gets the list of beams linked to the link
        /// </summary>
        List<DM2008BracingElement> GetBeams(DM2008ECCElementsVerifications dm2008ElementsVerifications, double tolerance)
        {
            List<DM2008BracingElement> linkedBeams = new List<DM2008BracingElement>();
            // Only the first two direction values of the link are kept, which is all AreParallel
            // compares.
            double[] linkDirection = GetBarDirection(barNumber);

            foreach (DM2008BracingElement element in dm2008ElementsVerifications.GetElementList)
            {
                // Columns and braces in the element list are ignored. Only elements typed as BEAM
                // are considered.
                if (element.GetBracingElementType == EccentricBracingElementType.BEAM)
                {
                    // A beam qualifies only if it shares a node with the link and is parallel to
                    // it within the tolerance.
                    if (HasACommonNode(element))
                        if (AreParallel(linkDirection[0], linkDirection[1], element.BarNumber, tolerance))
                            linkedBeams.Add(element);
                }
            }
            return linkedBeams;
        }

        /// <summary>
        /// Checks if the link has a common node with the beam
        /// </summary>
        bool HasACommonNode(DM2008BracingElement element)
        {
            Node firstBeamNode = element.GetElementFirstNode;
            Node secondBeamNode = element.GetElementSecondNode;
            Node linkFirstNode = GetFirstLinkNode;
            Node linkSecondNode = GetSecondLinkNode;

            // A shared node in any of the four end pairings counts, so a beam drawn from either
            // end of the link is found.
            if (firstBeamNode == linkFirstNode || firstBeamNode == linkSecondNode || secondBeamNode == linkFirstNode || secondBeamNode == linkSecondNode)
                return true;
            return false;
        }

        /// <summary>
        /// Checks if a lnk and a beam are parallel
        /// </summary>
        bool AreParallel(double linkLx, double linkMx, int beamNumber, double tolerance)
        {
            double[] beamDirection = GetBarDirection(beamNumber);
            // Same or opposite direction, so a beam drawn in the opposite direction still counts
            // as parallel. Example: link (1, 0) and beam (−0.999, 0.02) pass with a tolerance of 0.05.
            bool same = Math.Abs(linkLx - beamDirection[0]) < tolerance && Math.Abs(linkMx - beamDirection[1]) < tolerance;
            bool opposite = Math.Abs(linkLx + beamDirection[0]) < tolerance && Math.Abs(linkMx + beamDirection[1]) < tolerance;
            return same || opposite;
        }

        /// <summary>
        /// Gets a bar direction components
        /// </summary>
        double[] GetBarDirection(int barNum)
        {
            // GetLocalMtx returns nine values from the model bar. Only the first two are returned,
            // so the parallel test compares X and Y components only.
            double directionX, directionY, directionZ, directionU, directionV, directionW, thetaX, thetaY, thetaZ;
            ((IRobotBar)robotApp.Project.Structure.Bars.Get(barNum)).GetLocalMtx(out directionX, out directionY, out directionZ, out directionU, out directionV, out directionW, out thetaX, out thetaY, out thetaZ);            
            return new double[] { directionX, directionY };
        }

        /// <summary>
        /// Gets LinkType in a slv combination
        /// </summary>
        public LinkType GetLinkType(int combinationIndex)
        {
            // The index counts selected combinations only, as in the result lists. An index past
            // the last checked combination throws ArgumentOutOfRangeException.
            return linkTypeList[combinationIndex];
        }

        //Notes
        /// <summary>
        /// Creates notes for a model verification
        /// </summary>
        public void CreateDetailedNotes(IXHTMLDocument Doc, SLVCombinationsList slvCombinationsList, REXUnits rexUnits)
        {
            // Turns off header numbering for the whole document, not only for this link's section.
            Doc.NumberedHeaders = false; //Not create numeration for headers
            IXHTMLElement body = Doc.Body;            
            // The title is a localised prefix followed by the bar number only. BarCompleteName
            // also adds the bar name.
            string barName = Texts.NOTE_title_Eccentric_Bracing_Link_Bar + barNumber.ToString();
            body.AddLineBreak();
            // Every later part of the note is placed inside this blockquote.
            IXHTMLElement poem = body.AddBlockquote();
            IXHTMLTable table = poem.AddTable();
            // The header table has two columns: the title on the left and, on the right, a nested
            // one-column table with the status image and the governing ratio.
            table.Columns = 2;
            table.AddRow();
            table.get_Cell(1, 1).AddHeader(1, barName);
            IXHTMLTable compositeTable = table.get_Cell(1, 2).AddTable();
            compositeTable.Columns = 1;
            compositeTable.AddRow();
            // The image follows the verified flag from the last CheckLink run.
            if (verified)
                compositeTable.get_Cell(1, 1).AddImageStd(ROHTMLStdImages.RH_STD_IMG_VERIFIED).AddAttribute("align", "right");
            else
                compositeTable.get_Cell(1, 1).AddImageStd(ROHTMLStdImages.RH_STD_IMG_UNVERIFIED).AddAttribute("align", "right");
            compositeTable.AddRow();
            // The ratio shown is GetMaxGenericRatio, which combines the rotation ratios with the
            // three force ratios.
            compositeTable.get_Cell(2, 1).AddText(Texts.Ratio + FormatFunctions.FormatValue(rexUnits, GetMaxGenericRatio, EUnitType.Other_Coefficient, false));
            table.AutoFormat(ROHTMLTableFormats.RH_TABLE_PLAIN1);            
            poem.AddLineBreak();

            //Write warnings
            string warnings = messageManager.MessageForSingleBar(barNumber);
            // The warnings block appears only when the message manager holds text for this bar.
            if (warnings != "")
            {
                poem.AddLine(Texts.Title_warnings + "\n");
                poem.AddLine(warnings);
                poem.AddLineBreak();
            }
            
            // The section, material and class notes are written by their own objects into the same
            // blockquote, in this order.
            poem.AddLine(Texts.Title_Section_table + " " + this.section.GetSectionName + "\n");            
            this.section.CreateNotes(poem, rexUnits);            
            poem.AddLineBreak();
            
            poem.AddLine(Texts.Title_material + "\n");            
            this.material.CreateNotes(poem, containsExceptionalCombinations, rexUnits);            
            poem.AddLineBreak();

            poem.AddLine(Texts.Title_section_class + "\n");
            this.section.GetSectionClass.CreateNotes(poem, rexUnits);
            poem.AddLineBreak();

            // The four tables that follow all depend on the lists and rotation results from
            // CheckLink, so these notes need a completed check.
            poem.AddLine(Texts.Title_Link_classification_table + "\n");           
            CreateTableLinkType(poem, slvCombinationsList, rexUnits);            
            poem.AddLineBreak();
            
            poem.AddLine(Texts.Title_Link_section_table + "\n");            
            CreateTableLinkSectionVerification(poem, slvCombinationsList, rexUnits);            
            poem.AddLineBreak();

            poem.AddLine(Texts.Title_Link_rotation_table + "\n");
            CreateNotesRotation(poem, rexUnits);
            poem.AddLineBreak();

            poem.AddLine(Texts.Title_omega);
            CreateNotesOmega(poem, slvCombinationsList, rexUnits);
            poem.AddLineBreak();
        }

        /// <summary>
        /// Creates table for link type verification
        /// </summary>
        public IXHTMLTable CreateTableLinkType(IXHTMLElement poem, SLVCombinationsList slvCombinationsList, REXUnits rexUnits)
        {
            poem.AddLineBreak();
            IXHTMLTable newTable = poem.AddTable();
            // Nine columns: combination, axial ratio, both end moments, alfa, VlRd, MlRd, e and
            // link type.
            newTable.Columns = 9;

            //Table header
            newTable.AddRow();
            newTable.get_Cell(1, 1).AddText(Texts.Column_Combination);
            newTable.get_Cell(1, 2).AddText("N"); newTable.get_Cell(1, 2).AddSubscript("ed"); newTable.get_Cell(1, 2).AddText("/N"); newTable.get_Cell(1, 2).AddSubscript("pl,rd");
            newTable.get_Cell(1, 3).AddText("M"); newTable.get_Cell(1, 3).AddSubscript("ed,1");
            newTable.get_Cell(1, 4).AddText("M"); newTable.get_Cell(1, 4).AddSubscript("ed,2");
            newTable.get_Cell(1, 5).AddSymbol("a");
            newTable.get_Cell(1, 6).AddText("V"); newTable.get_Cell(1, 6).AddSubscript("l,rd");
            newTable.get_Cell(1, 7).AddText("M"); newTable.get_Cell(1, 7).AddSubscript("l,rd");
            newTable.get_Cell(1, 8).AddText("e");
            newTable.get_Cell(1, 9).AddText(Texts.Title_link_type);
            
            // Row 1 is the header, so data rows start at 2. resultIndex advances only for selected
            // combinations to match the result lists.
            int newRowIndex = 2;
            int resultIndex = 0;
            for (int i = 0; i < slvCombinationsList.Count; i++)
            {
                if (slvCombinationsList[i].selected)
                {
                    bool verified = (NedOnNplrdList[resultIndex] <= 1 && VedOnVlrdList[resultIndex] <= 1 && MedOnMlrdList[resultIndex] <= 1) ? true : false;

                    newTable.AddRow();
                    // Uses GetCombinationName, while SetMaxRatio stores
                    // GetCombinationNameForResults.
                    newTable.get_Cell(newRowIndex, 1).AddText(slvCombinationsList[i].GetCombinationName);
                    newTable.get_Cell(newRowIndex, 2).AddText(FormatFunctions.FormatValue(rexUnits, NedOnNplrdList[resultIndex], EUnitType.Other_Coefficient, false));
                    newTable.get_Cell(newRowIndex, 3).AddText(FormatFunctions.FormatValue(rexUnits, MedFirstNodeList[resultIndex], EUnitType.Forces_Moment, true));
                    newTable.get_Cell(newRowIndex, 4).AddText(FormatFunctions.FormatValue(rexUnits, MedSecondNodeList[resultIndex], EUnitType.Forces_Moment, true));
                    newTable.get_Cell(newRowIndex, 5).AddText(FormatFunctions.FormatValue(rexUnits, alfaList[resultIndex], EUnitType.Other_Coefficient, false));
                    newTable.get_Cell(newRowIndex, 6).AddText(FormatFunctions.FormatValue(rexUnits, VpLinkList[resultIndex], EUnitType.Forces_Force, true));
                    newTable.get_Cell(newRowIndex, 7).AddText(FormatFunctions.FormatValue(rexUnits, MpLinkList[resultIndex], EUnitType.Forces_Moment, true));
                    // e is the same on every row, because the link length does not change between
                    // combinations.
                    newTable.get_Cell(newRowIndex, 8).AddText(FormatFunctions.FormatValue(rexUnits, e, EUnitType.Dimensions_Length, true));
                    // The type shown is the one LinkClassification chose with this combination's
                    // alfa and reduced resistances.
                    newTable.get_Cell(newRowIndex, 9).AddText(LinkTypeToString(linkTypeList[resultIndex]));

                    newRowIndex++;
                    resultIndex++;
                }
            }
            newTable.AutoFormat(ROHTMLTableFormats.RH_TABLE_HJL_CLASSIC3);            
            return newTable;
        }

        /// <summary>
        /// Creates table for section verifications
        /// </summary>
        public IXHTMLTable CreateTableLinkSectionVerification(IXHTMLElement poem, SLVCombinationsList slvCombinationsList, REXUnits rexUnits)
        {
            poem.AddLineBreak();
            IXHTMLTable newTable = poem.AddTable();
            // Eleven columns: combination, axial values and ratio, both end moments, VlRd, shear
            // ratio, MlRd, moment ratio and status.
            newTable.Columns = 11;

            //Table header
            newTable.AddRow();
            newTable.get_Cell(1, 1).AddText(Texts.Column_Combination);
            newTable.get_Cell(1, 2).AddText("N"); newTable.get_Cell(1, 2).AddSubscript("ed");
            newTable.get_Cell(1, 3).AddText("N"); newTable.get_Cell(1, 3).AddSubscript("pl,rd");
            newTable.get_Cell(1, 4).AddText("N"); newTable.get_Cell(1, 4).AddSubscript("ed"); newTable.get_Cell(1, 4).AddText("/N"); newTable.get_Cell(1, 4).AddSubscript("pl,rd");
            newTable.get_Cell(1, 5).AddText("M"); newTable.get_Cell(1, 5).AddSubscript("ed,1");
            newTable.get_Cell(1, 6).AddText("M"); newTable.get_Cell(1, 6).AddSubscript("ed,2");
            newTable.get_Cell(1, 7).AddText("V"); newTable.get_Cell(1, 7).AddSubscript("l,rd");
            newTable.get_Cell(1, 8).AddText("V"); newTable.get_Cell(1, 8).AddSubscript("ed"); newTable.get_Cell(1, 8).AddText("/V"); newTable.get_Cell(1, 8).AddSubscript("l,rd");
            newTable.get_Cell(1, 9).AddText("M"); newTable.get_Cell(1, 9).AddSubscript("l,rd");
            newTable.get_Cell(1, 10).AddText("M"); newTable.get_Cell(1, 10).AddSubscript("ed"); newTable.get_Cell(1, 10).AddText("/M"); newTable.get_Cell(1, 10).AddSubscript("l,rd");
            newTable.get_Cell(1, 11).AddText(Texts.COLUMN_element_status);

            int newRowIndex = 2;
            int resultIndex = 0;
            bool verified = true;
            for (int i = 0; i < slvCombinationsList.Count; i++)
            {
                if (slvCombinationsList[i].selected)
                {
                    // The row status checks only the three force ratios against 1. Section class
                    // and rotation are left out, so a row can be marked passing while the link as
                    // a whole fails.
                    verified = (NedOnNplrdList[resultIndex] <= 1 && VedOnVlrdList[resultIndex] <= 1 && MedOnMlrdList[resultIndex] <= 1) ? true : false;

                    //Table body
                    newTable.AddRow();
                    newTable.get_Cell(newRowIndex, 1).AddText(slvCombinationsList[i].GetCombinationName);
                    newTable.get_Cell(newRowIndex, 2).AddText(FormatFunctions.FormatValue(rexUnits, NedList[resultIndex], EUnitType.Forces_Force, true));
                    newTable.get_Cell(newRowIndex, 3).AddText(FormatFunctions.FormatValue(rexUnits, NplrdList[resultIndex], EUnitType.Forces_Force, true));
                    newTable.get_Cell(newRowIndex, 4).AddText(FormatFunctions.FormatValue(rexUnits, NedOnNplrdList[resultIndex], EUnitType.Other_Coefficient, false));
                    newTable.get_Cell(newRowIndex, 5).AddText(FormatFunctions.FormatValue(rexUnits, MedFirstNodeList[resultIndex], EUnitType.Forces_Moment, true));
                    newTable.get_Cell(newRowIndex, 6).AddText(FormatFunctions.FormatValue(rexUnits, MedSecondNodeList[resultIndex], EUnitType.Forces_Moment, true));
                    newTable.get_Cell(newRowIndex, 7).AddText(FormatFunctions.FormatValue(rexUnits, VpLinkList[resultIndex], EUnitType.Forces_Force, true));
                    newTable.get_Cell(newRowIndex, 8).AddText(FormatFunctions.FormatValue(rexUnits, VedOnVlrdList[resultIndex], EUnitType.Other_Coefficient, false));
                    newTable.get_Cell(newRowIndex, 9).AddText(FormatFunctions.FormatValue(rexUnits, MpLinkList[resultIndex], EUnitType.Forces_Moment, true));
                    newTable.get_Cell(newRowIndex, 10).AddText(FormatFunctions.FormatValue(rexUnits, MedOnMlrdList[resultIndex], EUnitType.Other_Coefficient, false));

                    // Column 11 gets the passing or failing image for this row.
                    ImagesFunction.AddImageVerified(newTable.get_Cell(newRowIndex, 11), verified);                    
                    newRowIndex++;
                    resultIndex++;
                }
            }
            newTable.AutoFormat(ROHTMLTableFormats.RH_TABLE_HJL_CLASSIC3);            
            return newTable;
        }

        /// <summary>
        /// Creates table for link rotation
        /// </summary>
        public IXHTMLTable CreateNotesRotation(IXHTMLElement poem, REXUnits rexUnits)
        {
            poem.AddLineBreak();
            IXHTMLTable newTable = poem.AddTable();
            // Seven columns. The rows are filled by each RotationResult, one per entry in
            // rotationResultList.
            newTable.Columns = 7;

            //Table header
            newTable.AddRow();
            newTable.get_Cell(1, 1).AddText(Texts.COLUMN_member);
            newTable.get_Cell(1, 2).AddText(Texts.Column_GeometryLinkType);
            newTable.get_Cell(1, 3).AddText(Texts.COLUMN_link_type);
            newTable.get_Cell(1, 4).AddText(Texts.Column_Combination);
            newTable.get_Cell(1, 5).AddSymbol("q"); newTable.get_Cell(1, 5).AddSubscript("p");
            newTable.get_Cell(1, 6).AddSymbol("q"); newTable.get_Cell(1, 6).AddSubscript("p,lim");
            newTable.get_Cell(1, 7).AddText(Texts.COLUMN_element_status);

            //Table body
            int newRowIndex = 2;            
            // rotationResultList must have been built by CheckLink before this table can be
            // written.
            foreach (RotationResult rotationResult in rotationResultList)
            {
                rotationResult.AddRotationNote(newTable, newRowIndex, rexUnits);
                newRowIndex++;
            }
            newTable.AutoFormat(ROHTMLTableFormats.RH_TABLE_HJL_CLASSIC3);
            return newTable;
        }

        /// <summary>
        /// Creates table for omega_eccentric
        /// </summary>
        public IXHTMLTable CreateNotesOmega(IXHTMLElement poem, SLVCombinationsList slvCombinationsList, REXUnits rexUnits)
        {
            poem.AddLineBreak();
            // States whether this link takes part in the omega calculations, based on the
            // OmegaEccActive value read at construction.
            poem.AddText((activeForOmegaCalculations) ? Texts.Links_omega_active : Texts.Links_omega_not_active);
            poem.AddLineBreak();

            IXHTMLTable newTable = poem.AddTable();
            // Eight columns: the combination, two groups of symbol, value and unit, and omega.
            newTable.Columns = 8;

            //Table header
            newTable.AddRow();
            newTable.get_Cell(1, 1).AddText(Texts.Column_Combination);
            newTable.get_Cell(1, 2).AddText(Texts.Column_Symbol);
            newTable.get_Cell(1, 3).AddText(Texts.Column_Value);
            newTable.get_Cell(1, 4).AddText(Texts.Column_Unit);
            newTable.get_Cell(1, 5).AddText(Texts.Column_Symbol);
            newTable.get_Cell(1, 6).AddText(Texts.Column_Value);
            newTable.get_Cell(1, 7).AddText(Texts.Column_Unit);
            newTable.get_Cell(1, 8).AddSymbol("W");

            //Table body
            int resultIndex = 0;
            int newRowIndex = 2;            
            foreach (SLVCombination slvCombination in slvCombinationsList)
            {
                if (slvCombination.selected)
                {
                    //Getting row
                    newTable.AddRow();
                    newTable.get_Cell(newRowIndex, 1).AddText(slvCombination.GetCombinationName);
                    //Creation of 1st link type table (V)
                    if (linkTypeList[resultIndex] == LinkType.SHORT)
                    {
                        // <Vl,rd> column
                        newTable.get_Cell(newRowIndex, 2).AddText("V"); newTable.get_Cell(newRowIndex, 2).AddSubscript("l,rd");
                        newTable.get_Cell(newRowIndex, 3).AddText(FormatFunctions.FormatValue(rexUnits, VpLinkList[resultIndex], EUnitType.Forces_Force, false));
                        newTable.get_Cell(newRowIndex, 4).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Forces_Force));

                        // <Ved> column
                        newTable.get_Cell(newRowIndex, 5).AddText("V"); newTable.get_Cell(newRowIndex, 5).AddSubscript("ed");
                        newTable.get_Cell(newRowIndex, 6).AddText(FormatFunctions.FormatValue(rexUnits, VedList[resultIndex], EUnitType.Forces_Force, false));
                        newTable.get_Cell(newRowIndex, 7).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Forces_Force));
                    }
                    //Creation of 2st link type table (M+)
                    else
                    {
                        double Medmax = 0;
                        double Medmin = 0;
                        // Medmax always holds the first-node moment and Medmin the second-node
                        // moment. The larger one is chosen below.
                        Medmax = Math.Abs(MedFirstNodeList[resultIndex]);                        
                        Medmin = Math.Abs(MedSecondNodeList[resultIndex]);

                        // <Ml,rd> column
                        newTable.get_Cell(newRowIndex, 2).AddText("M"); newTable.get_Cell(newRowIndex, 2).AddSubscript("l,rd");
                        newTable.get_Cell(newRowIndex, 3).AddText(FormatFunctions.FormatValue(rexUnits, MpLinkList[resultIndex], EUnitType.Forces_Moment, false));
                        newTable.get_Cell(newRowIndex, 4).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Forces_Moment));

                        // <Medmax> column
                        newTable.get_Cell(newRowIndex, 5).AddText("M"); newTable.get_Cell(newRowIndex, 5).AddSubscript((Medmax > Medmin) ? "ed,1" : "ed,2");
                        newTable.get_Cell(newRowIndex, 6).AddText(FormatFunctions.FormatValue(rexUnits, (Medmax > Medmin) ? Medmax : Medmin, EUnitType.Forces_Moment, false));
                        newTable.get_Cell(newRowIndex, 7).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Forces_Moment));
                    }
                    // omega prints double.MaxValue for a combination whose governing action was
                    // below the tolerance.
                    newTable.get_Cell(newRowIndex, 8).AddText(FormatFunctions.FormatValue(rexUnits, omegaList[resultIndex], EUnitType.Other_Coefficient, false));
                    newRowIndex++;
                    resultIndex++;
                }
            }
            newTable.AutoFormat(ROHTMLTableFormats.RH_TABLE_HJL_CLASSIC3);
            return newTable;
        }

        /// <summary>
        /// Adds table row for model verification
        /// </summary>
        public void AddElementNote(IXHTMLTable table, int rowIndex, REXUnits rexUnits)
        {
            //Getting row
            table.AddRow();

            //Creation of new row elements
            table.get_Cell(rowIndex, 1).AddText(barNumber.ToString() + " " + barName);
            // The caller's rowIndex must equal the row that AddRow has just created. The row uses
            // the maxima from SetMaxRatio and the envelope from CheckLink, so CheckLink must have
            // run.
            table.get_Cell(rowIndex, 2).AddText(FormatFunctions.FormatValue(rexUnits, NedOnNplrdMax, EUnitType.Other_Coefficient, false));
            table.get_Cell(rowIndex, 3).AddText(NedMaxRatioCombName);
            table.get_Cell(rowIndex, 4).AddText(FormatFunctions.FormatValue(rexUnits, VedOnVlrdMax, EUnitType.Other_Coefficient, false));
            table.get_Cell(rowIndex, 5).AddText(VedMaxRatioCombName);
            table.get_Cell(rowIndex, 6).AddText(FormatFunctions.FormatValue(rexUnits, MedOnMlrdMax, EUnitType.Other_Coefficient, false));
            table.get_Cell(rowIndex, 7).AddText(MedMaxRatioCombName);
            table.get_Cell(rowIndex, 8).AddText(FormatFunctions.FormatValue(rexUnits, rotationEnvelope.maxRotation, EUnitType.Dimensions_Angle, true));
            table.get_Cell(rowIndex, 9).AddText(FormatFunctions.FormatValue(rexUnits, rotationEnvelope.rotationLimit, EUnitType.Dimensions_Angle, true));
            table.get_Cell(rowIndex, 10).AddText(rotationEnvelope.combinationName);
            // Column 11 shows the overall verdict, which, unlike the per-row status in the section
            // table, includes rotation, section class and any recorded warnings.
            ImagesFunction.AddImageVerified(table.get_Cell(rowIndex, 11), verified);
        }
    }
}
