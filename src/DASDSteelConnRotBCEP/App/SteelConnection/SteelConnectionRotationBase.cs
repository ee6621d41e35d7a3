/*
 * Abstract RbcsStructure base that registers 51 parameters numbered 0 to 50, wires Change handlers
 * between them and keeps an RbcsBoltMap in step with the plate width and height. InitParameters
 * must run first: it creates every parameter, subscribes the handlers as it goes and builds
 * BoltMap last from references to the bolt-related fields. The handlers toggle Enabled on
 * dependent parameters when a Boolean flag changes. They keep two pairs of values consistent:
 * height with half-height offset through GetColumnD, and plate distance with plate offset through
 * a span taken from GetExtPlanes. They also set lower bounds on height, gap and minimum depth,
 * while two reentry flags stop each pair's handlers from feeding back into each other.
 */
using System;
using System.Windows.Forms;
using ASD.RbcsCommon;
using ASD.RbcsCommon.RBCSGeometry;

namespace App.SteelConnection
{
    internal abstract class SteelConnectionRotationBase : RbcsStructure
    {
        public RbcsParameter WidthParameter;

        public RbcsParameter StandardPlateParameter;

        public RbcsParameter SecondaryComboParameter;

        public RbcsParameter EnumChoiceParameter;

        public RbcsParameter AlternatePlateParameter;

        public RbcsParameter LengthParameter;

        public RbcsParameter SizeComboParameter;

        /// <summary>
        /// Kept equal to (HeightParameter - GetColumnD()) / 2 by the two height handlers, whichever
        /// of the pair is edited.
        /// </summary>
        public RbcsParameter HalfHeightOffsetParameter;

        public RbcsParameter HeightParameter;

        public RbcsParameter TopPlateParameter;

        public RbcsParameter SecondaryPlateParameter;

        public RbcsParameter TopPlateWidthParameter;

        public RbcsParameter BottomPlateParameter;

        public RbcsParameter StiffenerParameter;

        public RbcsParameter BottomStiffenerParameter;

        public RbcsParameter HasTopPlateFlag;

        public RbcsParameter HasBottomPlateFlag;

        /// <summary>
        /// Paired with PlateOffsetParameter: after either of their handlers runs, the two sum to
        /// the rounded plane span computed there.
        /// </summary>
        public RbcsParameter PlateDistanceParameter;

        public RbcsParameter PlateOffsetParameter;

        public RbcsParameter HasBoltFlag;

        public RbcsParameter BoltCountParameter;

        public RbcsParameter HasExtraFlag;

        public RbcsParameter ExtraParameter;

        public RbcsParameter HasSideFlag;

        public RbcsParameter HasCapFlag;

        /// <summary>
        /// Read as GapParameter's lower bound only when GapParameter itself changes; editing this
        /// value alone updates no bound.
        /// </summary>
        public RbcsParameter MinimumGapParameter;

        public RbcsParameter GapParameter;

        public RbcsParameter HasWeldFlag;

        public RbcsParameter WeldSizeParameter;

        public RbcsParameter RootGapParameter;

        public RbcsParameter ThroatParameter;

        public RbcsParameter MinimumDepthParameter;

        public RbcsParameter BoltSpacingParameter;

        public RbcsParameter BoltLevelParameter;

        public RbcsParameter BoltEdgeParameter;

        public RbcsParameter BoltGageParameter;

        public RbcsParameter BoltPitchParameter;

        public RbcsParameter BoltEndParameter;

        public RbcsParameter BoltDiameterParameter;

        public RbcsParameter BoltGradeParameter;

        public RbcsParameter AnchorSpacingParameter;

        public RbcsParameter AnchorEdgeParameter;

        public RbcsParameter AnchorGageParameter;

        public RbcsParameter AnchorDiameterParameter;

        public RbcsParameter AnchorLengthParameter;

        public RbcsParameter AnchorCountParameter;

        public RbcsParameter HasStiffenerFlag;

        public RbcsParameter StiffenerWidthParameter;

        public RbcsParameter StiffenerHeightParameter;

        public RbcsParameter StiffenerThicknessParameter;

        public RbcsParameter StiffenerLengthParameter;

        /// <summary>
        /// Built at the end of InitParameters from references to the bolt-related parameters; the
        /// width and height handlers push new plate sizes into it afterwards.
        /// </summary>
        protected RbcsBoltMap BoltMap;

        /// <summary>
        /// Set while one plate distance/offset handler writes the other value, so a Change raised
        /// by that write does not recompute back.
        /// </summary>
        bool isUpdatingPlateDistance;

        /// <summary>
        /// Same guard for the height and half-height offset pair.
        /// </summary>
        bool isUpdatingHeight;

        public override string Name()
        {
            return "DASDSteelConnRotBCEP";
        }

        /// <summary>
        /// Registers each parameter with its index, value type and optional combo kind, subscribing
        /// handlers as it goes. Indices are not added in order: index 1 is registered after 16.
        /// Handlers that write to BoltMap would dereference null if they ran before its
        /// construction at the end.
        /// </summary>
        public override void InitParameters()
        {
            WidthParameter = AddRbcsParameter(0, RbcsParameterType.Double);
            WidthParameter.Change += OnWidthChanged;
            SecondaryComboParameter = AddRbcsParameter(2, RbcsParameterType.Double, RbcsParameterComboType.SetValue);
            SecondaryComboParameter.Change += OnSecondaryComboChanged;
            EnumChoiceParameter = AddRbcsParameter(3, RbcsParameterType.Integer, RbcsParameterComboType.NonePartialYes);
            AlternatePlateParameter = AddRbcsParameter(4, RbcsParameterType.Double);
            LengthParameter = AddRbcsParameter(5, RbcsParameterType.Double);
            SizeComboParameter = AddRbcsParameter(6, RbcsParameterType.Double, RbcsParameterComboType.SetValue);
            HalfHeightOffsetParameter = AddRbcsParameter(7, RbcsParameterType.Double);
            HalfHeightOffsetParameter.Change += OnHalfHeightOffsetChanged;
            HeightParameter = AddRbcsParameter(8, RbcsParameterType.Double);
            HeightParameter.Change += OnHeightChanged;
            TopPlateParameter = AddRbcsParameter(9, RbcsParameterType.Double);
            SecondaryPlateParameter = AddRbcsParameter(10, RbcsParameterType.Double);
            TopPlateWidthParameter = AddRbcsParameter(11, RbcsParameterType.Double, RbcsParameterComboType.SetValue);
            BottomPlateParameter = AddRbcsParameter(12, RbcsParameterType.Double, RbcsParameterComboType.SetValue);
            StiffenerParameter = AddRbcsParameter(13, RbcsParameterType.Double);
            BottomStiffenerParameter = AddRbcsParameter(14, RbcsParameterType.Double);
            HasTopPlateFlag = AddRbcsParameter(15, RbcsParameterType.Boolean);
            HasTopPlateFlag.Change += OnHasTopPlateChanged;
            HasBottomPlateFlag = AddRbcsParameter(16, RbcsParameterType.Boolean);
            HasBottomPlateFlag.Change += OnHasBottomPlateChanged;
            StandardPlateParameter = AddRbcsParameter(1, RbcsParameterType.Double, RbcsParameterComboType.SetValue);
            // Single-element value list passed as the extra argument to both BoltCountParameter
            // and WeldSizeParameter.
            int[] values = new int[]
            {
                43
            };
            PlateDistanceParameter = AddRbcsParameter(17, RbcsParameterType.Double);
            PlateDistanceParameter.Change += OnPlateDistanceChanged;
            PlateOffsetParameter = AddRbcsParameter(18, RbcsParameterType.Double);
            PlateOffsetParameter.Change += OnPlateOffsetChanged;
            HasBoltFlag = AddRbcsParameter(19, RbcsParameterType.Boolean);
            HasBoltFlag.Change += OnHasBoltChanged;
            BoltCountParameter = AddRbcsParameter(20, RbcsParameterType.Integer, RbcsParameterComboType.NoneYes, values);
            HasExtraFlag = AddRbcsParameter(21, RbcsParameterType.Boolean);
            HasExtraFlag.Change += OnHasExtraChanged;
            ExtraParameter = AddRbcsParameter(22, RbcsParameterType.Double);
            HasSideFlag = AddRbcsParameter(23, RbcsParameterType.Boolean);
            HasCapFlag = AddRbcsParameter(24, RbcsParameterType.Boolean);
            MinimumGapParameter = AddRbcsParameter(25, RbcsParameterType.Double);
            GapParameter = AddRbcsParameter(26, RbcsParameterType.Double);
            GapParameter.Change += OnGapChanged;
            HasWeldFlag = AddRbcsParameter(27, RbcsParameterType.Boolean);
            HasWeldFlag.Change += OnHasWeldChanged;
            WeldSizeParameter = AddRbcsParameter(28, RbcsParameterType.Integer, RbcsParameterComboType.NoneYes, values);
            RootGapParameter = AddRbcsParameter(29, RbcsParameterType.Double);
            ThroatParameter = AddRbcsParameter(30, RbcsParameterType.Double);
            MinimumDepthParameter = AddRbcsParameter(31, RbcsParameterType.Double);
            MinimumDepthParameter.Change += OnMinimumDepthChanged;
            BoltSpacingParameter = AddRbcsParameter(32, RbcsParameterType.Double);
            BoltLevelParameter = AddRbcsParameter(33, RbcsParameterType.PointZ);
            BoltEdgeParameter = AddRbcsParameter(34, RbcsParameterType.Double);
            BoltGageParameter = AddRbcsParameter(35, RbcsParameterType.Double);
            BoltPitchParameter = AddRbcsParameter(36, RbcsParameterType.PointZ);
            BoltEndParameter = AddRbcsParameter(37, RbcsParameterType.Double);
            BoltDiameterParameter = AddRbcsParameter(38, RbcsParameterType.Double, RbcsParameterComboType.setBoltClass);
            BoltDiameterParameter.Change += OnBoltDiameterChanged;
            BoltGradeParameter = AddRbcsParameter(39, RbcsParameterType.Integer, RbcsParameterComboType.Bolt);
            // Registers the diameter and grade parameters together as bolt parameters under index
            // 0.
            AddRbcsBoltParameters(0, BoltDiameterParameter, BoltGradeParameter);
            AnchorSpacingParameter = AddRbcsParameter(40, RbcsParameterType.Double, RbcsParameterComboType.BoltMapStep);
            AnchorEdgeParameter = AddRbcsParameter(41, RbcsParameterType.Double);
            AnchorGageParameter = AddRbcsParameter(42, RbcsParameterType.Double, RbcsParameterComboType.BoltMapStep);
            AnchorDiameterParameter = AddRbcsParameter(43, RbcsParameterType.Double);
            AnchorLengthParameter = AddRbcsParameter(44, RbcsParameterType.Double, RbcsParameterComboType.BoltMapStep);
            AnchorCountParameter = AddRbcsParameter(45, RbcsParameterType.Double);
            HasStiffenerFlag = AddRbcsParameter(46, RbcsParameterType.Boolean);
            HasStiffenerFlag.Change += OnHasStiffenerChanged;
            StiffenerWidthParameter = AddRbcsParameter(47, RbcsParameterType.Double, RbcsParameterComboType.BoltMapStep);
            StiffenerHeightParameter = AddRbcsParameter(48, RbcsParameterType.Double, RbcsParameterComboType.BoltMapStep);
            StiffenerThicknessParameter = AddRbcsParameter(49, RbcsParameterType.Double, RbcsParameterComboType.BoltMapStep);
            StiffenerLengthParameter = AddRbcsParameter(50, RbcsParameterType.Double, RbcsParameterComboType.BoltMapStep);
            // Has to stay last: every referenced field is assigned above, and WidthParameter and
            // HeightParameter are read here for their current values. Those are only the starting
            // size; later changes reach BoltMap through the width and height handlers.
            BoltMap = new RbcsBoltMap(ref BoltSpacingParameter, ref BoltLevelParameter, ref BoltEdgeParameter, ref BoltGageParameter, ref BoltPitchParameter, ref BoltEndParameter, ref ThroatParameter, ref RootGapParameter, ref BoltDiameterParameter, ref MinimumDepthParameter, WidthParameter.NumericValue, HeightParameter.NumericValue);
        }

        /// <summary>
        /// Builds a Plane from basePlane, adds offset to its d term and returns the point where it
        /// meets the other two planes. Both callers pass 0, so there the result is just the
        /// three-plane intersection.
        /// </summary>
        protected Point3d IntersectOffsetPlanes(Plane basePlane, Plane firstPlane, Plane secondPlane, double offset)
        {
            Plane plane = new Plane(basePlane);
            plane.d += offset;
            return plane.IntersectPlane(firstPlane, secondPlane);
        }

        /// <summary>
        /// Resets MinimumDepth's lower bound to the bolt diameter with MinEqual false;
        /// OnBoltDiameterChanged applies the same bound, so it follows a change to either value.
        /// </summary>
        void OnMinimumDepthChanged(object sender, EventArgs e)
        {
            MinimumDepthParameter.MinValue = BoltDiameterParameter.NumericValue;
            MinimumDepthParameter.MinEqual = false;
            MinimumDepthParameter.MinEnable = true;
        }

        /// <summary>
        /// A diameter of 20, for example, makes 20 the lower bound of MinimumDepthParameter.
        /// </summary>
        void OnBoltDiameterChanged(object sender, EventArgs e)
        {
            MinimumDepthParameter.MinValue = BoltDiameterParameter.NumericValue;
            MinimumDepthParameter.MinEqual = false;
            MinimumDepthParameter.MinEnable = true;
        }

        /// <summary>
        /// A nonzero flag enables BoltCount and disables StandardPlate and AlternatePlate; zero
        /// does the reverse.
        /// </summary>
        void OnHasBoltChanged(object sender, EventArgs e)
        {
            if (HasBoltFlag.NumericValue != 0.0)
            {
                BoltCountParameter.Enabled = true;
                StandardPlateParameter.Enabled = false;
                AlternatePlateParameter.Enabled = false;
                return;
            }
            BoltCountParameter.Enabled = false;
            StandardPlateParameter.Enabled = true;
            AlternatePlateParameter.Enabled = true;
        }

        void OnHasWeldChanged(object sender, EventArgs e)
        {
            if (HasWeldFlag.NumericValue != 0.0)
            {
                WeldSizeParameter.Enabled = true;
                return;
            }
            WeldSizeParameter.Enabled = false;
        }

        /// <summary>
        /// Switches the three bottom-side parameters together, then re-evaluates the stiffener
        /// controls, which depend on both plate flags.
        /// </summary>
        void OnHasBottomPlateChanged(object sender, EventArgs e)
        {
            if (HasBottomPlateFlag.NumericValue != 0.0)
            {
                SecondaryPlateParameter.Enabled = true;
                BottomPlateParameter.Enabled = true;
                BottomStiffenerParameter.Enabled = true;
            }
            else
            {
                SecondaryPlateParameter.Enabled = false;
                BottomPlateParameter.Enabled = false;
                BottomStiffenerParameter.Enabled = false;
            }
            UpdateStiffenerEnabled();
        }

        /// <summary>
        /// Mirror of OnHasBottomPlateChanged for the three top-side parameters.
        /// </summary>
        void OnHasTopPlateChanged(object sender, EventArgs e)
        {
            if (HasTopPlateFlag.NumericValue != 0.0)
            {
                TopPlateParameter.Enabled = true;
                TopPlateWidthParameter.Enabled = true;
                StiffenerParameter.Enabled = true;
            }
            else
            {
                TopPlateParameter.Enabled = false;
                TopPlateWidthParameter.Enabled = false;
                StiffenerParameter.Enabled = false;
            }
            UpdateStiffenerEnabled();
        }

        void OnWidthChanged(object sender, EventArgs e)
        {
            BoltMap.WidthPlate = WidthParameter.NumericValue;
        }

        /// <summary>
        /// Derives the offset from the new height: height 500 with GetColumnD() 300 gives (500 -
        /// 300) / 2 = 100. BoltMap receives the new height too.
        /// </summary>
        void OnHeightChanged(object sender, EventArgs e)
        {
            if (!isUpdatingHeight)
            {
                isUpdatingHeight = true;
                HalfHeightOffsetParameter.NumericValue = (HeightParameter.NumericValue - GetColumnD()) / 2.0;
                BoltMap.HeightPlate = HeightParameter.NumericValue;
                isUpdatingHeight = false;
            }
        }

        /// <summary>
        /// Inverse of OnHeightChanged: column 300 and offset 100 give height 300 + 2 * 100 = 500,
        /// which is also pushed to BoltMap.
        /// </summary>
        void OnHalfHeightOffsetChanged(object sender, EventArgs e)
        {
            if (!isUpdatingHeight)
            {
                isUpdatingHeight = true;
                HeightParameter.NumericValue = GetColumnD() + 2.0 * HalfHeightOffsetParameter.NumericValue;
                BoltMap.HeightPlate = HeightParameter.NumericValue;
                isUpdatingHeight = false;
            }
        }

        /// <summary>
        /// Only width and height follow the flag; thickness and length keep their Enabled state.
        /// </summary>
        void OnHasStiffenerChanged(object sender, EventArgs e)
        {
            if (HasStiffenerFlag.NumericValue != 0.0)
            {
                StiffenerWidthParameter.Enabled = true;
                StiffenerHeightParameter.Enabled = true;
                return;
            }
            StiffenerWidthParameter.Enabled = false;
            StiffenerHeightParameter.Enabled = false;
        }

        /// <summary>
        /// Span is the distance between the intersection of planes 1, 4 and 6 and that of planes 1,
        /// 0 and 6, rounded to RbcsCommon.UniPrec. The distance becomes span minus offset: span 400
        /// and offset 150 give 250.
        /// </summary>
        void OnPlateOffsetChanged(object sender, EventArgs e)
        {
            if (!isUpdatingPlateDistance)
            {
                isUpdatingPlateDistance = true;
                double span = Math.Round(IntersectOffsetPlanes(GetExtPlanes()[1], GetExtPlanes()[4], GetExtPlanes()[6], 0.0).DistTo(IntersectOffsetPlanes(GetExtPlanes()[1], GetExtPlanes()[0], GetExtPlanes()[6], 0.0)), RbcsCommon.UniPrec);
                PlateDistanceParameter.NumericValue = span - PlateOffsetParameter.NumericValue;
                isUpdatingPlateDistance = false;
            }
            // Runs on every call, even when the guard skipped the recomputation. The height bound
            // sets MinEqual true, unlike the gap and depth bounds.
            HeightParameter.MinValue = PlateOffsetParameter.NumericValue;
            HeightParameter.MinEqual = true;
            HeightParameter.MinEnable = true;
        }

        /// <summary>
        /// Inverse of OnPlateOffsetChanged with the same span: span 400 and distance 250 give
        /// offset 150. The height bound is not set here, though the offset write reaches it if it
        /// raises Change.
        /// </summary>
        void OnPlateDistanceChanged(object sender, EventArgs e)
        {
            if (!isUpdatingPlateDistance)
            {
                isUpdatingPlateDistance = true;
                double span = Math.Round(IntersectOffsetPlanes(GetExtPlanes()[1], GetExtPlanes()[4], GetExtPlanes()[6], 0.0).DistTo(IntersectOffsetPlanes(GetExtPlanes()[1], GetExtPlanes()[0], GetExtPlanes()[6], 0.0)), RbcsCommon.UniPrec);
                PlateOffsetParameter.NumericValue = span - PlateDistanceParameter.NumericValue;
                isUpdatingPlateDistance = false;
            }
        }

        /// <summary>
        /// The bound is copied from MinimumGap only here, so a later MinimumGap edit takes effect
        /// at the next gap change.
        /// </summary>
        void OnGapChanged(object sender, EventArgs e)
        {
            GapParameter.MinValue = MinimumGapParameter.NumericValue;
            GapParameter.MinEqual = false;
            GapParameter.MinEnable = true;
        }

        void OnSecondaryComboChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stiffener controls stay available while at least one plate flag is set; with both off,
        /// the flag and its width and height parameters are disabled.
        /// </summary>
        protected void UpdateStiffenerEnabled()
        {
            if (HasTopPlateFlag.NumericValue == 0.0 & HasBottomPlateFlag.NumericValue == 0.0)
            {
                HasStiffenerFlag.Enabled = false;
                StiffenerWidthParameter.Enabled = false;
                StiffenerHeightParameter.Enabled = false;
                return;
            }
            HasStiffenerFlag.Enabled = true;
            // Reassigning the flag's own value lets its Change handler, if the setter raises one,
            // restore width and height to match the flag.
            HasStiffenerFlag.NumericValue = HasStiffenerFlag.NumericValue;
        }

        /// <summary>
        /// A set extra flag disables both weld controls. Clearing it re-enables the weld flag and
        /// calls OnHasWeldChanged directly, so WeldSize follows the weld flag again.
        /// </summary>
        void OnHasExtraChanged(object sender, EventArgs e)
        {
            if (HasExtraFlag.NumericValue == 0.0)
            {
                HasWeldFlag.Enabled = true;
                OnHasWeldChanged(HasWeldFlag, new EventArgs());
                return;
            }
            HasWeldFlag.Enabled = false;
            WeldSizeParameter.Enabled = false;
        }

        /// <summary>
        /// Column dimension used to convert between plate height and half-height offset.
        /// </summary>
        public abstract double GetColumnD();

        /// <summary>
        /// The plate handlers read entries 0, 1, 4 and 6, so the collection must hold at least
        /// seven planes.
        /// </summary>
        public abstract RbcsCollection<ASD.RbcsCommon.RBCSGeometry.Plane> GetExtPlanes();
    }
}
