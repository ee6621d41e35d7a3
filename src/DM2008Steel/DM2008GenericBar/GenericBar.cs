/*
 * WRAPS ONE BAR OF A ROBOT MODEL AS THE BASE FOR DM2008 STEEL CHECKS. THE CONSTRUCTOR STORES THE
 * ROBOT APPLICATION, ELEMENT TYPE AND MESSAGE MANAGER, THEN READS THE BAR'S NUMBER, ID, NAME,
 * LENGTH, MATERIAL AND SECTION FROM THE MODEL ONCE. DERIVED CLASSES CALL
 * CALCULATESECTIONPROPERTIES WITH THE SLV COMBINATIONS TO PREPARE SECTION VALUES FOR CALCULATIONS.
 * NODE NUMBERS AND NODES ARE READ FROM THE MODEL AGAIN ON EVERY CALL.
 */
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008Section;
using DM2008Steel.DM2008SteelMaterial;
using RobotOM;

namespace DM2008Steel.DM2008GenericBar
{
    public abstract class GenericBar
    {
        // PROPERTIES ARE DECLARED PROTECTED IN ORDER TO PERMIT TO THE CLASSES THAT INHERIT FROM THIS CLASS, TO ACCESS THEM
        // GENERIC PROPERTIES INITIALIZATION

        protected RobotApplication robotApp;
        protected int barNumber;
        protected string barName;
        protected string definition;
        protected double barLength;
        protected SteelMaterial material;
        protected BarSection section;
        protected int uniqueId;
        protected DM2008SteelElementType steelElementType;
        protected BarMessageManager messageManager;
        /// <summary>
        /// SET TO TRUE BY THE CONSTRUCTOR; BEING PROTECTED, DERIVED CLASSES CAN CHANGE IT.
        /// </summary>
        protected bool verified;

        // PUBLIC ACCESSORS METHODS
        public int BarNumber { get { return barNumber; } }

        public int UniqueId { get { return uniqueId; } }

        public double BarLength { get { return barLength; } }

        public string SectionName { get { return section.GetSectionName; } }

        public BarSection GetSection { get { return section; } }

        public string Definition { get { return definition; } }

        public DM2008SteelElementType GetElementType { get { return steelElementType; } }

        public SteelMaterial GetMaterial { get { return material; } }

        public string MaterialName { get { return material.Name; } }

        public bool Verified { get { return verified; } }

        /// <summary>
        /// THE BAR IS FETCHED FROM THE MODEL ON EACH READ, SO THE NODE NUMBER FOLLOWS THE CURRENT
        /// MODEL, NOT A CACHED VALUE.
        /// </summary>
        public int GetFirstNodeNumber
        {
            get
            {
                IRobotBar bar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
                return bar.StartNode;
            }
        }

        public int GetSecondNodeNumber
        {
            get
            {
                IRobotBar bar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
                return bar.EndNode;
            }
        }

        public GenericBar(RobotApplication robotApp, int barNumber,
            SLVCombinationsList slvCombimationList,
            DM2008SteelElementType steelElementType,
            BarMessageManager messageManager)
        {
            this.robotApp = robotApp;
            this.steelElementType = steelElementType;
            this.messageManager = messageManager;
            verified = true;
            // SECTION VALUES FOR CALCULATIONS ARE NOT PREPARED HERE; ONLY
            // CALCULATESECTIONPROPERTIES DOES THAT.
            InitializeBarProperties(barNumber, slvCombimationList);
        }

        private void InitializeBarProperties(int barNumber,
            SLVCombinationsList slvCombimationList)
        {
            this.barNumber = barNumber;
            IRobotBar bar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            uniqueId = bar.UniqueId;
            barName = bar.Name;
            // THE NUMBER AND THE ROBOT NAME ARE JOINED BY A SPACE, E.G. BAR 12 NAMED B12 GIVES "12
            // B12".
            definition = barNumber.ToString() + " " + barName;
            barLength = bar.Length;
            // MATERIAL AND SECTION ARE BUILT FROM THE BAR NUMBER AND SHARE THIS BAR'S MESSAGE
            // MANAGER.
            material = new SteelMaterial(robotApp, barNumber, messageManager);
            section = new BarSection(robotApp, barNumber, messageManager);
        }

        protected void CalculateSectionProperties(SLVCombinationsList slvCombimationList)
        {
            section.InitializePropertiesForCalculations(robotApp, slvCombimationList, messageManager);
        }

        /// <summary>
        /// LOOKS UP THE BAR'S START NODE IN THE MODEL AND COPIES ITS NUMBER AND COORDINATES INTO A
        /// NEW NODE WITH THE GIVEN TOLERANCE, LENGTH_TOL BY DEFAULT.
        /// </summary>
        public Node GetFirstNode(double nodeTolerance = GenericCostants.LENGTH_TOL)
        {
            IRobotBar bar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            RobotNode node = (RobotNode)robotApp.Project.Structure.Nodes.Get(bar.StartNode);
            return new Node(node.Number, node.X, node.Y, node.Z, nodeTolerance);
        }

        /// <summary>
        /// SAME AS GETFIRSTNODE BUT FOR THE BAR'S END NODE.
        /// </summary>
        public Node GetSecondNode(double nodeTolerance = GenericCostants.LENGTH_TOL)
        {
            IRobotBar bar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            RobotNode node = (RobotNode)robotApp.Project.Structure.Nodes.Get(bar.EndNode);
            return new Node(node.Number, node.X, node.Y, node.Z, nodeTolerance);
        }
    }
}
