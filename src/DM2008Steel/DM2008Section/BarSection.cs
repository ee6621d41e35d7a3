/*
 * Wraps the cross-section of one Robot bar: it reads the bar's section label from the Robot model,
 * sorts the shape into a SectionType family, and derives the section values that the design checks
 * use. The constructor only fixes the name, the family and the filled flag.
 * InitializePropertiesForCalculations must run next, because it loads dimensions, shear areas,
 * gyration radii, the vertical axis and the SectionClass that every resistance method reads. The
 * resistance methods (Nplrd, Vplrd, Mplrd, Mnrd, CheckNMyMz and the MRF beam variants) then
 * combine those stored values with fyk and a partial factor. They report problems to the
 * BarMessageManager instead of throwing. CreateNotes writes the stored values into an HTML report
 * table.
 */
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SLVCombinations.SLV;
using Autodesk.REX.Framework;
using REX.Common;
using ROHTMLLib;
using RobotOM;
using System;

namespace DM2008Steel.DM2008Section
{
    /// <summary>
    /// Class that contains the sections that forms a bar.
    /// </summary>
    public class BarSection
    {
        /// <summary>
        /// Kept from the constructor so later calls can query the bar again through
        /// Project.Structure.Bars.
        /// </summary>
        private RobotApplication robotApp;
        private String sectionName;
        /// <summary>
        /// Geometry read from the section label in InitializeGeometricalMechanicalProperties, or
        /// derived from it. All of these stay 0 until InitializePropertiesForCalculations runs. roy
        /// and roz are set only by CalculateGyrationRadius.
        /// </summary>
        private double Ax, Ay, Az, Ix, Iy, Iz, Wply, Wplz, h, b, tf, tw, gamma, roy, roz, ra;
        /// <summary>
        /// filledSection is reset to false in the constructor and set to true only by the two
        /// filled circular shapes in InitializeSectionType.
        /// </summary>
        private Boolean isAnISection, filledSection;
        private SectionClass sectionClass;
        private SectionType sectionType;
        /// <summary>
        /// Filled only by InitializeAxisDirection. Until then it holds the enum's default value, so
        /// MRFBeamMplrd and MRFBeamVplrd must not run first.
        /// </summary>
        private GravityDirection verticalDirection;
        private int barNumber;

        public IRobotBarSectionShapeType GetRobotShapeType
        {
            get
            {
                // Reads the label from Robot on every access instead of caching it, so it reflects
                // the model's current state.
                IRobotBarSectionData barSectionData = (IRobotBarSectionData)robotApp.Project.Structure.Bars.Get(barNumber).GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Data;
                return barSectionData.ShapeType;
            }
        }

        //Returns the local direction that is vertical.
        public GravityDirection GetGravityDirection { get => verticalDirection; }

        //Return the bar number.
        public int GetBarNumber { get => barNumber; }

        //Returns whether the section is an I section and not a user defined section.
        public Boolean IsAnISection { get => isAnISection; }

        //Returns the section class.
        public SectionClass GetSectionClass { get => sectionClass; }

        //Returns the section Type.
        public SectionType GetSectionType { get => sectionType; }

        //Returns the section name.
        public String GetSectionName { get => sectionName; }

        //Returns the Ax value.
        public double GetAx { get => Ax; }

        //Returns the Ay value.
        public double GetAy { get => Ay; }

        //Returns the Az value.
        public double GetAz { get => Az; }

        //Returns the Ix value.
        public double GetIx { get => Ix; }

        //Returns the Iy value.
        public double GetIy { get => Iy; }

        //Returns the Iz value.
        public double GetIz { get => Iz; }

        //Returns the Wpl value.
        public double GetWply { get => Wply; }

        //Returns the Wpl value.
        public double GetWplz { get => Wplz; }

        //Returns the section height.
        public double GetH { get => h; }

        //Returns the section width.
        public double GetB { get => b; }

        //Returns the section Tf.
        public double GetTf { get => tf; }

        //Returns the section Tw.
        public double GetTw { get => tw; }

        //Returns the section Radius
        public double GetRa { get => ra; }

        //Returns the gamma angle.
        public double GetGamma { get => gamma; }

        //Is the section filled
        public bool IsFilled { get => filledSection; }

        //Return a string form of the vertival direction
        public String GetStringVerticalDirection
        {
            get
            {
                // DIR_Y and DIR_Z map to their localized texts. Any other value, including OTHER,
                // falls through to OTHERDIR.
                if (verticalDirection == GravityDirection.DIR_Y)
                    return DM2008Steel.Resources.Strings.Texts.DIRY;
                else if (verticalDirection == GravityDirection.DIR_Z)
                    return DM2008Steel.Resources.Strings.Texts.DIRZ;
                return DM2008Steel.Resources.Strings.Texts.OTHERDIR;
            }
        }

        /// <summary>
        /// Returns the same field as GetGravityDirection.
        /// </summary>
        public GravityDirection GetVerticalDirection { get => verticalDirection; }

        /// <summary>
        /// Constructor that receives all the variables to create a section.
        /// </summary>
        /// <param name="robotApp">Robot Application</param>
        /// <param name="barNumber">Bar ID</param>
        public BarSection(RobotApplication robotApp, int barNumber, BarMessageManager messageManager)
        {
            this.robotApp = robotApp;
            this.barNumber = barNumber;
            // Fetched once here and passed to the two initializers that need the Robot bar object.
            IRobotBar bar = robotApp.Project.Structure.Bars.Get(barNumber);
            // Must come before InitializeSectionType, which is the only place that can set the
            // flag back to true.
            filledSection = false;
            InitializeSectionName(bar);
            // Order matters: InitializeOtherProperties reads sectionType, so the type must already
            // be set when it runs.
            InitializeSectionType(messageManager);
            InitializeOtherProperties(bar);
        }

        /// <summary>
        /// This method initializes some the of class data. This must be called before an analysis is made or when the analysis results
        /// are needed.
        /// </summary>
        public void InitializePropertiesForCalculations(RobotApplication robotApp, SLVCombinationsList slvCombimationList,
            BarMessageManager messageManager)
        {
            // The robotApp argument is used here instead of the stored field. Both should refer to
            // the same application.
            IRobotBar bar = robotApp.Project.Structure.Bars.Get(barNumber);
            // Must run first: CalculateAz, CalculateAy and CalculateGyrationRadius all read Ax, h,
            // b, tf and tw loaded here. It may also enlarge h for two shapes before those
            // calculations see it.
            InitializeGeometricalMechanicalProperties(bar, messageManager);
            InitializeAxisDirection(bar);
            CalculateAz(bar);
            CalculateAy(bar);
            // Needs Iy, Iz and Ax from the properties step. With Ax at 0 the square roots yield
            // infinity or NaN.
            CalculateGyrationRadius();
            // Last step, because SectionClass receives this object and may read the values set
            // above. Every method that reads sectionClass.Class needs this step done, or it meets
            // a null field.
            InitializeSectionClass(bar, slvCombimationList);
        }

        private void InitializeSectionClass(IRobotBar bar, SLVCombinationsList slvCombimationList)
        {
            // The material label's RE value goes to SectionClass together with the SLV combination
            // list.
            IRobotMaterialData material = (IRobotMaterialData)bar.GetLabel(IRobotLabelType.I_LT_MATERIAL).Data;
            sectionClass = new SectionClass(this, material.RE, slvCombimationList);
        }

        private void InitializeSectionType(BarMessageManager messageManager)
        {
            // Reads the same section label as GetRobotShapeType and keys the classification off
            // its ShapeType.
            IRobotBarSectionData barSectionData = (IRobotBarSectionData)robotApp.Project.Structure.Bars.Get(barNumber).GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Data;

            // Robot shape types are grouped into families. The calculation methods switch on the
            // family, and only a few special cases look at the raw shape type again.
            switch (barSectionData.ShapeType)
            {
                case IRobotBarSectionShapeType.I_BST_SEC_ANGLED_I:
                case IRobotBarSectionShapeType.I_BST_SEC_DOUBLE_ANGLED_I:
                case IRobotBarSectionShapeType.I_BST_SEC_COMBINED_I:
                case IRobotBarSectionShapeType.I_BST_SEC_DOUBLE_ANGLED_I_AWAY:
                case IRobotBarSectionShapeType.I_BST_SEC_DOUBLE_ANGLED_I_TNEK:
                case IRobotBarSectionShapeType.I_BST_SEC_COMBINED_TNEK:
                case IRobotBarSectionShapeType.I_BST_SEC_IPE_BS:
                case IRobotBarSectionShapeType.I_BST_SEC_IPN_BS:
                case IRobotBarSectionShapeType.I_BST_SEC_DIN1026_U:
                case IRobotBarSectionShapeType.I_BST_SEC_DIN1025_I:
                case IRobotBarSectionShapeType.I_BST_SEC_UPE_BS:
                case IRobotBarSectionShapeType.I_BST_SEC_I:
                case IRobotBarSectionShapeType.I_BST_SEC_CIRCULAR_RIGIDWEB:
                case IRobotBarSectionShapeType.I_BST_SEC_DOUBLE_CIRC_RIGIDWEB:
                case IRobotBarSectionShapeType.I_BST_SEC_DOUBLE_CIRCULAR:
                case IRobotBarSectionShapeType.I_BST_SEC_HEB_BS:
                case IRobotBarSectionShapeType.I_BST_SEC_I_MONOSYM:
                    // Includes the rigid-web circular and double circular shapes, which therefore
                    // use the I-section shear-area and reduced-moment formulas.
                    sectionType = SectionType.I_SECTION;
                    break;
                case IRobotBarSectionShapeType.I_BST_SEC_RHS_RIGIDWEB_STANDING:
                case IRobotBarSectionShapeType.I_BST_SEC_DOUBLE_RHS_RIGIDWEB_STANDING:
                case IRobotBarSectionShapeType.I_BST_SEC_DOUBLE_SHS:
                case IRobotBarSectionShapeType.I_BST_SEC_SHS:
                    sectionType = SectionType.RHS_SHS_SECTION;
                    break;
                case IRobotBarSectionShapeType.I_BST_SEC_ANGLED_II_BACK:
                case IRobotBarSectionShapeType.I_BST_SEC_DOUBLE_ANGLED_II:
                case IRobotBarSectionShapeType.I_BST_SEC_DOUBLE_ANGLED_II_BACK:
                case IRobotBarSectionShapeType.I_BST_SEC_ANGLED_II:
                case IRobotBarSectionShapeType.I_BST_SEC_II_Z254:
                    sectionType = SectionType.II_SECTION;
                    break;
                case IRobotBarSectionShapeType.I_BST_SEC_STANDING_U:
                case IRobotBarSectionShapeType.I_BST_SEC_U:
                case IRobotBarSectionShapeType.I_BST_SEC_DIN1024_STANDING_U:
                case IRobotBarSectionShapeType.I_BST_SEC_STANDING_U_BS:
                    sectionType = SectionType.C_SECTION;
                    break;
                case IRobotBarSectionShapeType.I_BST_SEC_CIRCULAR:
                case IRobotBarSectionShapeType.I_BST_SEC_CIRCULAR_BS:
                case IRobotBarSectionShapeType.I_BST_SEC_CIRCULAR_RIGIDWEB_A1:
                    sectionType = SectionType.CHS_SECTION;
                    break;
                // Filled circles share the CHS family. The flag lets CheckDonTCHS skip the
                // diameter-over-thickness ratio for them.
                case IRobotBarSectionShapeType.I_BST_SEC_FILLED_CIRCLE:
                case IRobotBarSectionShapeType.I_BST_SEC_FILLED_CIRCULAR_RIGIDWEB_A1:
                    sectionType = SectionType.CHS_SECTION;
                    filledSection = true;
                    break;
                default:
                    // Unrecognized shapes still get a family: the shear areas fall back to Robot's
                    // stored A_WZ and A_WY values. Mnrd returns 0 for this family and adds a
                    // second warning.
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                    sectionType = SectionType.OTHER_SECTION;
                    break;
            }
        }

        /// <summary>
        /// This method calculates the plastic modules of the user defined sections.
        /// </summary>
        private void CalculatePlasticModulesForUserSections(BarMessageManager messageManager)
        {
            // Runs only when Robot reported a zero Wply or Wplz. It overwrites both moduli for the
            // listed shapes and leaves both as read for any other shape.
            IRobotBarSectionData barSectionData = (IRobotBarSectionData)robotApp.Project.Structure.Bars.Get(barNumber).GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Data;
            IRobotBarSectionShapeType shapeType = barSectionData.ShapeType;
            double w1, w2, w3, w4;

            // Each case builds a modulus from half-section first moments about the centroidal axis
            // and doubles the sum. Root-fillet corners of radius ra count as an ra×ra square minus
            // a quarter circle.
            switch (shapeType)
            {
                case IRobotBarSectionShapeType.I_BST_SEC_I:
                    {
                        // Terms in order: the web over the full height, the flange outstands at
                        // lever arm (h−tf)/2, the fillet squares, and minus the quarter circles
                        // whose centroid sits 4·ra/(3π) from the corner.
                        Wply = 2 * (((tw * h * h) / 8) + (tf * (b - tw) * (h - tf) / 2) + 2 * ra * ra * (h / 2 - tf - ra / 2)
                            - 2 * Math.PI * ra * ra / 4 * (h / 2 - tf - ra + 4 * ra / (Math.PI * 3)));
                        // Weak-axis counterpart: the two flanges as b-wide strips, the web strip
                        // of height h−2tf, and the fillet correction measured from the web face.
                        Wplz = 2 * (((2 * tf * b * b) / 8) + tw * tw / 8 * (h - 2 * tf) + 2 * ra * ra * (tw + ra) / 2
                            - 2 * Math.PI * ra * ra / 4 * (tw / 2 + ra * (3 * Math.PI - 4) / (Math.PI * 3)));
                    }
                    break;
                case IRobotBarSectionShapeType.I_BST_SEC_SHS:
                case IRobotBarSectionShapeType.I_BST_SEC_RHS_RIGIDWEB_STANDING:
                case IRobotBarSectionShapeType.I_BST_SEC_DOUBLE_RHS_RIGIDWEB_STANDING:
                    // w1 is half the full b×h rectangle. w2 and w3 remove the hollow core in two
                    // pieces around the inner corner radius. w4 removes the rounded inner corners.
                    w1 = b * Math.Pow(h, 2) / 8;
                    w2 = (b - 2 * tw) * Math.Pow((h / 2 - tf - ra), 2) / 2;
                    w3 = (b - 2 * tw - 2 * ra) * ra * (h / 2 - ra / 2 - tf);
                    w4 = (Math.PI * Math.Pow(ra, 2) / 4) * ((4 * ra / (3 * Math.PI)) + (h / 2) - ra - tf) * 2;
                    // Doubling the half-section sum gives the full modulus: for a solid rectangle,
                    // 2·b·h²/8 = b·h²/4.
                    Wply = 2 * (w1 - w2 - w3 - w4);

                    // The same four terms with h/b and tf/tw swapped give the modulus about the
                    // other axis.
                    w1 = h * Math.Pow(b, 2) / 8;
                    w2 = (h - 2 * tf) * Math.Pow((b / 2 - tw - ra), 2) / 2;
                    w3 = (h - 2 * tf - 2 * ra) * ra * (b / 2 - ra / 2 - tw);
                    w4 = (Math.PI * Math.Pow(ra, 2) / 4) * ((4 * ra / (3 * Math.PI)) + b / 2 - ra - tw) * 2;
                    Wplz = 2 * (w1 - w2 - w3 - w4);
                    break;
                case IRobotBarSectionShapeType.I_BST_SEC_II_Z254:
                    {
                        // h is enlarged by 2·tf in the field itself. CalculateAz, CalculateAy, the
                        // resistance methods and CreateNotes later all see the larger value.
                        h = h + 2 * tf;
                        w1 = tf * b * (h / 2 - tf / 2) + Math.Pow(h / 2 - tf, 2) * tw;
                        Wply = 2 * w1;

                        // I_BSDV_H_W supplies the extra dimension l1 that sets the lever arm of
                        // the two webs in the weak-axis modulus.
                        double l1 = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_H_W);
                        w1 = (b / 2) * tf * 2 * b / 4 + (h - 2 * tf) * tw * (l1 / 2 + tw / 2);
                        Wplz = 2 * w1;
                        break;
                    }
                case IRobotBarSectionShapeType.I_BST_SEC_DIN1024_STANDING_U:
                    {
                        h = h + 2 * tf;
                        // h was enlarged just above, exactly as in the Z254 case, and the stored
                        // field keeps that value afterwards.
                        w1 = (b * Math.Pow(h, 2) / 8) - ((b - tw) * Math.Pow((h / 2 - ra - tf), 2) / 2) - ((b - ra - tw) * ra * (h / 2 - tf - ra / 2)) - (Math.Pow((ra), 3) * 3 * (h / 2 - ra - tf));
                        Wply = 2 * w1;

                        // Two branches, picked by comparing the web area h·tw with the flange
                        // outstand area 2(b−tw)·tf. Example: h=100, tw=5, b=50, tf=5 gives 500 >
                        // 450, so hzp = 5·45/100 + 2.5 = 4.75 and Wplz = 100·4.75²/2 ≈ 1128.1.
                        double x = h * tw;
                        if (x > 2 * (b - tw) * tf)
                        {
                            double hzp = (((tf * (b - tw)) / h) + (tw / 2));
                            Wplz = h * Math.Pow(hzp, 2) / 2;
                        }
                        else
                        {
                            double h1 = b / 2 - (x / (4 * tf));
                            Wplz = 2 * tf * Math.Pow((b - h1), 2);
                        }
                        break;
                    }
                case IRobotBarSectionShapeType.I_BST_SEC_CIRCULAR_RIGIDWEB_A1:
                case IRobotBarSectionShapeType.I_BST_SEC_CIRCULAR_BS:
                    // Tube modulus: (D³ − (D−2t)³)/6. Example: h=100, tw=5 gives (1,000,000 −
                    // 729,000)/6 ≈ 45,166.7. The section is symmetric, so Wplz takes the same
                    // value.
                    Wply = (Math.Pow(h, 3) - Math.Pow(h - 2 * tw, 3)) / 6;
                    Wplz = Wply;
                    break;
                case IRobotBarSectionShapeType.I_BST_SEC_FILLED_CIRCLE:
                    // Solid circle: D³/6, e.g. h=60 gives 36,000.
                    Wply = Math.Pow(h, 3) / 6;
                    Wplz = Wply;
                    break;
            }
        }

        /// <summary>
        /// Initializes the direction of the bar axis
        /// </summary>
        public void InitializeAxisDirection()
        {
            IRobotBar bar = robotApp.Project.Structure.Bars.Get(barNumber);
            InitializeAxisDirection(bar);
        }

        /// <summary>
        /// Initializes the direction of the bar axis
        /// </summary>
        /// <param name="bar">Robot bar</param>
        private void InitializeAxisDirection(IRobotBar bar)
        {
            // GetLocalMtx returns three direction triplets. Only the second and third are tested
            // against global Z.
            double DirX1, DirY1, DirZ1, DirX2, DirY2, DirZ2, DirX3, DirY3, DirZ3;
            bar.GetLocalMtx(out DirX1, out DirY1, out DirZ1, out DirX2, out DirY2, out DirZ2, out DirX3, out DirY3, out DirZ3);

            // A tolerance of 0.0001 on every component. Both signs count, so a triplet (0, 0, −1)
            // also yields DIR_Z. The third triplet is tested first and takes precedence.
            if (Math.Abs(DirX3) <= 0.0001 && Math.Abs(DirY3) <= 0.0001 && Math.Abs(Math.Abs(DirZ3) - 1) <= 0.0001)
            {
                verticalDirection = GravityDirection.DIR_Z;
            }
            else if (Math.Abs(DirX2) <= 0.0001 && Math.Abs(DirY2) <= 0.0001 && Math.Abs(Math.Abs(DirZ2) - 1) <= 0.0001)
            {
                verticalDirection = GravityDirection.DIR_Y;
            }
            else
            {
                // Bars whose tested axes are both off vertical get OTHER. The MRF beam checks then
                // warn and return 0.
                verticalDirection = GravityDirection.OTHER;
            }
        }

        /// <summary>
        /// Initializes the bar's section name
        /// </summary>
        /// <param name="bar">bar</param>
        private void InitializeSectionName(IRobotBar bar)
        {
            IRobotLabel barSectionLabel = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
            IRobotBarSectionData barSectionData = (IRobotBarSectionData)barSectionLabel.Data;
            // The label's name becomes the section name. The label's data is not used here.
            sectionName = barSectionLabel.Name;
        }

        /// <summary>
        /// Initializes the bar's section geometrical and mechanical properties
        /// </summary>
        /// <param name="bar">bar</param>
        private void InitializeGeometricalMechanicalProperties(IRobotBar bar, BarMessageManager messageManager)
        {
            // Robot's stored values are all read first. Only zero plastic moduli are replaced by
            // the shape formulas.
            IRobotBarSectionData barSectionData = (IRobotBarSectionData)bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Data;
            Ax = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_AX);
            Ix = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_JX);
            Iy = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_JY);
            Iz = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_JZ);
            Wply = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_WEL_PY);
            Wplz = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_WEL_PZ);
            h = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_H);
            b = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_B);
            tf = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_TF);
            tw = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_TW);
            ra = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_RA);
            // bar.Gamma is stored as given. CreateNotes multiplies it by π/180 before formatting
            // it as an angle.
            gamma = bar.Gamma;
            // Either modulus being 0 is enough to trigger recomputation of both for the shapes the
            // method knows.
            if (Wply == 0 || Wplz == 0)
                CalculatePlasticModulesForUserSections(messageManager);
        }

        /// <summary>
        /// Calculates the minimum gyration radius
        /// </summary>
        private void CalculateGyrationRadius()
        {
            // Gyration radius = sqrt(I/A). Example: Iy=100 and Ax=4 give roy=5.
            roy = Math.Sqrt(Iy / Ax);
            roz = Math.Sqrt(Iz / Ax);
        }

        /// <summary>
        /// This method calculates the value of Avz
        /// </summary>
        /// <param name="bar">Robot bar</param>
        private void CalculateAz(IRobotBar bar)
        {
            // This local ra is read again from the label and shadows the field of the same name,
            // with the same source value.
            IRobotBarSectionData barSectionData = (IRobotBarSectionData)bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Data;
            double ra = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_RA);
            IRobotBarSectionShapeType type = barSectionData.ShapeType;
            // Switches on the family set at construction. The raw shape type is used only to split
            // the C and RHS families.
            switch (sectionType)
            {
                case SectionType.I_SECTION:
                    // Gross area minus both flanges, plus the web strip and two fillets over one
                    // flange thickness. Example: Ax=50, b=10, tf=1, tw=0.6, ra=1.2 give 50 − 20 +
                    // 3.0 = 33.
                    Az = Ax - 2 * b * tf + (tw + 2 * ra) * tf;
                    break;
                case SectionType.II_SECTION:
                    // Two webs of clear height h−2tf. For Z254 shapes h may already hold the value
                    // enlarged by 2·tf.
                    Az = 2 * (h - 2 * tf) * tw;
                    break;
                case SectionType.C_SECTION:
                    if (type == IRobotBarSectionShapeType.I_BST_SEC_DIN1024_STANDING_U)
                        Az = (h - 2 * tf) * tw;
                    else
                        Az = Ax - 2 * b * tf + (tw + ra) * tf;
                    break;
                case SectionType.RHS_SHS_SECTION:
                    // For rigid-web standing RHS both webs count at full height. Otherwise area is
                    // shared in proportion to h: Ax=30, h=200, b=100 gives Az=20.
                    if (type == IRobotBarSectionShapeType.I_BST_SEC_RHS_RIGIDWEB_STANDING)
                        Az = 2 * h * tw;
                    else
                        Az = Ax * h / (b + h);
                    break;
                case SectionType.CHS_SECTION:
                    // Circular sections use 2A/π for both shear directions.
                    Az = (2 * Ax / Math.PI);
                    break;
                default:
                    // OTHER_SECTION uses Robot's own shear area values.
                    Az = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_A_WZ);
                    break;
            }
        }

        /// <summary>
        /// This method calculates the value of Avy
        /// </summary>
        /// <param name="bar">Robot bar</param>
        private void CalculateAy(IRobotBar bar)
        {
            // Mirrors CalculateAz for the other shear direction, with the same local ra and the
            // same shape-type splits.
            IRobotBarSectionData barSectionData = (IRobotBarSectionData)bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Data;
            double ra = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_RA);
            IRobotBarSectionShapeType type = barSectionData.ShapeType;
            switch (sectionType)
            {
                case SectionType.I_SECTION:
                    // Gross area minus the web strip between the flange-fillet zones.
                    Ay = Ax - (h - 2 * (tf + ra)) * tw;
                    break;
                case SectionType.II_SECTION:
                    // Two flanges of b×tf carry shear in this direction.
                    Ay = 2 * b * tf;
                    break;
                case SectionType.C_SECTION:
                    if (type != IRobotBarSectionShapeType.I_BST_SEC_DIN1024_STANDING_U)
                        Ay = Ax - (h - 2 * (tf + ra)) * tw;
                    else
                        Ay = 2 * b * tf;
                    break;
                case SectionType.RHS_SHS_SECTION:
                    // Complement of the RHS split in CalculateAz: with Ax=30, h=200, b=100, Ay=10,
                    // so Ay + Az = Ax.
                    if (type == IRobotBarSectionShapeType.I_BST_SEC_RHS_RIGIDWEB_STANDING)
                        Ay = 2 * b * tf;
                    else
                        Ay = Ax * b / (b + h);
                    break;
                case SectionType.CHS_SECTION:
                    // Same value as Az for circular sections.
                    Ay = (2 * Ax / Math.PI);
                    break;
                default:
                    // Robot's stored shear area for unrecognized shapes.
                    Ay = barSectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_A_WY);
                    break;
            }
        }

        /// <summary>
        /// This method initializes the other properties of the class.
        /// </summary>
        private void InitializeOtherProperties(IRobotBar bar)
        {
            // Fixed once at construction from the family: only I_SECTION counts.
            if (sectionType == SectionType.I_SECTION)
            {
                isAnISection = true;
            }
            else
            {
                isAnISection = false;
            }
        }

        //Verifies if a given bar is a cirucular CHS bar
        public bool IsCircular(int barNumber)
        {
            // Reads the shape of the bar whose number is passed in, which need not be this
            // object's bar.
            IRobotBarSectionData barSectionData = (IRobotBarSectionData)robotApp.Project.Structure.Bars.Get(barNumber).GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Data;
            IRobotBarSectionShapeType type = barSectionData.ShapeType;
            Boolean isCircular = false;

            // Only these two shape types count here. CIRCULAR_BS and the filled circles return
            // false even though they share the CHS family.
            if (type == IRobotBarSectionShapeType.I_BST_SEC_CIRCULAR || type == IRobotBarSectionShapeType.I_BST_SEC_CIRCULAR_RIGIDWEB_A1)
            {
                isCircular = true;
            }
            return isCircular;
        }

        /// <summary>
        /// This method calculates Mplrd to a MRF Beam.
        /// </summary>
        /// <param name="fyk">Steel design yield strength</param>
        /// <param name="isExceptional">Is it an ASD combination (true) or an ULS (false) combination</param>
        /// <returns></returns>
        public double MRFBeamMplrd(double fyk, Boolean isExceptional, BarMessageManager messageManager)
        {
            // A class other than 1 or 2 only adds a warning. The plastic resistance is still
            // computed and returned.
            if (sectionClass.Class != 1 && sectionClass.Class != 2)
            {
                messageManager.AddWarning(this.barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
            }

            double mplrd = 0, plasticModulus = 0;

            // The modulus follows the gravity direction: with the third axis vertical, Wply is
            // used; with the second axis vertical, Wplz is used.
            if (this.verticalDirection == GravityDirection.DIR_Z)
                plasticModulus = this.Wply;
            else if (this.verticalDirection == GravityDirection.DIR_Y)
                plasticModulus = this.Wplz;
            else
            {
                // The result is 0 after the warning, so callers get a zero resistance instead of
                // an exception.
                messageManager.AddWarning(this.barNumber, BAR_MESSAGE_CODE.MRF_BEAM_INCORRECT_LOCAL_AXIS);
                return mplrd;
            }

            // Exceptional combinations divide by 1. All others use the DM2008_GAMMA_M0 factor.
            double g = isExceptional ? 1 : MaterialCostants.DM2008_GAMMA_M0;
            // Example: Wply=1000, fyk=355 and an exceptional combination give 355,000 in the input
            // units.
            mplrd = plasticModulus * fyk / g;
            return mplrd;
        }

        /// <summary>
        /// This method calculates Vplrd to a MRF Beam.
        /// </summary>
        /// <param name="fyk">Steel design yield strength</param>
        /// <param name="isExceptional">Is it an ASD combination (true) or an ULS (false) combination</param>
        /// <returns></returns>
        public double MRFBeamVplrd(double fyk, Boolean isExceptional, BarMessageManager messageManager)
        {
            // Stays 0 when the local axes are not recognized.
            double vplrd = 0;
            double g = isExceptional ? 1 : MaterialCostants.DM2008_GAMMA_M0;
            // Same axis choice as MRFBeamMplrd: Az when the third axis is vertical, Ay when the
            // second is. Each uses the plastic shear formula A·fyk/(g·√3).
            if (this.verticalDirection == GravityDirection.DIR_Z)
                vplrd = this.Az * fyk / (g * Math.Sqrt(3));
            else if (this.verticalDirection == GravityDirection.DIR_Y)
                vplrd = this.Ay * fyk / (g * Math.Sqrt(3));
            else
                messageManager.AddWarning(this.barNumber, BAR_MESSAGE_CODE.MRF_BEAM_INCORRECT_LOCAL_AXIS);

            return vplrd;
        }

        /// <summary>
        /// Calculates the elastic or plastic modulus about one of the axis
        /// The plastic modulus is used if the section is class is 1 or 2, otherwise the elastic modulus is used
        /// </summary>
        /// <param name="fyk"></param>
        /// <param name="isExceptional"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public double Mplrd(double fyk, Boolean isExceptional, Direction direction, BarMessageManager messageManager)
        {
            // Warning only, as in MRFBeamMplrd. Mnrd and CheckNMyMz call this method, so one check
            // can add this warning several times.
            if (sectionClass.Class != 1 && sectionClass.Class != 2)
            {
                messageManager.AddWarning(this.barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
            }

            // Any direction other than Y or Z leaves plasticModulus at 0, so the resistance returned is 0.
            double plasticModulus = 0, g;

            if (direction == Direction.DIR_Y)
            {
                plasticModulus = this.Wply;
            }
            else if (direction == Direction.DIR_Z)
            {
                plasticModulus = this.Wplz;
            }

            // Exceptional combinations use a partial factor of 1.
            g = isExceptional ? 1 : MaterialCostants.DM2008_GAMMA_M0;
            return plasticModulus * fyk / g;
        }

        /// <summary>
        /// This method calculates the plastic normal bearing of a member.
        /// </summary>
        /// <param name="fyk"></param>
        /// <param name="isExceptional"></param>
        /// <returns></returns>
        public double Nplrd(double fyk, Boolean isExceptional)
        {
            // Plastic axial resistance Ax·fyk/g. CheckNMyMz and both Mnrd helpers divide Ned by
            // this to get the ratio n.
            double g = isExceptional ? 1 : MaterialCostants.DM2008_GAMMA_M0;
            return this.Ax * fyk / g;
        }

        /// <summary>
        /// This method calculates the plastic shear bearing of a member.
        /// </summary>
        /// <param name="fyk"></param>
        /// <param name="isExceptional"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public double Vplrd(double fyk, Boolean isExceptional, Direction direction, BarMessageManager messageManager)
        {
            // Any direction other than Y or Z returns 0. No warning is added.
            double shearResistance = 0, g;
            g = isExceptional ? 1 : MaterialCostants.DM2008_GAMMA_M0;
            // Example: Az=20, fyk=275, g=1 gives 5500/1.732 ≈ 3175.4.
            if (direction == Direction.DIR_Z)
            {
                shearResistance = this.Az * fyk / (g * Math.Sqrt(3));
            }
            else if (direction == Direction.DIR_Y)
            {
                shearResistance = this.Ay * fyk / (g * Math.Sqrt(3));
            }

            return shearResistance;
        }

        /// <summary>
        /// This method checks the equation to verify a bar.
        /// </summary>
        /// <param name="fyk"></param>
        /// <param name="isExceptional"></param>
        /// <param name="Ned"></param>
        /// <param name="Myed"></param>
        /// <param name="Mzed"></param>
        /// <param name="messageManager"></param>
        /// <returns></returns>
        public double CheckNMyMz(double fyk, bool isExceptional, double Ned, double Myed, double Mzed, BarMessageManager messageManager)
        {
            // n is the absolute axial ratio, so compression and tension of equal size give the
            // same result.
            double n = Math.Abs(Ned / Nplrd(fyk, isExceptional));
            if (sectionClass.Class != 1 && sectionClass.Class != 2)
            {
                messageManager.AddWarning(this.barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
            }

            double ratio = 0;
            // Both reduced moments are computed on every call. Each call runs the class check
            // again, together with any family warning from Mnrd.
            double mnyrd = Mnrd(fyk, isExceptional, Direction.DIR_Y, Ned, messageManager);
            double mnzrd = Mnrd(fyk, isExceptional, Direction.DIR_Z, Ned, messageManager);

            // The interaction form with a squared y term is used only for I-sections under low
            // axial load. Every other case falls through to the linear sum.
            if (sectionType == SectionType.I_SECTION && n < 0.2)
            {
                // Myed is squared and Mzed is taken as a magnitude, so neither sign has an effect
                // here; the z exponent is 5n but never below 1.
                ratio = Math.Pow(Myed / mnyrd, 2) + Math.Pow(Math.Abs(Mzed / mnzrd), Math.Max(1.0, 5 * n));
            }
            else
            {
                // Linear interaction of the absolute moment ratios. Example: Myed/mnyrd=0.6 and
                // Mzed/mnzrd=0.3 give 0.9.
                ratio = Math.Abs(Myed / mnyrd) + Math.Abs(Mzed / mnzrd);
            }

            return ratio;
        }

        /// <summary>
        /// This method calculates the Mred and returns the minimum value
        /// </summary>
        /// <param name="fyk"></param>
        /// <param name="isExceptional"></param>
        /// <param name="direction"></param>
        /// <param name="Ned"></param>
        /// <param name="messageManager"></param>
        /// <returns></returns>
        public double Mnrd(double fyk, bool isExceptional, Direction direction, double Ned, BarMessageManager messageManager)
        {
            // Stays 0 for OTHER_SECTION, and CheckNMyMz then divides by that 0.
            double reducedMoment = 0;
            if (sectionClass.Class != 1 && sectionClass.Class != 2)
            {
                messageManager.AddWarning(this.barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
            }

            // Dispatches on the family: I-shaped and open sections go to MnrdSectionIorH, tubes to
            // MnrdSectionHollow.
            switch (sectionType)
            {
                case SectionType.I_SECTION:
                    reducedMoment = MnrdSectionIorH(fyk, isExceptional, direction, Ned, messageManager);
                    break;
                // II and C sections borrow the I-section formula and get a warning that the code
                // does not cover them.
                case SectionType.II_SECTION:
                case SectionType.C_SECTION:
                    reducedMoment = MnrdSectionIorH(fyk, isExceptional, direction, Ned, messageManager);
                    messageManager.AddWarning(this.barNumber, BAR_MESSAGE_CODE.MNRD_SECTION_NOT_SUPPORTED_BY_CODE);
                    break;
                // Both RHS/SHS and CHS use the hollow-section formula, including filled circles.
                case SectionType.RHS_SHS_SECTION:
                case SectionType.CHS_SECTION:
                    reducedMoment = MnrdSectionHollow(fyk, isExceptional, direction, Ned, messageManager);
                    break;
                // No formula is applied for unrecognized shapes. The second warning here adds to
                // the one from construction.
                default:
                    messageManager.AddWarning(this.barNumber, BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                    break;
            }

            return reducedMoment;
        }

        /// <summary>
        /// This method calculates the reduced plastic moriment for I or H sections.
        /// </summary>
        /// <param name="fyk"></param>
        /// <param name="isExceptional"></param>
        /// <param name="direction"></param>
        /// <param name="Ned"></param>
        /// <returns></returns>
        private double MnrdSectionIorH(double fyk, bool isExceptional, Direction direction, double Ned, BarMessageManager messageManager)
        {
            // The result depends on n = |Ned|/Nplrd and on the web-area share a.
            double reducedMoment = 0;
            double n = Math.Abs(Ned / Nplrd(fyk, isExceptional));
            // a is the share of area outside the two flanges, capped at 0.5. Example: Ax=100,
            // b=20, tf=1 give 0.6, which is capped to 0.5.
            double a = (Ax - 2 * b * tf) / Ax;

            if (a > 0.5)
            {
                a = 0.5;
            }

            // Any direction other than DIR_Y goes to the weak-axis branch.
            if (direction == Direction.DIR_Y)
            {
                double mply = Mplrd(fyk, isExceptional, Direction.DIR_Y, messageManager);
                // Strong-axis reduction (1−n)/(1−0.5a). With a=0.5 and n=0.3 this gives 0.7/0.75 ≈
                // 0.933·Mply. With n=0.2 the formula gives about 1.067, so the cap below returns
                // Mply.
                reducedMoment = mply * (1.0 - n) / (1.0 - 0.5 * a);
                if (reducedMoment > mply)
                {
                    reducedMoment = mply;
                }
            }
            else
            {
                double mplz = Mplrd(fyk, isExceptional, Direction.DIR_Z, messageManager);
                // Up to n = a the weak-axis moment is not reduced at all.
                if (n <= a)
                {
                    reducedMoment = mplz;
                }
                else
                {
                    // Above a the reduction is parabolic. Example: n=0.7 and a=0.5 give 1 −
                    // (0.2/0.5)² = 0.84·Mplz.
                    reducedMoment = mplz * (1.0 - Math.Pow((n - a) / (1.0 - a), 2));
                }
            }
            return reducedMoment;
        }

        /// <summary>
        /// This method calculates the reduced plastic moriment for circular or rectangular hollow sections.
        /// </summary>
        /// <param name="fyk"></param>
        /// <param name="isExceptional"></param>
        /// <param name="direction"></param>
        /// <param name="Ned"></param>
        /// <returns></returns>
        private double MnrdSectionHollow(double fyk, bool isExceptional, Direction direction, double Ned, BarMessageManager messageManager)
        {
            // Same structure as MnrdSectionIorH, but each axis gets its own web-area share.
            double reducedMoment = 0;
            double n = Math.Abs(Ned / Nplrd(fyk, isExceptional));
            // a uses b and tw and feeds the DIR_Y branch. Example: Ax=20, b=60, tw=0.1 give 8/20 =
            // 0.4.
            double a = (Ax - 2 * b * tw) / Ax;

            if (a > 0.5)
            {
                a = 0.5;
            }

            // a2 uses h and tf instead and feeds the other branch. It has the same 0.5 cap.
            double a2 = (Ax - 2 * h * tf) / Ax;
            if (a2 > 0.5)
            {
                a2 = 0.5;
            }

            // With a=0.4 and n=0.3 the reduced moment is 0.7/0.8 = 0.875·Mply. Results above Mply
            // are capped.
            if (direction == Direction.DIR_Y)
            {
                double mply = Mplrd(fyk, isExceptional, Direction.DIR_Y, messageManager);
                reducedMoment = mply * (1.0 - n) / (1.0 - 0.5 * a);
                if (reducedMoment > mply)
                {
                    reducedMoment = mply;
                }
            }
            else
            {
                double mplz = Mplrd(fyk, isExceptional, Direction.DIR_Z, messageManager);
                // Same reduction form with a2. Any direction other than DIR_Y lands here.
                reducedMoment = mplz * (1.0 - n) / (1.0 - 0.5 * a2);
                if (reducedMoment > mplz)
                {
                    reducedMoment = mplz;
                }
            }
            return reducedMoment;
        }

        /// <summary>
        /// Creates a text that is equivalent to this object's state.
        /// </summary>
        /// <returns>This object's state.</returns>
        public override string ToString()
        {
            // The newline is fixed at CRLF. The values are concatenated with the current culture's
            // number format.
            string newLine = "\r\n";
            // ra, roy and roz are left out of this text, while CreateNotes shows roy and roz.
            return sectionName + newLine +
                "Ax = " + Ax + newLine +
                "Ay = " + Ay + newLine +
                "Az = " + Az + newLine +
                "Ix = " + Ix + newLine +
                "Iy = " + Iy + newLine +
                "Iz = " + Iz + newLine +
                "Wply = " + Wply + newLine +
                "Wplz = " + Wplz + newLine +
                "h = " + h + newLine +
                "b = " + b + newLine +
                "tf = " + tf + newLine +
                "tw = " + tw + newLine +
                "gamma = " + gamma + newLine;
        }

        /// <summary>
        /// Verifies if a given bar is RHF or SHS
        /// </summary>
        /// <param name="barNumber">bar number</param>
        /// <returns>true if the section is RHS or SHS, false otherwise</returns>
        public bool IsRHSorSHSSections(int barNumber)
        {
            // The argument is ignored. The answer comes from this object's family.
            return sectionType == SectionType.RHS_SHS_SECTION;
        }

        /// <summary>
        /// Verifies if a given section is a concentric bracing CHS, rectangular tube or square tube
        /// </summary>
        /// <param name="bar">bar</param>
        /// <param name="rigidTubeWall">EN 1993-1-8 6.6. condition, if true the limits for d/t, h/t, e b/t are disabled</param>
        /// <param name="messageManager">the message manager</param>
        /// <returns>true if the section is a concentric bracing CHS, RHS or SHS</returns>
        public bool CheckConcentricBracingSection(IRobotBar bar, bool rigidTubeWall, BarMessageManager messageManager)
        {
            // Both checks always run, and each adds its own warning, so one call can report both
            // problems.
            bool statusCHS = CheckDonTCHS(bar);
            if (!statusCHS)
            {
                messageManager.AddWarning(bar.Number, BAR_MESSAGE_CODE.CONC_BRACING_CHS_INCORRET_D_ON_T);
            }

            // A true rigidTubeWall skips the RHS/SHS limit entirely.
            bool statusRHF_SHS = CheckDonTRHS_SHS(bar, rigidTubeWall);

            if (!statusRHF_SHS)
            {
                messageManager.AddWarning(bar.Number, BAR_MESSAGE_CODE.CONC_BRACING_SHS_RHS_INCORRET_B_ON_T);
            }

            // The non-short-circuit & is only combining two results that are already computed.
            return statusCHS & statusRHF_SHS;
        }

        /// <summary>
        /// Calculates d/t for CHS sections
        /// </summary>
        /// <param name="barNumber">bar</param>
        /// <returns>true if d/t is less then 36</returns>
        public bool CheckDonTCHS(IRobotBar bar)
        {
            // Non-CHS sections keep a ratio of 0 here, so their result is just the comparison of 0
            // with the limit.
            double DonT = 0;
            // The ratio is computed only for hollow CHS, as b/tw.
            if (sectionType == SectionType.CHS_SECTION)
            {
                // Filled circles get a ratio of 1, which keeps them under the limit.
                if (!filledSection)
                    DonT = b / tw;
                else
                    DonT = 1; // could be anything smaller then 36 as long as it is not zero
            }
            // The comparison is inclusive: a ratio equal to the limit passes.
            return DonT <= ConcentricBracingCostants.CONCENTRIC_BRACINGS_CHS_MAX_D_ON_T;
        }

        /// <summary>
        /// Calculates h/t and b/t for RHS and SHS sections
        /// </summary>
        /// <param name="barNumber">bar</param>
        /// <param name="rigidTubeWall">EN 1993-1-8 6.6. condition, if true the limits for d / t, h / t, e b/ t are disabled </param>
        /// <returns>true if h/t and b/t are less then 36</returns>
        public bool CheckDonTRHS_SHS(IRobotBar bar, bool rigidTubeWall)
        {
            // When true, the method returns true without looking at the section.
            if (!rigidTubeWall)
            {
                double heightOverThickness = 0;
                double widthOverThickness = 0;
                // Only RHS/SHS sections get ratios. Any other family compares two zeros against
                // the limit.
                if (sectionType == SectionType.RHS_SHS_SECTION)
                {
                    heightOverThickness = h / tw;
                    widthOverThickness = b / tf;
                }
                // h is divided by tw and b by tf, and both ratios are tested against the same RHS
                // limit constant.
                return heightOverThickness <= ConcentricBracingCostants.CONCENTRIC_BRACINGS_RHS_MAX_D_ON_T && widthOverThickness <= ConcentricBracingCostants.CONCENTRIC_BRACINGS_RHS_MAX_D_ON_T;
            }
            else
                return true;
        }

        /// <summary>
        /// Verifies if a given bar is an I section
        /// </summary>
        /// <param name="barNumber">bar number</param>
        /// <returns>true if the section is I, false otherwise</returns>
        public bool IsAnIsection()
        {
            // Gives the same answer as the IsAnISection property, because both derive from
            // sectionType.
            return sectionType == SectionType.I_SECTION;
        }

        /// <summary>
        /// Adds a section image to the images folder and adds the image to specified cell.
        /// </summary>
        /// <param name="cellImage"></param>
        private void AddSectionImage(IXHTMLElement cellImage)
        {
            // The image name and the embedded resource are picked together per family and handed
            // to ImagesFunction.AddImage.
            String imageName = "";
            switch (sectionType)
            {
                case SectionType.I_SECTION:
                    imageName = "SectionI";
                    ImagesFunction.AddImage(cellImage, DM2008Steel.Resources.Other.Images.SectionI, imageName);
                    break;
                case SectionType.C_SECTION:
                    imageName = "SectionC";
                    ImagesFunction.AddImage(cellImage, DM2008Steel.Resources.Other.Images.SectionC, imageName);
                    break;
                case SectionType.II_SECTION:
                    imageName = "SectionII";
                    ImagesFunction.AddImage(cellImage, DM2008Steel.Resources.Other.Images.SectionII, imageName);
                    break;
                case SectionType.RHS_SHS_SECTION:
                    imageName = "SectionRHS";
                    ImagesFunction.AddImage(cellImage, DM2008Steel.Resources.Other.Images.SectionRHS, imageName);
                    break;
                case SectionType.CHS_SECTION:
                    imageName = "SectionCHS";
                    ImagesFunction.AddImage(cellImage, DM2008Steel.Resources.Other.Images.SectionCHS, imageName);
                    break;
                // OTHER_SECTION adds no image, so the image cell stays empty.
                default:
                    break;
            }
        }

        /// <summary>
        /// this function creates notes for the sections with name, image and steel constants
        /// </summary>
        /// <param name="poem"></param>
        /// <param name="rexUnits"></param>
        public IXHTMLTable CreateNotes(IXHTMLElement poem, REXUnits rexUnits)
        {
            // Appends a new table after a line break in the given element and returns it so the
            // caller can add more rows.
            poem.AddLineBreak();
            IXHTMLTable table = poem.AddTable();
            // Five columns: symbol, value, unit, description and paragraph reference.
            table.Columns = 5;
            {
                // Row 1 is the header. Cells are addressed 1-based by row and column.
                table.AddRow();
                table.get_Cell(1, 1).AddText(DM2008Steel.Resources.Strings.Texts.Column_Symbol);
                table.get_Cell(1, 2).AddText(DM2008Steel.Resources.Strings.Texts.Column_Value);
                table.get_Cell(1, 3).AddText(DM2008Steel.Resources.Strings.Texts.Column_Unit);
                table.get_Cell(1, 4).AddText(DM2008Steel.Resources.Strings.Texts.Column_Symbol_description);
                table.get_Cell(1, 5).AddText(DM2008Steel.Resources.Strings.Texts.Column_Paragraph);
            }

            // iRow follows the row count: each block calls AddRow and then fills row iRow. Adding
            // or removing a block without both steps shifts every later row.
            int iRow = 2;
            {
                table.AddRow();
                // The first data row shows the section image in the symbol column and the section
                // name as the value.
                IXHTMLElement cellImage = table.get_Cell(iRow, 1);
                AddSectionImage(cellImage);
                table.get_Cell(iRow, 2).AddText(sectionName);
                table.get_Cell(iRow, 3).AddText("");
                table.get_Cell(iRow, 3).AddSuperscript("");
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.SectionTypeImage);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                // Symbols are built from text plus a subscript, so "A" with "x" reads as Aₓ.
                table.get_Cell(iRow, 1).AddText("A");
                table.get_Cell(iRow, 1).AddSubscript("x");
                // The last argument is the length power the value is converted with. Areas use 2,
                // inertias 4 and moduli 3, matching the superscript on the unit.
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValueLengthPower(rexUnits, Ax, EUnitType.Dimensions_SectionDim, false, 2));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 3).AddSuperscript("2");
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.Ax);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("A");
                table.get_Cell(iRow, 1).AddSubscript("y");
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValueLengthPower(rexUnits, Ay, EUnitType.Dimensions_SectionDim, false, 2));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 3).AddSuperscript("2");
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.Ay);
                table.get_Cell(iRow, 5).AddText("(4.2.4.1.2)");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("A");
                table.get_Cell(iRow, 1).AddSubscript("z");
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValueLengthPower(rexUnits, Az, EUnitType.Dimensions_SectionDim, false, 2));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 3).AddSuperscript("2");
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.Az);
                table.get_Cell(iRow, 5).AddText("(4.2.4.1.2)");
                iRow++;
            }
            {
                table.AddRow();
                // Inertia rows repeat the area pattern with power 4.
                table.get_Cell(iRow, 1).AddText("I");
                table.get_Cell(iRow, 1).AddSubscript("x");
                // These values come straight from Robot. The area rows above Ax use values
                // computed in CalculateAz and CalculateAy.
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValueLengthPower(rexUnits, Ix, EUnitType.Dimensions_SectionDim, false, 4));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 3).AddSuperscript("4");
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.Ix);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("I");
                table.get_Cell(iRow, 1).AddSubscript("y");
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValueLengthPower(rexUnits, Iy, EUnitType.Dimensions_SectionDim, false, 4));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 3).AddSuperscript("4");
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.Iy);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("I");
                table.get_Cell(iRow, 1).AddSubscript("z");
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValueLengthPower(rexUnits, Iz, EUnitType.Dimensions_SectionDim, false, 4));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 3).AddSuperscript("4");
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.Iz);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("W");
                table.get_Cell(iRow, 1).AddSubscript("pl,y");
                // Shows Wply as stored, which may be Robot's value or the recomputed one from
                // CalculatePlasticModulesForUserSections.
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValueLengthPower(rexUnits, Wply, EUnitType.Dimensions_SectionDim, false, 3));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 3).AddSuperscript("3");
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.Wply);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("W");
                table.get_Cell(iRow, 1).AddSubscript("pl,z");
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValueLengthPower(rexUnits, Wplz, EUnitType.Dimensions_SectionDim, false, 3));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 3).AddSuperscript("3");
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.Wplz);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("h");
                // Plain lengths use FormatValue without a power. For Z254 and DIN1024 U sections
                // this h may already include the added 2·tf.
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, h, EUnitType.Dimensions_SectionDim, false));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.h);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("b");
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, b, EUnitType.Dimensions_SectionDim, false));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.b);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("t");
                table.get_Cell(iRow, 1).AddSubscript("f");
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, tf, EUnitType.Dimensions_SectionDim, false));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.tf);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("t");
                table.get_Cell(iRow, 1).AddSubscript("w");
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, tw, EUnitType.Dimensions_SectionDim, false));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.tw);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddSymbol("g");
                // Gamma is multiplied by π/180, a degrees-to-radians conversion, before being
                // formatted with the angle unit.
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, gamma * Math.PI / 180, EUnitType.Dimensions_Angle, false));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_Angle));
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.gamma);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("r");
                table.get_Cell(iRow, 1).AddSubscript("oy");
                // roy and roz are set only by CalculateGyrationRadius. If
                // InitializePropertiesForCalculations has not run, these rows show 0.
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, roy, EUnitType.Dimensions_SectionDim, false));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.roy);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            {
                table.AddRow();
                table.get_Cell(iRow, 1).AddText("r");
                table.get_Cell(iRow, 1).AddSubscript("oz");
                table.get_Cell(iRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, roz, EUnitType.Dimensions_SectionDim, false));
                table.get_Cell(iRow, 3).AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(iRow, 4).AddText(DM2008Steel.Resources.Strings.Texts.roz);
                table.get_Cell(iRow, 5).AddText("");
                iRow++;
            }
            // Formatting runs after all rows exist, so it applies to the whole table.
            table.AutoFormat(ROHTMLTableFormats.rohFormatCenterCellC1);
            return table;
        }
    }
}
