/*
 * Builds an end plate joint between two steel members meeting at an angle: two stacked end plates,
 * two ribs, an insert, optional top and bottom plates, cuts on the members and ribs, a bolt group
 * and welds. CommandLine stores the first picked member at BaseCollection index 0 and the second
 * at index 1. PreGenerate checks the sections and the angle, then derives endPoints,
 * connectionMatrix and the eleven planes that Generate, SetDefaultParameters and the weld helpers
 * index by number, so it must succeed first. Generate makes the parts, then their machinings, then
 * bolts and welds, which need the part IDs and frames already set.
 */
namespace RotatedEndPlateConnections
{
    using App.SteelConnection;
    using ASD.RbcsCommon;
    using ASD.RbcsCommon.RBCSGeometry;
    using ASD.RbcsCommon.RBCSMachinings;
    using ASD.RbcsCommon.RBCSParts;
    using Autodesk.ASD.Steel;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Connection object for the angled end plate joint. The base class supplies the parameter
    /// objects, such as WidthParameter and the Has...Flag switches, which this class reads and
    /// sets. All geometric state lives in the private fields below and only matches the current
    /// pair of members after PreGenerate has returned true for them.
    /// </summary>
    internal class RotatedEndPlateConnection : SteelConnectionRotationBase
    {
        /// <summary>
        /// Holds the joint's parts. CommandLine fills BaseCollection with the first picked member
        /// at index 0 and the second at index 1, and every later method indexes those two slots. It
        /// also creates the plates, profiles, bolts and welds that Generate makes.
        /// </summary>
        private RbcsConnection connection = new RbcsConnection();
        /// <summary>
        /// Joint frame built in PreGenerate from the first member's axes, then moved to where two
        /// member planes meet. Its mPoint and its X, Y and Z vectors place every generated part, so
        /// Generate, the weld helpers, GetRibOffset and SetDefaultParameters all depend on it being
        /// set.
        /// </summary>
        private Matrix connectionMatrix;
        /// <summary>
        /// Plane through the joint with connection X as its normal. Generate sets it before any rib
        /// corner is intersected with it. GetCutPlane reads its normal, so that method only gives a
        /// sensible plane after Generate has set this field.
        /// </summary>
        private Plane sectionPlane;
        /// <summary>
        /// Relative geometry of the two members. PreGenerate reads only its web parallelism flag
        /// and its axis angle, and uses them to accept or reject the pair.
        /// </summary>
        private RbcsVBox vBox;
        /// <summary>
        /// Nearest path ends of the two members, chosen in PreGenerate. Index 0 belongs to the
        /// first member and index 1 to the second.
        /// </summary>
        private Point3d[] endPoints = new Point3d[2];
        /// <summary>
        /// Marks which end each endPoints entry is: "S" for SPathPoint or "E" for EPathPoint.
        /// endSides[1] later tells Generate and GetRibOffset which end of the second member is its
        /// far end.
        /// </summary>
        private string[] endSides = new string[2];
        /// <summary>
        /// Reference planes, filled in a fixed order. Slot 0 is the joint plane; 1 and 2 come from
        /// the first member's HPlanes[3] and [0]; 3 and 4 from the second member's HPlanes[0] and
        /// [3]; 5 to 8 are its four VPlanes; 9 and 10 are its HPlanes[1] and [2]. The index
        /// literals in Generate, SetDefaultParameters and the weld helpers all rely on this order.
        /// </summary>
        private RbcsCollection<Plane> planes = new RbcsCollection<Plane>();
        /// <summary>
        /// Angle slack of 3 degrees, in radians. It is added to the angle limits only in
        /// PreGenerate's acceptance and plane ordering tests.
        /// </summary>
        private double angleTolerance = 0.05235987755982988;
        /// <summary>
        /// Returns true when the command can go on. In modify mode it only loads the collection to
        /// modify and picks nothing. Otherwise it asks for the first member and then the second,
        /// and returns false as soon as either pick gives null.
        /// </summary>
        public override bool CommandLine(bool modify)
        {
            RbcsProfile slaveProfile;
            RbcsProfile masterProfile = new RbcsProfile();
            if (modify)
            {
                // Modify mode returns here, right after loading the collection, so BaseCollection
                // keeps the pair from the earlier run.
                RbcsCommon.ModifyCollection = ASDCommand.GetModify(this.Name());
                return true;
            }
            masterProfile = (RbcsProfile) ASDCommand.GetPart(REX.DASDSteelConnRotBCEP.Resources.Strings.Texts.PickMasterText());
            if (masterProfile == null)
            {
                return false;
            }
            // Each picked member gets Update(false) as soon as it is known to be non-null and
            // before it is stored.
            masterProfile.Update(false);
            slaveProfile = (RbcsProfile) ASDCommand.GetPart(REX.DASDSteelConnRotBCEP.Resources.Strings.Texts.PickSlaveText());
            if (slaveProfile == null)
            {
                return false;
            }
            slaveProfile.Update(false);
            // The old base parts are cleared only after both picks succeed, so a cancelled pick
            // leaves the previous pair in place. Adding the master first fixes it at index 0,
            // which PreGenerate treats as the first member.
            this.connection.ClearConnection();
            this.connection.BaseCollection.Add(masterProfile);
            this.connection.BaseCollection.Add(slaveProfile);
            return true;
        }

        /// <summary>
        /// Accepts or rejects the picked pair. On success it fills endPoints, endSides,
        /// connectionMatrix and planes. A false return can leave those fields from an earlier pair
        /// or partly untouched, so Generate and SetDefaultParameters must not run after it.
        /// </summary>
        public override bool PreGenerate()
        {
            Vector3d v = new Vector3d(this.connection.BaseCollection[1].Matrix.XVector);
            Vector3d yAxis = new Vector3d();
            Vector3d xAxis = new Vector3d();
            Vector3d zAxis = new Vector3d(this.connection.BaseCollection[0].Matrix.ZVector);
            // Rejects the first member unless its SecID lies in 10 to 15 or 20 to 25, equals 30,
            // or its PartType is 4. The & and | operators don't short-circuit, so every term is
            // evaluated. For SecID 12 the first term is already false, so the member passes.
            if (((this.connection.BaseCollection[0].SecID < 10) | (this.connection.BaseCollection[0].SecID > 15)) & (((this.connection.BaseCollection[0].SecID < 20) | (this.connection.BaseCollection[0].SecID > 25)) & ((this.connection.BaseCollection[0].SecID != 30) & (this.connection.BaseCollection[0].PartType != 4L))))
            {
                return false;
            }
            // The second member must pass the same section test before the relative geometry is
            // checked. Any other section reaches the else branch and returns false.
            if (((this.connection.BaseCollection[1].SecID >= 10) & (this.connection.BaseCollection[1].SecID <= 15)) | (((this.connection.BaseCollection[1].SecID >= 20) & (this.connection.BaseCollection[1].SecID <= 25)) | ((this.connection.BaseCollection[1].SecID == 30) | (this.connection.BaseCollection[1].PartType == 4L))))
            {
                this.vBox = new RbcsVBox(this.connection.BaseCollection[0], this.connection.BaseCollection[1]);
                // A pair whose webs are not parallel is rejected before the angle test.
                if (!this.vBox.BParallelWebs)
                {
                    return false;
                }
                // Accepts axis angles from 48 degrees (45 plus the slack) up to 138 degrees (135
                // plus the slack). For example, 90 degrees passes, while 46 or 140 degrees returns
                // false.
                if ((this.vBox.dAngleObjectsAxes < (0.7853981633974483 + this.angleTolerance)) || (this.vBox.dAngleObjectsAxes > (2.356194490192345 + this.angleTolerance)))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // Tries all four pairings of the path ends (SS, SE, ES, EE) and keeps the closest.
            // Each test uses a strict greater-than, so a tie keeps the pairing tried first.
            // Example: SS 500, SE 20, ES 800 and EE 300 select SE, giving endSides "S" and "E".
            double shortestDistance = this.connection.BaseCollection[0].SPathPoint.DistTo(this.connection.BaseCollection[1].SPathPoint);
            double distance = this.connection.BaseCollection[0].SPathPoint.DistTo(this.connection.BaseCollection[1].EPathPoint);
            this.endPoints[0] = this.connection.BaseCollection[0].SPathPoint;
            this.endSides[0] = "S";
            this.endPoints[1] = this.connection.BaseCollection[1].SPathPoint;
            this.endSides[1] = "S";
            if (shortestDistance > distance)
            {
                shortestDistance = distance;
                this.endPoints[1] = this.connection.BaseCollection[1].EPathPoint;
                this.endSides[1] = "E";
            }
            // The ES test writes both endSides entries again, because the SE branch may already
            // have set entry 1 to "E".
            distance = this.connection.BaseCollection[0].EPathPoint.DistTo(this.connection.BaseCollection[1].SPathPoint);
            if (shortestDistance > distance)
            {
                shortestDistance = distance;
                this.endPoints[0] = this.connection.BaseCollection[0].EPathPoint;
                this.endPoints[1] = this.connection.BaseCollection[1].SPathPoint;
                this.endSides[0] = "E";
                this.endSides[1] = "S";
            }
            distance = this.connection.BaseCollection[0].EPathPoint.DistTo(this.connection.BaseCollection[1].EPathPoint);
            if (shortestDistance > distance)
            {
                shortestDistance = distance;
                this.endPoints[0] = this.connection.BaseCollection[0].EPathPoint;
                this.endPoints[1] = this.connection.BaseCollection[1].EPathPoint;
                this.endSides[0] = "E";
                this.endSides[1] = "E";
            }
            // Connection X is the first member's X, reversed when the joint is at its start end
            // and kept when the joint is at its end.
            if (this.endSides[0] == "S")
            {
                this.connection.BaseCollection[0].Matrix.XVector.Invert(out xAxis);
            }
            else
            {
                xAxis = this.connection.BaseCollection[0].Matrix.XVector;
            }
            // v is the second member's X, reversed when its end side is "E". It serves only to
            // orient zAxis below.
            if (this.endSides[1] == "E")
            {
                v.Invert();
            }
            // Flips the first member's Z when its angle to v is above 48 degrees and below 312
            // degrees (315 less the slack). Example: 120 degrees flips it and 30 degrees keeps it.
            if ((zAxis.AngleBy(v) > (0.7853981633974483 + this.angleTolerance)) && (zAxis.AngleBy(v) < (5.497787143782138 - this.angleTolerance)))
            {
                zAxis.Invert();
            }
            // yAxis is the cross product xAxis × zAxis. The matrix is first placed at
            // endPoints[0], and its origin is replaced further down.
            yAxis = xAxis.ProdVector(zAxis);
            this.connectionMatrix = new Matrix(this.endPoints[0], zAxis, yAxis, xAxis);
            ((CollectionBase) this.planes).Clear();
            // planes[0] is made at the provisional origin here and rebuilt once the origin has
            // moved.
            this.planes.Add(new Plane(this.connectionMatrix.mPoint, this.connectionMatrix.ZVector));
            // Orders the first member's planes into slots 1 and 2. Because the comparison with 0.0
            // is exact, HPlanes[3] goes first unless connection X and the member's Z give an angle
            // of exactly 0.
            if (this.connectionMatrix.XVector.AngleBy(this.connection.BaseCollection[0].Matrix.ZVector) != 0.0)
            {
                this.planes.Add(new Plane(this.connection.BaseCollection[0].HPlanes[3]));
                this.planes.Add(new Plane(this.connection.BaseCollection[0].HPlanes[0]));
            }
            else
            {
                this.planes.Add(new Plane(this.connection.BaseCollection[0].HPlanes[0]));
                this.planes.Add(new Plane(this.connection.BaseCollection[0].HPlanes[3]));
            }
            // Slots 3 and 4 take the second member's HPlanes[0] and [3], swapped when connection Z
            // is 93 degrees or more from that member's Z. The slot order thus follows the
            // connection frame, not the member's own frame.
            if (this.connectionMatrix.ZVector.AngleBy(this.connection.BaseCollection[1].Matrix.ZVector) < (1.5707963267948966 + this.angleTolerance))
            {
                this.planes.Add(new Plane(this.connection.BaseCollection[1].HPlanes[0]));
                this.planes.Add(new Plane(this.connection.BaseCollection[1].HPlanes[3]));
            }
            else
            {
                this.planes.Add(new Plane(this.connection.BaseCollection[1].HPlanes[3]));
                this.planes.Add(new Plane(this.connection.BaseCollection[1].HPlanes[0]));
            }
            // Slots 5 to 8 take the four VPlanes in order, or reversed when connection Y is 93
            // degrees or more from the member's Y. Generate uses 5 and 8 as the width limits for
            // the end plate centre and 6 and 7 as the planes the ribs start from.
            if (this.connectionMatrix.YVector.AngleBy(this.connection.BaseCollection[1].Matrix.YVector) < (1.5707963267948966 + this.angleTolerance))
            {
                this.planes.Add(new Plane(this.connection.BaseCollection[1].VPlanes[0]));
                this.planes.Add(new Plane(this.connection.BaseCollection[1].VPlanes[1]));
                this.planes.Add(new Plane(this.connection.BaseCollection[1].VPlanes[2]));
                this.planes.Add(new Plane(this.connection.BaseCollection[1].VPlanes[3]));
            }
            else
            {
                this.planes.Add(new Plane(this.connection.BaseCollection[1].VPlanes[3]));
                this.planes.Add(new Plane(this.connection.BaseCollection[1].VPlanes[2]));
                this.planes.Add(new Plane(this.connection.BaseCollection[1].VPlanes[1]));
                this.planes.Add(new Plane(this.connection.BaseCollection[1].VPlanes[0]));
            }
            // Slots 9 and 10 use the same Z test as slots 3 and 4, so both horizontal pairs are
            // ordered alike.
            if (this.connectionMatrix.ZVector.AngleBy(this.connection.BaseCollection[1].Matrix.ZVector) < (1.5707963267948966 + this.angleTolerance))
            {
                this.planes.Add(new Plane(this.connection.BaseCollection[1].HPlanes[1]));
                this.planes.Add(new Plane(this.connection.BaseCollection[1].HPlanes[2]));
            }
            else
            {
                this.planes.Add(new Plane(this.connection.BaseCollection[1].HPlanes[2]));
                this.planes.Add(new Plane(this.connection.BaseCollection[1].HPlanes[1]));
            }
            // Moves the origin. The line where planes[2] meets planes[9] is cut by the plane
            // through endPoints[0] with normal Y. The point found is then projected onto the plane
            // through endPoints[0] with normal X, which keeps it level with the chosen end along
            // X.
            Plane plane = new Plane(this.endPoints[0], this.connectionMatrix.YVector);
            Point3d point = new Point3d(plane.IntersectPlane(this.planes[2], this.planes[9]));
            Plane pIn2 = new Plane(this.endPoints[0], this.connectionMatrix.XVector);
            point = point.Project(pIn2);
            this.connectionMatrix.mPoint = point;
            // planes[0] must be rebuilt here. Otherwise it would still pass through the old origin
            // at endPoints[0], and every point that Generate and SetDefaultParameters intersect
            // with it would be shifted.
            this.planes[0] = new Plane(this.connectionMatrix.mPoint, this.connectionMatrix.ZVector);
            v = null;
            zAxis = null;
            yAxis = null;
            xAxis = null;
            return true;
        }

        /// <summary>
        /// Builds all parts, machinings, bolts and welds from the state left by PreGenerate and the
        /// current parameter values. The order matters: parts are created and updated first, cut
        /// machinings are then attached using their frames, and welds come last because they refer
        /// to the IDPart values and frames of parts made earlier.
        /// </summary>
        public override void Generate()
        {
            this.connection.Name = this.Name();
            this.connection.Origin = this.connectionMatrix.mPoint;
            // Both members are stamped with this connection's ObjectID and marked as base parts.
            this.connection.BaseCollection[0].IDConn = this.ObjectID;
            this.connection.BaseCollection[0].IsBasePart = true;
            this.connection.BaseCollection[1].IDConn = this.ObjectID;
            this.connection.BaseCollection[1].IsBasePart = true;
            // Removes the machinings of an earlier run before new ones are attached below.
            this.connection.ClearConnectionMachinings();
            // pIn3X is the midpoint across the width on the line where planes[0] meets planes[1],
            // bounded by planes[5] and planes[8]. pIn4X is the same point on planes[2]. Their
            // midpoint, taken below, centres both end plates between the two faces.
            Point3d pIn = new Point3d(this.planes[0].IntersectPlane(this.planes[1], this.planes[5]));
            Point3d pIn1 = new Point3d(this.planes[0].IntersectPlane(this.planes[1], this.planes[8]));
            Point3d pIn3X = new Point3d(pIn.MiddlePoint(pIn1));
            pIn = this.planes[0].IntersectPlane(this.planes[2], this.planes[5]);
            pIn1 = this.planes[0].IntersectPlane(this.planes[2], this.planes[8]);
            Point3d pIn4X = new Point3d(pIn.MiddlePoint(pIn1));
            // The second member is fitted to planes[1] and updated, except for PartType 4 parts.
            // The fit's return value is not checked.
            if (this.connection.BaseCollection[1].PartType != 4L)
            {
                this.FitProfileToPlane(this.connection.BaseCollection[1], this.planes[1]);
                this.connection.BaseCollection[1].Update(false);
            }
            RbcsPlate firstEndPlate = this.connection.GetPlate();
            RbcsPlate secondEndPlate = this.connection.GetPlate();
            // Both plates start at the same centre point. The first is then moved back along -Z by
            // one plate thickness, so the two share normal, direction and size and lie one
            // thickness apart. Example: thickness 20 puts the first plate's origin 20 behind the
            // second's.
            Point3d pOut = new Point3d(pIn3X.MiddlePoint(pIn4X));
            Point3d secondEndPlateOrigin = new Point3d(pIn3X.MiddlePoint(pIn4X));
            pOut.Move((Vector3d) (this.connectionMatrix.ZVector * -this.SecondaryComboParameter.NumericValue));
            firstEndPlate.Matrix.mPoint = pOut;
            firstEndPlate.InsertSurf = 1;
            firstEndPlate.Normal = this.connectionMatrix.ZVector;
            firstEndPlate.Direction = this.connectionMatrix.XVector;
            firstEndPlate.Thick = this.SecondaryComboParameter.NumericValue;
            firstEndPlate.With = this.WidthParameter.NumericValue;
            firstEndPlate.Length = this.HeightParameter.NumericValue;
            firstEndPlate.Material = this.EnumChoiceParameter.TextValue;
            firstEndPlate.Family = RbcsCommon.DfFamPl;
            firstEndPlate.isSubPart = 1;
            firstEndPlate.Update(true);
            firstEndPlate.Update(false);
            secondEndPlate.Matrix.mPoint = secondEndPlateOrigin;
            secondEndPlate.InsertSurf = 1;
            secondEndPlate.Normal = this.connectionMatrix.ZVector;
            secondEndPlate.Direction = this.connectionMatrix.XVector;
            secondEndPlate.Thick = this.SecondaryComboParameter.NumericValue;
            secondEndPlate.With = this.WidthParameter.NumericValue;
            secondEndPlate.Length = this.HeightParameter.NumericValue;
            secondEndPlate.Material = this.EnumChoiceParameter.TextValue;
            secondEndPlate.Family = RbcsCommon.DfFamPl;
            secondEndPlate.isSubPart = 1;
            secondEndPlate.Update(true);
            secondEndPlate.Update(false);
            RbcsCollection<Point3d> plusYCorners = new RbcsCollection<Point3d>();
            RbcsCollection<Point3d> minusYCorners = new RbcsCollection<Point3d>();
            RbcsCollection<Point3d> ribOrigins = new RbcsCollection<Point3d>();
            RbcsCollection<Plane> plusYRibCutPlanes = new RbcsCollection<Plane>();
            RbcsCollection<Plane> minusYRibCutPlanes = new RbcsCollection<Plane>();
            Point3d a = new Point3d();
            Vector3d vector = new Vector3d();
            // ribEndPlane starts from planes[6] and has its d changed below to mark the far edge
            // of the -Y rib.
            Plane ribEndPlane = new Plane(this.planes[6]);
            double cornerBulge = 1.0;
            double cornerOffsetFactor = 1.0;
            double cornerOffset = 0.0;
            double quarterFlangeWidth = 0.0;
            // a is the point where planes[2], planes[0] and planes[5] meet. sectionPlane is set
            // through it, and every rib corner found below lies in that plane.
            a = this.planes[2].IntersectPlane(this.planes[0], this.planes[5]);
            this.sectionPlane = new Plane(a, this.connectionMatrix.XVector);
            // plusYCorners holds the four rib corners on the planes[7] side and minusYCorners the four
            // on the planes[6] side. Both are listed in the order outer-inner face, then back,
            // then inner face, then back.
            plusYCorners.Add(new Point3d(this.sectionPlane.IntersectPlane(this.planes[10], this.planes[8])));
            plusYCorners.Add(new Point3d(this.sectionPlane.IntersectPlane(this.planes[10], this.planes[7])));
            plusYCorners.Add(new Point3d(this.sectionPlane.IntersectPlane(this.planes[9], this.planes[7])));
            plusYCorners.Add(new Point3d(this.sectionPlane.IntersectPlane(this.planes[9], this.planes[8])));
            minusYCorners.Add(new Point3d(this.sectionPlane.IntersectPlane(this.planes[10], this.planes[5])));
            minusYCorners.Add(new Point3d(this.sectionPlane.IntersectPlane(this.planes[10], this.planes[6])));
            minusYCorners.Add(new Point3d(this.sectionPlane.IntersectPlane(this.planes[9], this.planes[6])));
            minusYCorners.Add(new Point3d(this.sectionPlane.IntersectPlane(this.planes[9], this.planes[5])));
            // For SecID 25 sections, cornerOffsetFactor = 0.14 and quarterFlangeWidth = bf/4 give a rib corner offset cornerOffset =
            // 0.14 * bf/4. For example bf = 200 gives 7. Every other section keeps cornerOffset = 0.
            if (this.connection.BaseCollection[1].SecID == 25)
            {
                // Case table for SecID 25: cornerOffsetFactor is 0.14 whatever the flags.
                // cornerBulge is 0 without the extra option, 0 with both extra and side set, and
                // the 24.5 degree tangent only with extra set and side clear.
                if (this.HasExtraFlag.NumericValue == 0.0)
                {
                    cornerBulge = 0.0;
                    cornerOffsetFactor = 0.14;
                }
                else
                {
                    cornerOffsetFactor = 0.14;
                    if (this.HasSideFlag.NumericValue != 0.0)
                    {
                        cornerBulge = 0.0;
                    }
                    else
                    {
                        // cornerBulge is used as the bulge of the rib cut corners. tan of about 24.5
                        // degrees rounds the corner for SecID 25 without the side option. tan(22.5
                        // degrees) is used for other sections, negated when the extra option is
                        // set. A value of 0 gives a straight chamfer.
                        cornerBulge = Math.Tan(0.42747476704471116);
                    }
                }
                // quarterFlangeWidth is set only for SecID 25 and stays 0 for every other section.
                quarterFlangeWidth = this.connection.BaseCollection[1].bf / 4.0;
            }
            else if (this.HasExtraFlag.NumericValue == 0.0)
            {
                cornerOffsetFactor = 0.0;
                if (this.HasSideFlag.NumericValue != 0.0)
                {
                    cornerBulge = 0.0;
                }
                else
                {
                    cornerBulge = Math.Tan(0.39269908169872414);
                }
            }
            else
            {
                // Other sections with the extra option: cornerBulge is about -0.414 whatever the
                // side flag.
                cornerOffsetFactor = 0.0;
                cornerBulge = Math.Tan(0.39269908169872414) * -1.0;
            }
            // Outside SecID 25 quarterFlangeWidth is still 0, so cornerOffset is 0 even though the
            // factor starts at 1.
            cornerOffset = quarterFlangeWidth * cornerOffsetFactor;
            Point3d innerFaceAtPlane8;
            Vector3d invertedZ;
            // On SecID 25 sections the rib's inner edges follow the sloped flange. The corners are
            // moved by cornerOffset, then the edge points are found by projecting from the web side (Vy/2
            // out from the origin) onto the flange planes along the corner direction.
            if (this.connection.BaseCollection[1].SecID == 25)
            {
                // a starts Vy/2 from the connection origin along +Y and is brought into
                // sectionPlane.
                this.connection.Origin.Move((Vector3d) (this.connectionMatrix.YVector * (this.connection.BaseCollection[1].Vy / 2.0)), out a);
                a = a.Project(this.sectionPlane);
                // Corner 0 moves toward +Z and corner 3 toward -Z, each by cornerOffset. For
                // example, bf 200 moves each corner by 7.
                plusYCorners[0].Move((Vector3d) (this.connectionMatrix.ZVector * cornerOffset));
                plusYCorners[3].Move((Vector3d) (this.connectionMatrix.ZVector * -cornerOffset));
                // a is carried along Z onto planes[10]. Corner 1 is then the point where the line
                // from corner 0 through a meets planes[7], so the edge from corner 0 to corner 1
                // follows that slope.
                a = a.Project(this.planes[10], this.connectionMatrix.ZVector);
                vector = new Vector3d(plusYCorners[0], a);
                vector.unitVector();
                plusYCorners[1] = new Point3d(a.Project(this.planes[7], vector));
                invertedZ = new Vector3d();
                // The inverted Z is computed once here and reused for the planes[9] projection on
                // the second rib below, which is why invertedZ is declared outside this block.
                this.connectionMatrix.ZVector.Invert(out invertedZ);
                // a goes on from its planes[10] position along -Z onto planes[9], and corner 2 is
                // found from corner 3 in the same way.
                a = a.Project(this.planes[9], invertedZ);
                vector = new Vector3d(plusYCorners[3], a);
                vector.unitVector();
                plusYCorners[2] = new Point3d(a.Project(this.planes[7], vector));
                // The -Y side repeats these steps from a point Vy/2 along -Y, and its corners 1
                // and 2 land on planes[6].
                this.connection.Origin.Move((Vector3d) (this.connectionMatrix.YVector * -(this.connection.BaseCollection[1].Vy / 2.0)), out a);
                a = a.Project(this.sectionPlane);
                minusYCorners[0].Move((Vector3d) (this.connectionMatrix.ZVector * cornerOffset));
                minusYCorners[3].Move((Vector3d) (this.connectionMatrix.ZVector * -cornerOffset));
                a = a.Project(this.planes[10], this.connectionMatrix.ZVector);
                vector = new Vector3d(minusYCorners[0], a);
                vector.unitVector();
                minusYCorners[1] = new Point3d(a.Project(this.planes[6], vector));
                a = a.Project(this.planes[9], invertedZ);
                vector = new Vector3d(minusYCorners[3], a);
                vector.unitVector();
                minusYCorners[2] = new Point3d(a.Project(this.planes[6], vector));
            }
            // ribEndPlane is planes[6] pulled in by the rib width (LengthParameter), so ribs end that
            // far from the vertical plane. The same offset is then applied to planes[7].
            ribEndPlane.d -= this.LengthParameter.NumericValue;
            // Each rib gets four cut planes: two along its corner edges from GetCutPlane, the
            // plane the rib starts on, and ribEndPlane one rib width away. Entries 0, 1 and 3 are
            // used just below to find the far corners.
            minusYRibCutPlanes.Add(this.GetCutPlane(minusYCorners[0], minusYCorners[1]));
            minusYRibCutPlanes.Add(this.GetCutPlane(minusYCorners[2], minusYCorners[3]));
            minusYRibCutPlanes.Add(new Plane(this.planes[6]));
            minusYRibCutPlanes.Add(new Plane(ribEndPlane));
            // ribEndPlane is rebuilt from planes[7] and pulled in by the same rib width for the +Y
            // rib.
            ribEndPlane = new Plane(this.planes[7]);
            ribEndPlane.d -= this.LengthParameter.NumericValue;
            plusYRibCutPlanes.Add(this.GetCutPlane(plusYCorners[0], plusYCorners[1]));
            plusYRibCutPlanes.Add(this.GetCutPlane(plusYCorners[2], plusYCorners[3]));
            plusYRibCutPlanes.Add(new Plane(this.planes[7]));
            plusYRibCutPlanes.Add(new Plane(ribEndPlane));
            // Corners 0 and 3 are replaced by the points where the two edge cut planes meet the
            // rib end plane, which gives the rib's far edge.
            plusYCorners[0] = this.sectionPlane.IntersectPlane(plusYRibCutPlanes[0], plusYRibCutPlanes[3]);
            plusYCorners[3] = this.sectionPlane.IntersectPlane(plusYRibCutPlanes[1], plusYRibCutPlanes[3]);
            minusYCorners[0] = this.sectionPlane.IntersectPlane(minusYRibCutPlanes[0], minusYRibCutPlanes[3]);
            minusYCorners[3] = this.sectionPlane.IntersectPlane(minusYRibCutPlanes[1], minusYRibCutPlanes[3]);
            // ribLength is measured on the +Y rib only and used for both ribs. Example: corners 0
            // and 3 that are 280 apart give 280 before any shortening.
            double ribLength = plusYCorners[0].DistTo(plusYCorners[3]);
            // Two points on the planes[10] line and two on the planes[0] line, each bounded by
            // planes[8] and planes[5], give two midpoints in sectionPlane. The rib centre lies
            // halfway between those midpoints.
            innerFaceAtPlane8 = new Point3d(this.planes[8].IntersectPlane(this.planes[10], this.sectionPlane));
            Point3d innerFaceAtPlane5 = new Point3d(this.planes[5].IntersectPlane(this.planes[10], this.sectionPlane));
            Point3d jointAtPlane8 = new Point3d(this.planes[8].IntersectPlane(this.planes[0], this.sectionPlane));
            Point3d jointAtPlane5 = new Point3d(this.planes[5].IntersectPlane(this.planes[0], this.sectionPlane));
            Point3d innerFaceMidpoint = new Point3d(innerFaceAtPlane8.MiddlePoint(innerFaceAtPlane5));
            Point3d jointMidpoint = new Point3d(jointAtPlane8.MiddlePoint(jointAtPlane5));
            int continuationSide = 0;
            Point3d farEnd;
            // continuationSide records which side the second member continues on. It is 1 when the far end of
            // the member lies on the +Z side, 2 when it lies on the -Z side, and 0 when the member
            // is exactly perpendicular to the joint Z axis. This exact float comparison leaves
            // continuationSide at 0 only for an exact 90 degrees.
            if (this.connectionMatrix.ZVector.AngleBy(this.connection.BaseCollection[1].Matrix.XVector) != 1.5707963267948966)
            {
                if (this.endSides[1] == "S")
                {
                    farEnd = new Point3d(this.connection.BaseCollection[1].EPathPoint);
                }
                else
                {
                    farEnd = new Point3d(this.connection.BaseCollection[1].SPathPoint);
                }
                // The far end is transformed by the transpose of connectionMatrix, and the sign of
                // its z then picks the side. Example: z = 350 gives 1 and z = -350 gives 2.
                farEnd.TransformBy(this.connectionMatrix.Transpose());
                if (farEnd.z > 0.0)
                {
                    continuationSide = 1;
                }
                else
                {
                    continuationSide = 2;
                }
            }
            // Only when continuationSide is 1 does the rib get shortened. ribShortening = rib thickness * tan(angle
            // between the member axis and sectionPlane). For example thickness 10 at 10 degrees
            // gives about 1.76. For continuationSide = 2 or 0, ribShortening stays 0.
            double ribAngle = this.connection.BaseCollection[1].Matrix.XVector.AngleBy(this.connectionMatrix.ZVector);
            if (continuationSide == 1)
            {
                ribAngle = 1.5707963267948966 - this.connection.BaseCollection[1].Matrix.XVector.AngleBy(this.sectionPlane);
            }
            else
            {
                ribAngle = 0.0;
            }
            // SizeComboParameter serves here as the rib thickness; the plate ribs below also take
            // it as Thick.
            double ribShortening = this.SizeComboParameter.NumericValue * Math.Tan(ribAngle);
            // Example: ribLength 280 and ribShortening 1.76 give a rib 278.24 long.
            ribLength -= ribShortening;
            Point3d ribCentre = new Point3d(innerFaceMidpoint.MiddlePoint(jointMidpoint));
            // The rib centre moves half the shortening along -Z, matching a rib that is now
            // shorter by ribShortening.
            ribCentre.Move((Vector3d) (this.connectionMatrix.ZVector * (-ribShortening / 2.0)));
            ribOrigins.Add(new Point3d(ribCentre));
            // The same Point3d instance goes into both slots, so moving ribOrigins[0] also
            // affects ribOrigins[1]. This Add differs from the copy made on the line above.
            ribOrigins.Add(ribCentre);
            // Each rib origin sits half the rib width plus half the web thickness from the centre,
            // along +Y for index 0 and -Y for index 1. Example: rib width 96 and tw 8 give 52 each
            // way.
            ribOrigins[0].Move((Vector3d) (this.connectionMatrix.YVector * ((this.LengthParameter.NumericValue / 2.0) + (this.connection.BaseCollection[1].tw / 2.0))));
            ribOrigins[1].Move((Vector3d) (this.connectionMatrix.YVector * -((this.LengthParameter.NumericValue / 2.0) + (this.connection.BaseCollection[1].tw / 2.0))));
            RbcsPart plusYRib;
            RbcsPart minusYRib;
            // With HasWeldFlag set, both ribs are profiles of the section named by
            // WeldSizeParameter.TextValue. Otherwise they are plates sized from LengthParameter,
            // ribLength and SizeComboParameter.
            if (this.HasWeldFlag.NumericValue != 0.0)
            {
                plusYRib = this.connection.GetProfile();
                plusYRib.Normal = this.connectionMatrix.XVector;
                plusYRib.Direction = this.connectionMatrix.ZVector;
                ((RbcsProfile) plusYRib).SPoint = ribOrigins[0];
                ((RbcsProfile) plusYRib).Matrix.mPoint = ribOrigins[0];
                ((RbcsProfile) plusYRib).Length = ribLength;
                ((RbcsProfile) plusYRib).SecType = this.WeldSizeParameter.TextValue;
                plusYRib.Family = RbcsCommon.DfFamPr;
                plusYRib.Update(true);
                plusYRib.Update(false);
                // Once the +Y profile is updated, its d and bf are known. Its origin point then
                // moves back half the length along -Z, half the depth along -X, and sideways by
                // bf/2 - member bf/4 + tw/4. Example: rib bf 100, member bf 200 and tw 8 give 2
                // along +Y. The moved point becomes its Origin after the branch.
                ribOrigins[0].Move((Vector3d) (this.connectionMatrix.ZVector * (-ribLength / 2.0)));
                ribOrigins[0].Move((Vector3d) (this.connectionMatrix.XVector * (-((RbcsProfile) plusYRib).d / 2.0)));
                ribOrigins[0].Move((Vector3d) (this.connectionMatrix.YVector * (((((RbcsProfile) plusYRib).bf / 2.0) - (this.connection.BaseCollection[1].bf / 4.0)) + (this.connection.BaseCollection[1].tw / 4.0))));
                minusYRib = this.connection.GetProfile();
                minusYRib.Normal = this.connectionMatrix.XVector;
                minusYRib.Direction = this.connectionMatrix.ZVector;
                ((RbcsProfile) minusYRib).SPoint = ribOrigins[1];
                ((RbcsProfile) minusYRib).Matrix.mPoint = ribOrigins[1];
                ((RbcsProfile) minusYRib).Length = ribLength;
                ((RbcsProfile) minusYRib).SecType = this.WeldSizeParameter.TextValue;
                minusYRib.Family = RbcsCommon.DfFamPr;
                minusYRib.Update(true);
                minusYRib.Update(false);
                ribOrigins[1].Move((Vector3d) (this.connectionMatrix.ZVector * (-ribLength / 2.0)));
                // The -Y rib is offset with the +Y rib's d and bf, and both ribs take their
                // section from WeldSizeParameter.
                ribOrigins[1].Move((Vector3d) (this.connectionMatrix.XVector * (-((RbcsProfile) plusYRib).d / 2.0)));
                ribOrigins[1].Move((Vector3d) (this.connectionMatrix.YVector * -(((((RbcsProfile) plusYRib).bf / 2.0) - (this.connection.BaseCollection[1].bf / 4.0)) + (this.connection.BaseCollection[1].tw / 4.0))));
            }
            else
            {
                // Plate ribs are not updated here. They get their first Update(true) at the end of
                // Generate, after their cut machining is attached.
                plusYRib = this.connection.GetPlate();
                plusYRib.Normal = this.connectionMatrix.XVector;
                plusYRib.Direction = this.connectionMatrix.ZVector;
                ((RbcsPlate) plusYRib).With = this.LengthParameter.NumericValue;
                ((RbcsPlate) plusYRib).Length = ribLength;
                ((RbcsPlate) plusYRib).Thick = this.SizeComboParameter.NumericValue;
                ((RbcsPlate) plusYRib).InsertSurf = 1;
                plusYRib.Family = RbcsCommon.DfFamPl;
                minusYRib = this.connection.GetPlate();
                minusYRib.Normal = this.connectionMatrix.XVector;
                minusYRib.Direction = this.connectionMatrix.ZVector;
                ((RbcsPlate) minusYRib).With = this.LengthParameter.NumericValue;
                ((RbcsPlate) minusYRib).Length = ribLength;
                ((RbcsPlate) minusYRib).Thick = this.SizeComboParameter.NumericValue;
                ((RbcsPlate) minusYRib).InsertSurf = 1;
                minusYRib.Family = RbcsCommon.DfFamPl;
            }
            // Origin is assigned after the branch for both kinds of rib, so profile ribs end up at
            // the moved points.
            plusYRib.Origin = ribOrigins[0];
            plusYRib.Material = this.EnumChoiceParameter.TextValue;
            plusYRib.isSubPart = 3;
            minusYRib.Origin = ribOrigins[1];
            minusYRib.Material = this.EnumChoiceParameter.TextValue;
            minusYRib.isSubPart = 3;
            // pIn is the connection origin carried along -X onto planes[1]. The insert is placed
            // from there.
            Vector3d vector4 = new Vector3d();
            this.connectionMatrix.XVector.Invert(out vector4);
            pIn = this.connection.Origin.Project(this.planes[1], vector4);
            RbcsPart insert = null;
            // With HasBoltFlag set, the insert is a profile of the section named by
            // BoltCountParameter.TextValue, PlateOffsetParameter long, and its point shifts half
            // its depth along X after the first update. Otherwise it is a plate, shifted half its
            // length along Z, with width AlternatePlateParameter and thickness
            // StandardPlateParameter.
            if (this.HasBoltFlag.NumericValue != 0.0)
            {
                insert = this.connection.GetProfile();
                insert.Normal = this.connectionMatrix.XVector;
                insert.Direction = this.connectionMatrix.ZVector;
                ((RbcsProfile) insert).SPoint = pIn;
                ((RbcsProfile) insert).Matrix.mPoint = pIn;
                ((RbcsProfile) insert).Length = this.PlateOffsetParameter.NumericValue;
                ((RbcsProfile) insert).SecType = this.BoltCountParameter.TextValue;
                insert.Family = RbcsCommon.DfFamPr;
                insert.Update(true);
                insert.Update(false);
                pIn.Move((Vector3d) (this.connectionMatrix.XVector * (((RbcsProfile) insert).d / 2.0)));
            }
            else
            {
                pIn.Move((Vector3d) (this.connectionMatrix.ZVector * (this.PlateOffsetParameter.NumericValue / 2.0)));
                insert = this.connection.GetPlate();
                insert.Normal = this.connectionMatrix.XVector;
                insert.Direction = this.connectionMatrix.ZVector;
                ((RbcsPlate) insert).InsertSurf = 2;
                ((RbcsPlate) insert).With = this.AlternatePlateParameter.NumericValue;
                ((RbcsPlate) insert).Length = this.PlateOffsetParameter.NumericValue;
                ((RbcsPlate) insert).Thick = this.StandardPlateParameter.NumericValue;
                insert.Family = RbcsCommon.DfFamPl;
            }
            // Origin is assigned after either branch, so the shift made in that branch applies.
            insert.Origin = pIn;
            insert.Material = this.EnumChoiceParameter.TextValue;
            insert.isSubPart = 1;
            insert.Update(true);
            insert.Update(false);
            double topFaceRun = 0.0;
            double bottomFaceRun = 0.0;
            double cathetus = 0.0;
            double faceAngle = 0.0;
            double haunchOffset = 0.0;
            // topFaceDirection defaults to connection Z. vector starts as -Z and is replaced in
            // the bottom plate branch by a direction lying in planes[2]. The cut outline reads
            // vector only inside its bottom plate branches, so it always uses the replaced value
            // there.
            Vector3d topFaceDirection = new Vector3d(this.connectionMatrix.ZVector);
            this.connectionMatrix.ZVector.Invert(out vector);
            Point3d haunchPlateOrigin = new Point3d();
            RbcsPlate bottomPlate = null;
            RbcsPlate topPlate = null;
            // A bottom haunch plate is laid on planes[2]. haunchOffset = twice the end plate thickness
            // divided by the sine of the face's tilt from the X axis, and bottomFaceRun adds the extra run
            // caused by the tilt. For a face square to X (tilt 0, faceAngle = 90 degrees), haunchOffset = 2 *
            // thickness and bottomFaceRun = 0.
            if (this.HasBottomPlateFlag.NumericValue != 0.0)
            {
                bottomPlate = this.connection.GetPlate();
                // cathetus is the angle between connection X and the planes[2] normal, and
                // faceAngle is its complement. Example: cathetus 60 degrees gives faceAngle 30, so
                // thickness 10 gives haunchOffset 40 and bottomFaceRun (sin 60 / sin 30) * 40,
                // about 69.3.
                cathetus = this.connectionMatrix.XVector.AngleBy(new Vector3d(this.planes[2].x, this.planes[2].y, this.planes[2].z));
                faceAngle = 1.5707963267948966 - cathetus;
                // Guards the division when the face is parallel to X. The top plate test below
                // also requires faceAngle != 0 before dividing, which this bottom branch does not.
                if (faceAngle != 0.0)
                {
                    haunchOffset = (this.SecondaryComboParameter.NumericValue * 2.0) / Math.Sin(faceAngle);
                }
                else
                {
                    haunchOffset = this.SecondaryComboParameter.NumericValue * 2.0;
                }
                // When cathetus is exactly 0 the run is 0, and faceAngle is then 90 degrees.
                if (cathetus != 0.0)
                {
                    bottomFaceRun = (Math.Sin(cathetus) / Math.Sin(faceAngle)) * haunchOffset;
                }
                else
                {
                    bottomFaceRun = 0.0;
                }
                // vector, the cross product Y × planes[2] normal, lies in planes[2] and is square
                // to Y. The plate origin is carried along X onto planes[2], then shifted along
                // vector by the offset, the run and half the plate width.
                vector = this.connectionMatrix.YVector.ProdVector(new Vector3d(this.planes[2].x, this.planes[2].y, this.planes[2].z));
                haunchPlateOrigin = this.connection.Origin.Project(this.planes[2], this.connectionMatrix.XVector);
                haunchPlateOrigin.Move((Vector3d) (vector * ((haunchOffset + bottomFaceRun) + (this.SecondaryPlateParameter.NumericValue / 2.0))));
                bottomPlate.Origin = haunchPlateOrigin;
                bottomPlate.Normal = new Vector3d(this.planes[2].x, this.planes[2].y, this.planes[2].z);
                bottomPlate.Direction = this.connectionMatrix.YVector;
                bottomPlate.With = this.SecondaryPlateParameter.NumericValue;
                bottomPlate.Length = this.BottomStiffenerParameter.NumericValue;
                bottomPlate.Material = this.EnumChoiceParameter.TextValue;
                bottomPlate.Thick = this.BottomPlateParameter.NumericValue;
                bottomPlate.Family = RbcsCommon.DfFamPl;
                bottomPlate.isSubPart = 4;
                bottomPlate.InsertSurf = 1;
                bottomPlate.Update(true);
            }
            if (this.HasTopPlateFlag.NumericValue != 0.0)
            {
                topPlate = this.connection.GetPlate();
                // Same steps on planes[1], with Abs keeping both values positive. Example:
                // cathetus 120 degrees gives faceAngle -30, so thickness 10 gives haunchOffset 40
                // and topFaceRun about 69.3.
                cathetus = this.connectionMatrix.XVector.AngleBy(new Vector3d(this.planes[1].x, this.planes[1].y, this.planes[1].z));
                faceAngle = 1.5707963267948966 - cathetus;
                if (faceAngle != 0.0)
                {
                    haunchOffset = Math.Abs((this.SecondaryComboParameter.NumericValue * 2.0) / Math.Sin(faceAngle));
                }
                else
                {
                    haunchOffset = this.SecondaryComboParameter.NumericValue * 2.0;
                }
                if ((cathetus != 0.0) && (faceAngle != 0.0))
                {
                    topFaceRun = Math.Abs((Math.Sin(cathetus) / Math.Sin(faceAngle)) * haunchOffset);
                }
                else
                {
                    topFaceRun = 0.0;
                }
                // topFaceDirection stays the connection Z unless a top plate is made, and is then
                // reassigned to the in-plane direction of planes[1]. The cut outline below depends
                // on that value.
                topFaceDirection = new Vector3d(this.planes[1].x, this.planes[1].y, this.planes[1].z).ProdVector(this.connectionMatrix.YVector);
                Vector3d topPlateInvertedX = new Vector3d();
                this.connectionMatrix.XVector.Invert(out topPlateInvertedX);
                // The top plate origin is carried along -X onto planes[1], then moved along the
                // reassigned topFaceDirection.
                haunchPlateOrigin = this.connection.Origin.Project(this.planes[1], topPlateInvertedX);
                haunchPlateOrigin.Move((Vector3d) (topFaceDirection * ((haunchOffset + topFaceRun) + (this.TopPlateParameter.NumericValue / 2.0))));
                topPlate.Origin = haunchPlateOrigin;
                topPlate.Normal = new Vector3d(this.planes[1].x, this.planes[1].y, this.planes[1].z);
                topPlate.Direction = this.connectionMatrix.YVector;
                topPlate.With = this.TopPlateParameter.NumericValue;
                topPlate.Length = this.StiffenerParameter.NumericValue;
                topPlate.Material = this.EnumChoiceParameter.TextValue;
                topPlate.Thick = this.TopPlateWidthParameter.NumericValue;
                topPlate.Family = RbcsCommon.DfFamPl;
                topPlate.isSubPart = 4;
                topPlate.InsertSurf = 1;
                topPlate.Update(true);
            }
            // Fixed frame at the world origin. First member cut points are transformed by its
            // transpose, and its ZVector and XVector become that machining's Normal and Direction.
            Matrix machiningFrame = new Matrix(new Point3d(0.0, 0.0, 0.0), new Vector3d(1.0, 0.0, 0.0), new Vector3d(0.0, 0.0, -1.0), new Vector3d(0.0, 1.0, 0.0));
            RbcsFitPLineMachining firstMemberCutMachining = new RbcsFitPLineMachining();
            RbcsCollection<Point3d> firstMemberCutOutline = new RbcsCollection<Point3d>();
            Point3d point10 = new Point3d();
            Point3d point11 = new Point3d();
            // The cut outline starts two end plate thicknesses back along -Z from the origin,
            // which covers both stacked plates, and is then carried along -X onto planes[1].
            // Example: plate thickness 20 puts the start 40 behind the origin.
            a = new Point3d(this.connection.Origin);
            a.Move((Vector3d) (this.connectionMatrix.ZVector * (-this.SecondaryComboParameter.NumericValue * 2.0)));
            Vector3d invertedX = new Vector3d();
            this.connectionMatrix.XVector.Invert(out invertedX);
            a = a.Project(this.planes[1], invertedX);
            // topFaceRun and bottomFaceRun are the extra run on the first member's faces caused by each face's
            // tilt from X. The top one uses the plate thickness times sine; the bottom one divides
            // by sine, which is undefined when the face is exactly parallel to X.
            double topFaceTilt = this.connectionMatrix.XVector.AngleBy(new Vector3d(this.planes[1].x, this.planes[1].y, this.planes[1].z)) - 1.5707963267948966;
            // Example: faces at 120 and 60 degrees to X, with both plate thicknesses 24, give
            // topFaceRun 12 and bottomFaceRun 48.
            topFaceRun = Math.Abs(this.TopPlateWidthParameter.NumericValue * Math.Sin(topFaceTilt));
            double bottomFaceTilt = this.connectionMatrix.XVector.AngleBy(new Vector3d(this.planes[2].x, this.planes[2].y, this.planes[2].z)) - 1.5707963267948966;
            bottomFaceRun = Math.Abs(this.BottomPlateParameter.NumericValue / Math.Sin(bottomFaceTilt));
            // With a top plate, the outline steps around it. a moves topFaceRun along X, then
            // TopPlateParameter (the plate's With) along topFaceDirection, then
            // TopPlateWidthParameter (its thickness) plus 100 along the planes[1] normal. Points
            // are added outermost first. Example: thickness 24 puts the outer point 124 off the
            // face.
            if (this.HasTopPlateFlag.NumericValue != 0.0)
            {
                a.Move((Vector3d) (this.connectionMatrix.XVector * topFaceRun));
                point10 = new Point3d(a);
                a.Move((Vector3d) (topFaceDirection * this.TopPlateParameter.NumericValue));
                point11 = new Point3d(a);
                a.Move((Vector3d) (new Vector3d(this.planes[1].x, this.planes[1].y, this.planes[1].z) * (this.TopPlateWidthParameter.NumericValue + 100.0)));
                firstMemberCutOutline.Add(new Point3d(a));
                firstMemberCutOutline.Add(new Point3d(point11));
                firstMemberCutOutline.Add(new Point3d(point10));
                // With a bottom plate as well, the outline goes along X to planes[2], back by
                // bottomFaceRun, across the bottom plate width along vector, and out by its
                // thickness plus 100. Without one it ends 100 past planes[2] along X.
                if (this.HasBottomPlateFlag.NumericValue != 0.0)
                {
                    point10 = point10.Project(this.planes[2], this.connectionMatrix.XVector);
                    point10.Move((Vector3d) (this.connectionMatrix.XVector * -bottomFaceRun), out a);
                    firstMemberCutOutline.Add(new Point3d(a));
                    a.Move((Vector3d) (vector * this.SecondaryPlateParameter.NumericValue), out point10);
                    firstMemberCutOutline.Add(new Point3d(point10));
                    point10.Move((Vector3d) (new Vector3d(this.planes[2].x, this.planes[2].y, this.planes[2].z) * (this.BottomPlateParameter.NumericValue + 100.0)));
                    firstMemberCutOutline.Add(new Point3d(point10));
                }
                else
                {
                    a = point10.Project(this.planes[2], this.connectionMatrix.XVector);
                    a.Move((Vector3d) (this.connectionMatrix.XVector * 100.0));
                    firstMemberCutOutline.Add(new Point3d(a));
                }
            }
            else
            {
                // Without a top plate, the outline starts 100 back along -X from planes[1] and
                // then reaches planes[2] with the same two bottom endings.
                a.Move((Vector3d) (this.connectionMatrix.XVector * -100.0));
                firstMemberCutOutline.Add(new Point3d(a));
                a = a.Project(this.planes[2], this.connectionMatrix.XVector);
                if (this.HasBottomPlateFlag.NumericValue != 0.0)
                {
                    a.Move((Vector3d) (this.connectionMatrix.XVector * -bottomFaceRun), out point10);
                    firstMemberCutOutline.Add(new Point3d(point10));
                    point10.Move((Vector3d) (vector * this.SecondaryPlateParameter.NumericValue), out a);
                    firstMemberCutOutline.Add(new Point3d(a));
                    a.Move((Vector3d) (new Vector3d(this.planes[2].x, this.planes[2].y, this.planes[2].z) * (this.BottomPlateParameter.NumericValue + 100.0)));
                    firstMemberCutOutline.Add(new Point3d(a));
                }
                else
                {
                    a.Move((Vector3d) (this.connectionMatrix.XVector * 100.0));
                    firstMemberCutOutline.Add(new Point3d(a));
                }
            }
            // Points are read from last to first, so the machining runs opposite to the order they
            // were added. Each point is moved into the first member's local frame and then into
            // machiningFrame, and a bulge of 0 per point keeps every segment straight.
            for (int i = ((CollectionBase) firstMemberCutOutline).Count - 1; i >= 0; i--)
            {
                firstMemberCutOutline[i].TransformBy(this.connection.BaseCollection[0].Matrix.Transpose());
                firstMemberCutOutline[i].TransformBy(machiningFrame.Transpose());
                firstMemberCutMachining.StartPoint.Add(firstMemberCutOutline[i]);
                firstMemberCutMachining.Bulge.Add(0.0);
            }
            // The first member's cut advances along connection Z, expressed in that member's
            // frame.
            Vector3d firstMemberCourseVector = new Vector3d(this.connectionMatrix.ZVector);
            firstMemberCourseVector.TransformBy(this.connection.BaseCollection[0].Matrix.Transpose());
            firstMemberCutMachining.CourseVector = firstMemberCourseVector;
            firstMemberCutMachining.Origin = machiningFrame.mPoint;
            firstMemberCutMachining.Normal = machiningFrame.ZVector;
            firstMemberCutMachining.Direction = machiningFrame.XVector;
            RbcsFitPLineMachining secondMemberCutMachining = new RbcsFitPLineMachining();
            RbcsCollection<Point3d> secondMemberCutOutline = new RbcsCollection<Point3d>();
            Point3d secondMemberCutOrigin = new Point3d(0.0, 0.0, 0.0);
            Vector3d courseVector = new Vector3d(0.0, -1.0, 0.0);
            Vector3d secondMemberCutDirection = new Vector3d(1.0, 0.0, 0.0);
            // The second member is cut by a three-point line through the end plate secondEndPlate: from 2
            // lengths behind, to half a length across, then down one length. Only x and z of the
            // local points are kept, since the cut lies in its XZ plane.
            RbcsPlate cutReferencePlate = secondEndPlate;
            // Example: plate Length 400 gives local points (-800,0,0), (200,0,0) and (200,0,-400).
            // They are taken to world by the plate matrix and then into the second member's frame.
            secondMemberCutOutline.Add(new Point3d(-cutReferencePlate.Length * 2.0, 0.0, 0.0));
            secondMemberCutOutline.Add(new Point3d(cutReferencePlate.Length / 2.0, 0.0, 0.0));
            secondMemberCutOutline.Add(new Point3d(cutReferencePlate.Length / 2.0, 0.0, -cutReferencePlate.Length));
            for (int j = 0; j < ((CollectionBase) secondMemberCutOutline).Count; j++)
            {
                secondMemberCutOutline[j].TransformBy(cutReferencePlate.Matrix);
                secondMemberCutOutline[j].TransformBy(this.connection.BaseCollection[1].Matrix.Transpose());
                secondMemberCutMachining.StartPoint.Add(new Point3d(secondMemberCutOutline[j].x, secondMemberCutOutline[j].z, 0.0));
                secondMemberCutMachining.Bulge.Add(0.0);
            }
            // The course vector is connection -Z in the second member's frame, the opposite sense
            // to the first member's cut.
            Vector3d secondMemberCourseVector = new Vector3d(this.connectionMatrix.ZVector);
            secondMemberCourseVector.Invert();
            secondMemberCourseVector.TransformBy(this.connection.BaseCollection[1].Matrix.Transpose());
            secondMemberCutMachining.CourseVector = secondMemberCourseVector;
            secondMemberCutMachining.Origin = secondMemberCutOrigin;
            secondMemberCutMachining.Normal = courseVector;
            secondMemberCutMachining.Direction = secondMemberCutDirection;
            // A straight trim of the second member with normal -X. Its origin is the connection
            // origin projected onto planes[1] and moved along +X by the insert depth: profile d
            // with HasBoltFlag set, plate Thick otherwise. Origin and normal are both put into the
            // member's frame.
            RbcsFitLineMachining secondMemberTrimMachining = new RbcsFitLineMachining();
            Point3d trimOrigin = new Point3d(this.connection.Origin);
            Vector3d trimNormal = new Vector3d(this.connectionMatrix.XVector);
            trimNormal.Invert();
            trimOrigin = trimOrigin.Project(this.planes[1]);
            double insertDepth = 0.0;
            if (this.HasBoltFlag.NumericValue != 0.0)
            {
                insertDepth = ((RbcsProfile) insert).d;
            }
            else
            {
                insertDepth = ((RbcsPlate) insert).Thick;
            }
            trimOrigin.Move((Vector3d) (this.connectionMatrix.XVector * insertDepth));
            trimOrigin.TransformBy(this.connection.BaseCollection[1].Matrix.Transpose());
            trimNormal.TransformBy(this.connection.BaseCollection[1].Matrix.Transpose());
            secondMemberTrimMachining.Origin = trimOrigin;
            secondMemberTrimMachining.Normal = trimNormal;
            // The trim is attached to the member now, ahead of the second member cut, which is
            // attached near the end.
            this.connection.BaseCollection[1].Machinings.Add(secondMemberTrimMachining);
            RbcsFitPLineMachining plusYRibCutMachining = new RbcsFitPLineMachining();
            RbcsFitPLineMachining minusYRibCutMachining = new RbcsFitPLineMachining();
            RbcsCollection<Point3d> plusYRibCut = new RbcsCollection<Point3d>();
            RbcsCollection<Point3d> minusYRibCut = new RbcsCollection<Point3d>();
            RbcsCollection<double> plusYRibBulges = new RbcsCollection<double>();
            RbcsCollection<double> minusYRibBulges = new RbcsCollection<double>();
            Point3d minusYRibCutOrigin = new Point3d(0.0, 0.0, 0.0);
            Point3d plusYRibCutOrigin = new Point3d(0.0, 0.0, 0.0);
            Vector3d minusYRibCutNormal = new Vector3d(0.0, 0.0, 1.0);
            Vector3d plusYRibCutNormal = new Vector3d(0.0, 0.0, 1.0);
            Vector3d minusYRibCutDirection = new Vector3d(1.0, 0.0, 0.0);
            Vector3d plusYRibCutDirection = new Vector3d(1.0, 0.0, 0.0);
            // Both corner gaps come from MinimumGapParameter when HasExtraFlag is set and from
            // GapParameter otherwise, so the two gaps are always equal.
            double firstCornerGap = 0.0;
            double secondCornerGap = 0.0;
            if (this.HasExtraFlag.NumericValue != 0.0)
            {
                firstCornerGap = this.MinimumGapParameter.NumericValue;
                secondCornerGap = this.MinimumGapParameter.NumericValue;
            }
            else
            {
                firstCornerGap = this.GapParameter.NumericValue;
                secondCornerGap = this.GapParameter.NumericValue;
            }
            // Start of both rib outlines: the origin brought into sectionPlane, moved
            // ExtraParameter along Z, then dropped onto planes[6] for the -Y rib and onto
            // planes[7] for the +Y rib.
            a = new Point3d(this.connection.Origin);
            a = a.Project(this.sectionPlane);
            a.Move((Vector3d) (this.connectionMatrix.ZVector * this.ExtraParameter.NumericValue));
            point10 = new Point3d(a);
            point11 = new Point3d(a);
            point10 = point10.Project(this.planes[6]);
            point11 = point11.Project(this.planes[7]);
            // Each rib cut outline runs from 100 units outside the rib width, in to the gap,
            // across the corner with bulge cornerBulge, along the sloped edge shortened by ribShortening, and out
            // 100 units past the far end. plusYRibCut/plusYRibBulges serve the planes[7] rib and
            // minusYRibCut/minusYRibBulges the planes[6] rib.
            point10.Move((Vector3d) (this.connectionMatrix.YVector * -(this.LengthParameter.NumericValue + 100.0)), out point10);
            point11.Move((Vector3d) (this.connectionMatrix.YVector * (this.LengthParameter.NumericValue + 100.0)), out point11);
            minusYRibCut.Add(new Point3d(point10));
            minusYRibBulges.Add(0.0);
            plusYRibCut.Add(new Point3d(point11));
            plusYRibBulges.Add(0.0);
            point10.Move((Vector3d) (this.connectionMatrix.YVector * ((100.0 + this.LengthParameter.NumericValue) - firstCornerGap)));
            point11.Move((Vector3d) (this.connectionMatrix.YVector * -((100.0 + this.LengthParameter.NumericValue) - firstCornerGap)));
            minusYRibCut.Add(new Point3d(point10));
            plusYRibCut.Add(new Point3d(point11));
            minusYRibBulges.Add(cornerBulge);
            plusYRibBulges.Add(cornerBulge);
            point10.Move((Vector3d) (this.connectionMatrix.YVector * firstCornerGap));
            point11.Move((Vector3d) (this.connectionMatrix.YVector * -firstCornerGap));
            point10.Move((Vector3d) (this.connectionMatrix.ZVector * firstCornerGap));
            point11.Move((Vector3d) (this.connectionMatrix.ZVector * firstCornerGap));
            minusYRibCut.Add(new Point3d(point10));
            minusYRibBulges.Add(0.0);
            plusYRibCut.Add(new Point3d(point11));
            plusYRibBulges.Add(0.0);
            // The fourth point is corner 1 pushed along -Z by ribShortening plus the gap plus
            // ExtraParameter, and it starts the second bulged arc.
            point10 = new Point3d(minusYCorners[1]);
            point11 = new Point3d(plusYCorners[1]);
            point10.Move((Vector3d) (this.connectionMatrix.ZVector * -ribShortening));
            point11.Move((Vector3d) (this.connectionMatrix.ZVector * -ribShortening));
            point10.Move((Vector3d) (this.connectionMatrix.ZVector * -(secondCornerGap + this.ExtraParameter.NumericValue)));
            point11.Move((Vector3d) (this.connectionMatrix.ZVector * -(secondCornerGap + this.ExtraParameter.NumericValue)));
            minusYRibCut.Add(new Point3d(point10));
            plusYRibCut.Add(new Point3d(point11));
            minusYRibBulges.Add(cornerBulge);
            plusYRibBulges.Add(cornerBulge);
            // vector16 and vector17 run from corner 1 toward corner 0 along each rib's edge. The
            // fifth point sits one gap along that edge and is also pulled back by ribShortening.
            // The sixth point is 100 beyond corner 0 along the same edge.
            Vector3d vector16 = new Vector3d(new Vector3d(minusYCorners[1], minusYCorners[0]));
            Vector3d vector17 = new Vector3d(new Vector3d(plusYCorners[1], plusYCorners[0]));
            vector16.unitVector();
            vector17.unitVector();
            point10 = new Point3d(minusYCorners[1]);
            point11 = new Point3d(plusYCorners[1]);
            point10.Move((Vector3d) (vector16 * secondCornerGap));
            point11.Move((Vector3d) (vector17 * secondCornerGap));
            point10.Move((Vector3d) (this.connectionMatrix.ZVector * -ribShortening));
            point11.Move((Vector3d) (this.connectionMatrix.ZVector * -ribShortening));
            minusYRibCut.Add(new Point3d(point10));
            plusYRibCut.Add(new Point3d(point11));
            minusYRibBulges.Add(0.0);
            plusYRibBulges.Add(0.0);
            point10 = new Point3d(minusYCorners[0]);
            point11 = new Point3d(plusYCorners[0]);
            point10.Move((Vector3d) (vector16 * 100.0));
            point11.Move((Vector3d) (vector17 * 100.0));
            minusYRibCut.Add(new Point3d(point10));
            plusYRibCut.Add(new Point3d(point11));
            minusYRibBulges.Add(0.0);
            plusYRibBulges.Add(0.0);
            // The six outline points are moved into each rib's local frame, and the bulge lists
            // stay index-aligned with them. CreateRibWelds later gets these local points and moves
            // them back with rib.Matrix.
            for (int k = 0; k < ((CollectionBase) minusYRibCut).Count; k++)
            {
                minusYRibCut[k].TransformBy(minusYRib.Matrix.Transpose());
                minusYRibCutMachining.StartPoint.Add(minusYRibCut[k]);
                minusYRibCutMachining.Bulge.Add(minusYRibBulges[k]);
            }
            for (int m = 0; m < ((CollectionBase) plusYRibCut).Count; m++)
            {
                plusYRibCut[m].TransformBy(plusYRib.Matrix.Transpose());
                plusYRibCutMachining.StartPoint.Add(plusYRibCut[m]);
                plusYRibCutMachining.Bulge.Add(plusYRibBulges[m]);
            }
            // Each rib cut lies in the rib's local XY plane. The course vector is -Y for the -Y
            // rib and +Y for the +Y rib.
            minusYRibCutMachining.Origin = minusYRibCutOrigin;
            minusYRibCutMachining.Normal = minusYRibCutNormal;
            minusYRibCutMachining.Direction = minusYRibCutDirection;
            minusYRibCutMachining.CourseVector = new Vector3d(0.0, -1.0, 0.0);
            plusYRibCutMachining.Origin = plusYRibCutOrigin;
            plusYRibCutMachining.Normal = plusYRibCutNormal;
            plusYRibCutMachining.Direction = plusYRibCutDirection;
            plusYRibCutMachining.CourseVector = new Vector3d(0.0, 1.0, 0.0);
            // Cut machinings are attached only now, after every part the outlines relied on
            // exists, and each part gets Update(true) with its cut.
            this.connection.BaseCollection[0].Machinings.Add(firstMemberCutMachining);
            this.connection.BaseCollection[0].Update(true);
            this.connection.BaseCollection[1].Machinings.Add(secondMemberCutMachining);
            this.connection.BaseCollection[1].Update(true);
            ((CollectionBase) minusYRib.Machinings).Clear();
            minusYRib.Machinings.Add(minusYRibCutMachining);
            minusYRib.Update(true);
            ((CollectionBase) plusYRib.Machinings).Clear();
            plusYRib.Machinings.Add(plusYRibCutMachining);
            plusYRib.Update(true);
            // The bolt group is placed in secondEndPlate's frame and binds both end plates.
            this.CreateBolts(firstEndPlate, secondEndPlate);
            // Welds follow every part update because they refer to IDPart values and plate frames
            // set above. The top and bottom plate helpers also accept null when that plate was not
            // made.
            this.CreateEndPlateWelds(this.connection.BaseCollection[0], firstEndPlate, this.AnchorEdgeParameter.NumericValue, this.AnchorEdgeParameter.NumericValue, (int) this.AnchorSpacingParameter.NumericValue, (int) this.AnchorSpacingParameter.NumericValue, true);
            this.CreateEndPlateWelds(this.connection.BaseCollection[1], secondEndPlate, this.AnchorCountParameter.NumericValue, this.AnchorCountParameter.NumericValue, (int) this.AnchorLengthParameter.NumericValue, (int) this.AnchorLengthParameter.NumericValue, false);
            // The rib welds get the outlines already in rib-local coordinates, with the same
            // continuationSide and ribShortening used to size and cut the ribs.
            this.CreateRibWelds(this.connection.BaseCollection[1], plusYRib, secondEndPlate, plusYRibCut, continuationSide, ribShortening, true);
            this.CreateRibWelds(this.connection.BaseCollection[1], minusYRib, secondEndPlate, minusYRibCut, continuationSide, ribShortening, false);
            this.CreateBottomPlateWelds(this.connection.BaseCollection[0], bottomPlate, firstEndPlate);
            this.CreateTopPlateWelds(this.connection.BaseCollection[0], topPlate, firstEndPlate);
            this.CreateInsertWelds(this.connection.BaseCollection[1], insert, secondEndPlate);
        }

        /// <summary>
        /// Makes four welds for the insert: end plate to insert, two member parts to insert, and
        /// insert to member. Filter helpers keep only suitable straight fragments of each automatic
        /// path. The minimum fragment is twice the insert's z extent, so z from -6 to 6 gives 24.
        /// </summary>
        private void CreateInsertWelds(RbcsPart member, RbcsPart insert, RbcsPart endPlate)
        {
            int iPartID = 0;
            int iPartID1 = 0;
            int iPartID2 = 0;
            // alongConnectionX is false, so sub parts of a PartType 4 member are chosen by their
            // angle to connection Z.
            this.GetWeldPartIds(member, out iPartID, out iPartID1, out iPartID2, false);
            RbcsAutoWeld autoWeld = this.connection.GetAutoWeld();
            autoWeld.MasterPart = endPlate.IDPart;
            autoWeld.SlavePart = insert.IDPart;
            autoWeld.WeldThick = this.AnchorDiameterParameter.NumericValue;
            autoWeld.WeldMarking = 1;
            autoWeld.WeldType = (int) this.AnchorGageParameter.NumericValue;
            // The weld direction is insert-local Y taken to world by the insert matrix. Only
            // fragments along it that lie on the plane through the insert's MinBPoint, with normal
            // insert.Normal, are kept.
            Vector3d endPlateWeldDirection = new Vector3d(0.0, 1.0, 0.0);
            endPlateWeldDirection.TransformBy(insert.Matrix);
            Point3d insertMinPoint = new Point3d(insert.MinBPoint);
            insertMinPoint.TransformBy(insert.Matrix);
            Plane insertBasePlane = new Plane(insertMinPoint, insert.Normal);
            WeldAutoWay autoWay = autoWeld.GetWay();
            double endPlateWeldMinFragment = Math.Abs(insert.MinBPoint.z - insert.MaxBPoint.z) * 2.0;
            this.FilterFragmentsOnPlane(ref autoWay, endPlateWeldDirection, endPlateWeldMinFragment, insertBasePlane);
            autoWeld.Update(true);
            RbcsAutoWeld weld2 = this.connection.GetAutoWeld();
            weld2.MasterPart = iPartID;
            weld2.SlavePart = insert.IDPart;
            weld2.WeldThick = this.AnchorEdgeParameter.NumericValue;
            weld2.WeldMarking = 1;
            weld2.WeldType = (int) this.AnchorSpacingParameter.NumericValue;
            Vector3d firstPartWeldDirection = new Vector3d(0.0, 1.0, 0.0);
            firstPartWeldDirection.TransformBy(insert.Matrix);
            Point3d insertEndPoint = new Point3d(insert.MaxBPoint);
            insertEndPoint.TransformBy(insert.Matrix);
            // Fragments for this weld must lie on planes[10] and must end, not start, on the plane
            // through the insert's MaxBPoint with normal insert.Direction.
            Plane insertEndPlane = new Plane(insertEndPoint, insert.Direction);
            Plane innerFacePlane = new Plane(this.planes[10]);
            autoWay = weld2.GetWay();
            double firstPartWeldMinFragment = Math.Abs(insert.MinBPoint.z - insert.MaxBPoint.z) * 2.0;
            this.FilterFragmentsBetweenPlanes(ref autoWay, firstPartWeldDirection, firstPartWeldMinFragment, innerFacePlane, insertEndPlane);
            weld2.Update(true);
            RbcsAutoWeld weld3 = this.connection.GetAutoWeld();
            weld3.MasterPart = iPartID1;
            weld3.SlavePart = insert.IDPart;
            weld3.WeldThick = this.AnchorEdgeParameter.NumericValue;
            weld3.WeldMarking = 1;
            weld3.WeldType = (int) this.AnchorSpacingParameter.NumericValue;
            // For the middle part, fragments are kept by direction alone, along insert-local X.
            Vector3d middlePartWeldDirection = new Vector3d(1.0, 0.0, 0.0);
            middlePartWeldDirection.TransformBy(insert.Matrix);
            autoWay = weld3.GetWay();
            double middlePartWeldMinFragment = Math.Abs(insert.MinBPoint.z - insert.MaxBPoint.z) * 2.0;
            this.FilterFragmentsByDirection(ref autoWay, middlePartWeldDirection, middlePartWeldMinFragment);
            weld3.Update(true);
            // This weld sets no WeldType. The insert is the master and the member the slave, and
            // fragments are filtered on the same MaxBPoint plane as the second weld.
            RbcsAutoWeld weld4 = this.connection.GetAutoWeld();
            weld4.MasterPart = insert.IDPart;
            weld4.SlavePart = member.IDPart;
            weld4.WeldThick = this.AnchorEdgeParameter.NumericValue;
            weld4.WeldMarking = 1;
            Vector3d memberWeldDirection = new Vector3d(0.0, 1.0, 0.0);
            memberWeldDirection.TransformBy(insert.Matrix);
            Point3d memberWeldPoint = new Point3d(insert.MaxBPoint);
            memberWeldPoint.TransformBy(insert.Matrix);
            Plane memberWeldPlane = new Plane(memberWeldPoint, insert.Direction);
            autoWay = weld4.GetWay();
            double memberWeldMinFragment = Math.Abs(insert.MinBPoint.z - insert.MaxBPoint.z) * 2.0;
            this.FilterFragmentsOnPlane(ref autoWay, memberWeldDirection, memberWeldMinFragment, memberWeldPlane);
            weld4.Update(true);
        }

        /// <summary>
        /// Welds one rib to the second member and to the end plate. isPlusYRib selects the +Y rib
        /// (bounded at planes[8]) versus the -Y rib (planes[5]). ribOutline is the rib cut outline, and only
        /// its first two and last two points are used, so it needs at least two points.
        /// </summary>
        private void CreateRibWelds(RbcsPart member, RbcsPart rib, RbcsPlate endPlate, RbcsCollection<Point3d> ribOutline, int sideFlag, double ribShortening, bool isPlusYRib)
        {
            int iPartID;
            int iPartID1;
            int iPartID2;
            // alongConnectionX is false, so sub parts are chosen by their angle to connection Z.
            this.GetWeldPartIds(member, out iPartID, out iPartID1, out iPartID2, false);
            // The first two and the last two outline points are taken back to world with
            // rib.Matrix. vector then points from the last point toward the one before it, along
            // the rib's sloped edge.
            Point3d pOut = new Point3d(ribOutline[0]);
            Point3d point = new Point3d(ribOutline[1]);
            Point3d item = new Point3d(ribOutline[ribOutline.Count - 2]);
            Point3d point3 = new Point3d(ribOutline[ribOutline.Count - 1]);
            pOut.TransformBy(rib.Matrix);
            point.TransformBy(rib.Matrix);
            item.TransformBy(rib.Matrix);
            point3.TransformBy(rib.Matrix);
            Vector3d vector = new Vector3d(point3, item);
            vector.unitVector();
            Plane plane;
            if (isPlusYRib)
            {
                Point3d point7;
                if (rib is RbcsPlate)
                {
                    // Weld limit on the +Y side. A rib narrower than Vy - tw/2 uses a Y-normal
                    // plane at its own outer edge, the origin plus half its width; a wider rib
                    // uses planes[8]. Example: Vy 100 and tw 8 give 96, so a 96 wide rib uses
                    // planes[8] and a 90 wide one uses its edge.
                    if (((RbcsPlate) rib).With < (this.connection.BaseCollection[1].Vy - (this.connection.BaseCollection[1].tw / 2.0)))
                    {
                        point7 = new Point3d(rib.Origin);
                        point7.Move((Vector3d) (this.connectionMatrix.YVector * (((RbcsPlate) rib).With / 2.0)));
                        plane = new Plane(point7, this.connectionMatrix.YVector);
                    }
                    else
                    {
                        plane = new Plane(this.planes[8]);
                    }
                }
                else if (((RbcsProfile) rib).bf < (this.connection.BaseCollection[1].Vy - (this.connection.BaseCollection[1].tw / 2.0)))
                {
                    Point3d point4 = new Point3d(rib.Origin);
                    point4.Move((Vector3d) (this.connectionMatrix.YVector * (((RbcsProfile) rib).bf / 2.0)));
                    plane = new Plane(point4, this.connectionMatrix.YVector);
                }
                else
                {
                    plane = new Plane(this.planes[8]);
                }
                // The first point is projected straight onto the limit plane, while the last point
                // is slid along the edge direction onto it.
                pOut = pOut.Project(plane);
                point3 = point3.Project(plane, vector);
            }
            else
            {
                // The -Y side applies the same test, with the offset along -Y and planes[5] as the
                // fallback.
                Point3d point5;
                if (rib is RbcsPlate)
                {
                    if (((RbcsPlate) rib).With < (this.connection.BaseCollection[1].Vy - (this.connection.BaseCollection[1].tw / 2.0)))
                    {
                        point5 = new Point3d(rib.Origin);
                        point5.Move((Vector3d) (this.connectionMatrix.YVector * -(((RbcsPlate) rib).With / 2.0)));
                        plane = new Plane(point5, this.connectionMatrix.YVector);
                    }
                    else
                    {
                        plane = new Plane(this.planes[5]);
                    }
                }
                else if (((RbcsProfile) rib).bf < (this.connection.BaseCollection[1].Vy - (this.connection.BaseCollection[1].tw / 2.0)))
                {
                    Point3d point6 = new Point3d(rib.Origin);
                    point6.Move((Vector3d) (this.connectionMatrix.YVector * -(((RbcsProfile) rib).bf / 2.0)));
                    plane = new Plane(point6, this.connectionMatrix.YVector);
                }
                else
                {
                    plane = new Plane(this.planes[5]);
                }
                pOut = pOut.Project(plane);
                point3 = point3.Project(plane, vector);
            }
            RbcsUserWeld weld = this.connection.GetUserWeld();
            weld.MasterPart = iPartID;
            weld.SlavePart = rib.IDPart;
            weld.WeldThick = this.AnchorEdgeParameter.NumericValue;
            weld.WeldMarking = 1;
            weld.WeldType = (int) this.AnchorSpacingParameter.NumericValue;
            WeldUserWay way = new WeldUserWay();
            // ribDepth is the rib's thickness along X: SizeComboParameter for plates and d for
            // profiles. Each weld line has one copy on the front face and one moved back by
            // ribDepth along -X.
            double ribDepth = 0.0;
            if (rib is RbcsPlate)
            {
                ribDepth = this.SizeComboParameter.NumericValue;
            }
            else
            {
                ribDepth = ((RbcsProfile) rib).d;
            }
            // point8 and point2 keep the front-face positions of the first two points before pOut
            // and point move to the back face.
            Point3d point8 = new Point3d(pOut);
            Point3d point2 = new Point3d(point);
            pOut.Move((Vector3d) (this.connectionMatrix.XVector * -ribDepth));
            point.Move((Vector3d) (this.connectionMatrix.XVector * -ribDepth));
            Point3d point9 = new Point3d(item);
            Point3d point10 = new Point3d(point3);
            point9.Move((Vector3d) (this.connectionMatrix.XVector * -ribDepth));
            point10.Move((Vector3d) (this.connectionMatrix.XVector * -ribDepth));
            WeldUserSegment segment = new WeldUserSegment();
            WeldUserSegment segment2 = new WeldUserSegment();
            // sideFlag is the side flag from Generate. With 0 both rib faces are welded, with 1 only the
            // back face, and with 2 only the front face shifted back by ribShortening. Any
            // other value leaves the path empty.
            switch (sideFlag)
            {
                case 0:
                    segment.Points.Add(item);
                    segment.Points.Add(point3);
                    segment2.Points.Add(point9);
                    segment2.Points.Add(point10);
                    way.Add(segment);
                    way.Add(segment2);
                    break;

                case 1:
                    segment2.Points.Add(point9);
                    segment2.Points.Add(point10);
                    way.Add(segment2);
                    break;

                case 2:
                {
                    // Only the front-face case moves the two points along -Z by ribShortening,
                    // matching the shortened rib.
                    item.Move((Vector3d) (this.connectionMatrix.ZVector * -ribShortening));
                    point3.Move((Vector3d) (this.connectionMatrix.ZVector * -ribShortening));
                    segment.Points.Add(item);
                    segment.Points.Add(point3);
                    way.Add(segment);
                    break;
                }
            }
            weld.SetWay(way);
            weld.Update(true);
            // Middle part weld: the automatic path is kept by direction along rib-local X, with a
            // minimum fragment of twice the rib's z extent.
            RbcsAutoWeld weld2 = this.connection.GetAutoWeld();
            weld2.MasterPart = iPartID1;
            weld2.SlavePart = rib.IDPart;
            weld2.WeldThick = this.AnchorEdgeParameter.NumericValue;
            weld2.WeldMarking = 1;
            weld2.WeldType = (int) this.AnchorSpacingParameter.NumericValue;
            Vector3d middlePartWeldDirection = new Vector3d(1.0, 0.0, 0.0);
            middlePartWeldDirection.TransformBy(rib.Matrix);
            WeldAutoWay autoWay = weld2.GetWay();
            double middlePartWeldMinFragment = Math.Abs(rib.MinBPoint.z - rib.MaxBPoint.z) * 2.0;
            this.FilterFragmentsByDirection(ref autoWay, middlePartWeldDirection, middlePartWeldMinFragment);
            weld2.Update(true);
            // End plate weld: two user lines through the first two outline points, one on each rib
            // face.
            RbcsUserWeld weld3 = this.connection.GetUserWeld();
            weld3.MasterPart = endPlate.IDPart;
            weld3.SlavePart = rib.IDPart;
            weld3.WeldThick = this.AnchorEdgeParameter.NumericValue;
            weld3.WeldMarking = 1;
            weld3.WeldType = (int) this.AnchorSpacingParameter.NumericValue;
            WeldUserWay way2 = new WeldUserWay();
            WeldUserSegment segment3 = new WeldUserSegment();
            WeldUserSegment segment4 = new WeldUserSegment();
            segment3.Points.Add(pOut);
            segment3.Points.Add(point);
            segment4.Points.Add(point8);
            segment4.Points.Add(point2);
            way2.Add(segment3);
            way2.Add(segment4);
            weld3.SetWay(way2);
            weld3.Update(true);
        }

        /// <summary>
        /// Welds an end plate to a member: always to the member part from iPartID1, and along the
        /// plate's Y direction to the other parts. isFirstMember marks the first member, where each of
        /// those welds is skipped if the matching haunch plate exists. Fragments under twice the
        /// thicker of flange and web are ignored; for example tf 12 and tw 8 give 24. The weld thickness
        /// and weld type arguments are not read.
        /// </summary>
        private void CreateEndPlateWelds(RbcsProfile member, RbcsPart endPlate, double firstWeldThick, double secondWeldThick, int firstWeldType, int secondWeldType, bool isFirstMember)
        {
            RbcsAutoWeld autoWeld = this.connection.GetAutoWeld();
            Vector3d vector;
            Vector3d vector2;
            int iPartID = 0;
            int iPartID1 = 0;
            int iPartID2 = 0;
            // isFirstMember also picks the angle test in GetWeldPartIds: connection X for the
            // first member and connection Z for the second.
            this.GetWeldPartIds(member, out iPartID, out iPartID1, out iPartID2, isFirstMember);
            double minFragment = 0.0;
            if (member.tf < member.tw)
            {
                minFragment = member.tw;
            }
            else
            {
                minFragment = member.tf;
            }
            minFragment *= 2.0;
            // First weld: iPartID1 to the end plate along the plate's X, made for both members.
            autoWeld.SlavePart = endPlate.IDPart;
            autoWeld.MasterPart = iPartID1;
            autoWeld.WeldType = (int) this.AnchorGageParameter.NumericValue;
            autoWeld.WeldMarking = 1;
            autoWeld.WeldThick = this.AnchorDiameterParameter.NumericValue;
            vector = new Vector3d(endPlate.Matrix.XVector);
            WeldAutoWay way = autoWeld.GetWay();
            this.FilterFragmentsByDirection(ref way, vector, minFragment);
            autoWeld.Update(true);
            // For the first member, the Y-direction weld to iPartID2 is made only when the top
            // plate flag is clear, and the one to iPartID only when the bottom plate flag is
            // clear.
            if (isFirstMember)
            {
                vector2 = new Vector3d(endPlate.Matrix.YVector);
                if (this.HasTopPlateFlag.NumericValue == 0.0)
                {
                    RbcsAutoWeld weld2 = this.connection.GetAutoWeld();
                    weld2.SlavePart = endPlate.IDPart;
                    weld2.MasterPart = iPartID2;
                    weld2.WeldType = (int) this.AnchorGageParameter.NumericValue;
                    weld2.WeldMarking = 1;
                    weld2.WeldThick = this.AnchorDiameterParameter.NumericValue;
                    WeldAutoWay way2 = weld2.GetWay();
                    this.FilterFragmentsByDirection(ref way2, vector2, minFragment);
                    weld2.Update(true);
                }
                if (this.HasBottomPlateFlag.NumericValue == 0.0)
                {
                    RbcsAutoWeld weld3 = this.connection.GetAutoWeld();
                    weld3.SlavePart = endPlate.IDPart;
                    weld3.MasterPart = iPartID;
                    weld3.WeldType = (int) this.AnchorGageParameter.NumericValue;
                    weld3.WeldMarking = 1;
                    weld3.WeldThick = this.AnchorDiameterParameter.NumericValue;
                    WeldAutoWay way3 = weld3.GetWay();
                    this.FilterFragmentsByDirection(ref way3, vector2, minFragment);
                    weld3.Update(true);
                }
            }
            else
            {
                // For the second member a single Y-direction weld to iPartID2 is made. It takes
                // its type from StiffenerThicknessParameter and its thickness from
                // StiffenerHeightParameter instead of the anchor parameters.
                vector2 = new Vector3d(endPlate.Matrix.YVector);
                RbcsAutoWeld weld4 = this.connection.GetAutoWeld();
                weld4.SlavePart = endPlate.IDPart;
                weld4.MasterPart = iPartID2;
                weld4.WeldType = (int) this.StiffenerThicknessParameter.NumericValue;
                weld4.WeldMarking = 1;
                weld4.WeldThick = this.StiffenerHeightParameter.NumericValue;
                WeldAutoWay way4 = weld4.GetWay();
                this.FilterFragmentsByDirection(ref way4, vector2, minFragment);
                weld4.Update(true);
            }
        }

        /// <summary>
        /// Welds the top haunch plate to the first member's web, optionally to its flanges as
        /// stiffener welds, and to endPlate. Nothing is created when topPlate is null, which is the
        /// case without a top plate.
        /// </summary>
        private void CreateTopPlateWelds(RbcsPart member, RbcsPart topPlate, RbcsPlate endPlate)
        {
            int iPartID = 0;
            int iPartID1 = 0;
            int iPartID2 = 0;
            // alongConnectionX is true, so sub parts are chosen by their angle to connection X.
            this.GetWeldPartIds(member, out iPartID, out iPartID1, out iPartID2, true);
            if (topPlate != null)
            {
                // pOut starts at the top plate origin, drops one plate thickness against its
                // normal and half the plate width along its -Y, then shifts half the first
                // member's web thickness along connection Y.
                Point3d pOut = new Point3d(topPlate.Origin);
                pOut.Move((Vector3d) (topPlate.Normal * -((RbcsPlate) topPlate).Thick));
                pOut.Move((Vector3d) (topPlate.Matrix.YVector * -(this.TopPlateParameter.NumericValue / 2.0)));
                pOut.Move((Vector3d) (this.connectionMatrix.YVector * (this.connection.BaseCollection[0].tw / 2.0)));
                Point3d point = new Point3d(pOut);
                Point3d point2 = new Point3d();
                Point3d point4 = new Point3d();
                Point3d point3 = new Point3d();
                pOut.Move((Vector3d) (topPlate.Matrix.YVector * this.TopPlateParameter.NumericValue), out point2);
                pOut.Move((Vector3d) (this.connectionMatrix.YVector * -this.connection.BaseCollection[0].tw), out point4);
                point4.Move((Vector3d) (topPlate.Matrix.YVector * this.TopPlateParameter.NumericValue), out point3);
                RbcsUserWeld weld = this.connection.GetUserWeld();
                weld.MasterPart = iPartID1;
                weld.SlavePart = topPlate.IDPart;
                weld.WeldThick = this.StiffenerHeightParameter.NumericValue;
                weld.WeldMarking = 1;
                weld.WeldType = (int) this.AnchorLengthParameter.NumericValue;
                WeldUserWay way = new WeldUserWay();
                WeldUserSegment segment = new WeldUserSegment();
                WeldUserSegment segment2 = new WeldUserSegment();
                segment.Points.Add(point);
                segment.Points.Add(point2);
                segment2.Points.Add(point4);
                segment2.Points.Add(point3);
                way.Add(segment);
                way.Add(segment2);
                weld.SetWay(way);
                weld.Update(true);
                // With HasStiffenerFlag set, the plate is also welded to iPartID2, from the far
                // ends of those lines out toward planes[5] and planes[8].
                if (this.HasStiffenerFlag.NumericValue != 0.0)
                {
                    Point3d point8;
                    Point3d point9;
                    Point3d point5 = new Point3d(point3);
                    Point3d point6 = new Point3d();
                    Point3d point7 = new Point3d(point2);
                    Point3d point10 = new Point3d();
                    // When the plate is thicker than the flange, the start points rise by the
                    // difference along the plate normal. Example: plate 24 and tf 12 give 12.
                    if (this.TopPlateWidthParameter.NumericValue > this.connection.BaseCollection[0].tf)
                    {
                        point5.Move((Vector3d) (topPlate.Normal * (this.TopPlateWidthParameter.NumericValue - this.connection.BaseCollection[0].tf)));
                        point7.Move((Vector3d) (topPlate.Normal * (this.TopPlateWidthParameter.NumericValue - this.connection.BaseCollection[0].tf)));
                    }
                    // cateto is bf/4 * 0.14, for example 7 for bf 200. Only the SecID 25 branch
                    // uses it, and that test reads the second member's SecID.
                    double cateto = (this.connection.BaseCollection[0].bf / 4.0) * 0.14;
                    if (this.connection.BaseCollection[1].SecID == 25)
                    {
                        // For SecID 25, each weld line ends on a plane through its start that
                        // contains Z and the direction to a point (Vy - tw)/2 out along Y. That
                        // plane is cut by planes[5] or planes[8] and by the plane through point5
                        // with normal plate Y.
                        point8 = new Point3d(point5);
                        point9 = new Point3d(point7);
                        point5.Move((Vector3d) (this.connectionMatrix.XVector * cateto));
                        point7.Move((Vector3d) (this.connectionMatrix.XVector * cateto));
                        point8.Move((Vector3d) (this.connectionMatrix.YVector * -((this.connection.BaseCollection[0].Vy / 2.0) - (this.connection.BaseCollection[0].tw / 2.0))));
                        point9.Move((Vector3d) (this.connectionMatrix.YVector * ((this.connection.BaseCollection[0].Vy / 2.0) - (this.connection.BaseCollection[0].tw / 2.0))));
                        Vector3d vector = new Vector3d(point5, point8);
                        Vector3d vector2 = new Vector3d(point7, point9);
                        Vector3d normal = new Vector3d(vector.ProdVector(this.connectionMatrix.ZVector));
                        Vector3d vector4 = new Vector3d(vector2.ProdVector(this.connectionMatrix.ZVector));
                        Plane plane = new Plane(point5, normal);
                        Plane plane2 = new Plane(point7, vector4);
                        Plane plane3 = new Plane(point5, topPlate.Matrix.YVector);
                        Plane plane4 = new Plane(this.planes[5]);
                        Plane plane5 = new Plane(this.planes[8]);
                        // When the flange is wider than StiffenerParameter, the limit planes move
                        // in by half the difference. Example: bf 200 and 160 give 20.
                        if (this.connection.BaseCollection[0].bf > this.StiffenerParameter.NumericValue)
                        {
                            plane4.d += (this.connection.BaseCollection[0].bf / 2.0) - (this.StiffenerParameter.NumericValue / 2.0);
                            plane5.d += (this.connection.BaseCollection[0].bf / 2.0) - (this.StiffenerParameter.NumericValue / 2.0);
                        }
                        point6 = plane4.IntersectPlane(plane3, plane);
                        point10 = plane5.IntersectPlane(plane3, plane2);
                    }
                    else
                    {
                        // Other sections: the start points move out by the root radius ra along Y.
                        // The ends are where planes[5] and planes[8] meet the plate-Y-normal plane
                        // and the plate face plane, both through point5.
                        point5.Move((Vector3d) (this.connectionMatrix.YVector * -this.connection.BaseCollection[0].ra));
                        point7.Move((Vector3d) (this.connectionMatrix.YVector * this.connection.BaseCollection[0].ra));
                        Plane plane6 = new Plane(point5, topPlate.Matrix.YVector);
                        Plane plane7 = new Plane(point5, topPlate.Normal);
                        point6 = this.planes[5].IntersectPlane(plane6, plane7);
                        point10 = this.planes[8].IntersectPlane(plane6, plane7);
                        if (this.connection.BaseCollection[0].bf > this.StiffenerParameter.NumericValue)
                        {
                            point6.Move((Vector3d) (this.connectionMatrix.YVector * (((this.connection.BaseCollection[0].bf / 2.0) - (this.StiffenerParameter.NumericValue / 2.0)))));
                            point10.Move((Vector3d) (this.connectionMatrix.YVector * -((this.connection.BaseCollection[0].bf / 2.0) - (this.StiffenerParameter.NumericValue / 2.0))));
                        }
                    }
                    RbcsUserWeld weld2 = this.connection.GetUserWeld();
                    weld2.MasterPart = iPartID2;
                    weld2.SlavePart = topPlate.IDPart;
                    weld2.WeldThick = this.AnchorCountParameter.NumericValue;
                    weld2.WeldMarking = 1;
                    weld2.WeldType = (int) this.StiffenerLengthParameter.NumericValue;
                    WeldUserWay way2 = new WeldUserWay();
                    WeldUserSegment segment3 = new WeldUserSegment();
                    WeldUserSegment segment4 = new WeldUserSegment();
                    segment3.Points.Add(point5);
                    segment3.Points.Add(point6);
                    segment4.Points.Add(point7);
                    segment4.Points.Add(point10);
                    way2.Add(segment3);
                    way2.Add(segment4);
                    weld2.SetWay(way2);
                    weld2.Update(true);
                }
                // End plate weld: the end plate's bounding corners in world give two Y-normal
                // planes. The ends of the web lines are projected onto them, giving two lines that
                // reach the plate edges.
                Point3d point13 = new Point3d(endPlate.MaxBPoint);
                Point3d point14 = new Point3d(endPlate.MinBPoint);
                point13.TransformBy(endPlate.Matrix);
                point14.TransformBy(endPlate.Matrix);
                Plane plane8 = new Plane(point14, this.connectionMatrix.YVector);
                Plane plane9 = new Plane(point13, this.connectionMatrix.YVector);
                Point3d point15 = new Point3d(point4);
                Point3d point16 = new Point3d(point4.Project(plane8));
                Point3d point17 = new Point3d(point);
                Point3d point18 = new Point3d(point.Project(plane9));
                // When the end plate is wider than StiffenerParameter, those ends move in by half
                // the difference, for example 10 for 220 and 200.
                if (this.WidthParameter.NumericValue > this.StiffenerParameter.NumericValue)
                {
                    point16.Move((Vector3d) (this.connectionMatrix.YVector * (((this.WidthParameter.NumericValue / 2.0) - (this.StiffenerParameter.NumericValue / 2.0)))));
                    point18.Move((Vector3d) (this.connectionMatrix.YVector * -((this.WidthParameter.NumericValue / 2.0) - (this.StiffenerParameter.NumericValue / 2.0))));
                }
                RbcsUserWeld weld3 = this.connection.GetUserWeld();
                weld3.MasterPart = endPlate.IDPart;
                weld3.SlavePart = topPlate.IDPart;
                weld3.WeldThick = this.AnchorCountParameter.NumericValue;
                weld3.WeldMarking = 1;
                weld3.WeldType = (int) this.StiffenerLengthParameter.NumericValue;
                WeldUserWay way3 = new WeldUserWay();
                WeldUserSegment segment5 = new WeldUserSegment();
                WeldUserSegment segment6 = new WeldUserSegment();
                WeldUserSegment segment8 = new WeldUserSegment();
                // A third line, TopPlateWidthParameter back along -X, is added only when
                // connection X is exactly opposite to the planes[1] normal.
                if (this.connectionMatrix.XVector.AngleBy(this.planes[1].Normal) == 3.1415926535897931)
                {
                    Point3d point19 = new Point3d(point16);
                    Point3d point20 = new Point3d(point18);
                    point19.Move((Vector3d) (this.connectionMatrix.XVector * -this.TopPlateWidthParameter.NumericValue));
                    point20.Move((Vector3d) (this.connectionMatrix.XVector * -this.TopPlateWidthParameter.NumericValue));
                    segment8.Points.Add(point19);
                    segment8.Points.Add(point20);
                    way3.Add(segment8);
                }
                segment5.Points.Add(point15);
                segment5.Points.Add(point16);
                segment6.Points.Add(point17);
                segment6.Points.Add(point18);
                way3.Add(segment5);
                way3.Add(segment6);
                weld3.SetWay(way3);
                weld3.Update(true);
            }
        }

        /// <summary>
        /// Mirror of CreateTopPlateWelds for the bottom plate, using SecondaryPlateParameter,
        /// BottomPlateParameter and BottomStiffenerParameter. Signs along the plate Y and X are reversed.
        /// </summary>
        private void CreateBottomPlateWelds(RbcsPart member, RbcsPart bottomPlate, RbcsPlate endPlate)
        {
            int iPartID = 0;
            int iPartID1 = 0;
            int iPartID2 = 0;
            this.GetWeldPartIds(member, out iPartID, out iPartID1, out iPartID2, true);
            if (bottomPlate != null)
            {
                Point3d pOut = new Point3d(bottomPlate.Origin);
                pOut.Move((Vector3d) (bottomPlate.Normal * -((RbcsPlate) bottomPlate).Thick));
                // The signs flip here: the start moves half the plate width along the plate's +Y,
                // and the lines run along its -Y.
                pOut.Move((Vector3d) (bottomPlate.Matrix.YVector * (this.SecondaryPlateParameter.NumericValue / 2.0)));
                pOut.Move((Vector3d) (this.connectionMatrix.YVector * (this.connection.BaseCollection[0].tw / 2.0)));
                Point3d point = new Point3d(pOut);
                Point3d point2 = new Point3d();
                Point3d point4 = new Point3d();
                Point3d point3 = new Point3d();
                pOut.Move((Vector3d) (bottomPlate.Matrix.YVector * -this.SecondaryPlateParameter.NumericValue), out point2);
                pOut.Move((Vector3d) (this.connectionMatrix.YVector * -this.connection.BaseCollection[0].tw), out point4);
                point4.Move((Vector3d) (bottomPlate.Matrix.YVector * -this.SecondaryPlateParameter.NumericValue), out point3);
                RbcsUserWeld weld = this.connection.GetUserWeld();
                weld.MasterPart = iPartID1;
                weld.SlavePart = bottomPlate.IDPart;
                weld.WeldThick = this.StiffenerHeightParameter.NumericValue;
                weld.WeldMarking = 1;
                weld.WeldType = (int) this.AnchorLengthParameter.NumericValue;
                WeldUserWay way = new WeldUserWay();
                WeldUserSegment segment = new WeldUserSegment();
                WeldUserSegment segment2 = new WeldUserSegment();
                segment.Points.Add(point);
                segment.Points.Add(point2);
                segment2.Points.Add(point4);
                segment2.Points.Add(point3);
                way.Add(segment);
                way.Add(segment2);
                weld.SetWay(way);
                weld.Update(true);
                if (this.HasStiffenerFlag.NumericValue != 0.0)
                {
                    Point3d point8;
                    Point3d point9;
                    Point3d point5 = new Point3d(point3);
                    Point3d point6 = new Point3d();
                    Point3d point7 = new Point3d(point2);
                    Point3d point10 = new Point3d();
                    if (this.BottomPlateParameter.NumericValue > this.connection.BaseCollection[0].tf)
                    {
                        point5.Move((Vector3d) (bottomPlate.Normal * (this.BottomPlateParameter.NumericValue - this.connection.BaseCollection[0].tf)));
                        point7.Move((Vector3d) (bottomPlate.Normal * (this.BottomPlateParameter.NumericValue - this.connection.BaseCollection[0].tf)));
                    }
                    double cateto = (this.connection.BaseCollection[0].bf / 4.0) * 0.14;
                    if (this.connection.BaseCollection[1].SecID == 25)
                    {
                        point8 = new Point3d(point5);
                        point9 = new Point3d(point7);
                        // cateto is applied along -X here, opposite to the top plate.
                        point5.Move((Vector3d) (this.connectionMatrix.XVector * -cateto));
                        point7.Move((Vector3d) (this.connectionMatrix.XVector * -cateto));
                        point8.Move((Vector3d) (this.connectionMatrix.YVector * -((this.connection.BaseCollection[0].Vy / 2.0) - (this.connection.BaseCollection[0].tw / 2.0))));
                        point9.Move((Vector3d) (this.connectionMatrix.YVector * ((this.connection.BaseCollection[0].Vy / 2.0) - (this.connection.BaseCollection[0].tw / 2.0))));
                        Vector3d vector = new Vector3d(point5, point8);
                        Vector3d vector2 = new Vector3d(point7, point9);
                        Vector3d normal = new Vector3d(vector.ProdVector(this.connectionMatrix.ZVector));
                        Vector3d vector4 = new Vector3d(vector2.ProdVector(this.connectionMatrix.ZVector));
                        Plane plane = new Plane(point5, normal);
                        Plane plane2 = new Plane(point7, vector4);
                        Plane plane3 = new Plane(point5, bottomPlate.Matrix.YVector);
                        Plane plane4 = new Plane(this.planes[5]);
                        Plane plane5 = new Plane(this.planes[8]);
                        if (this.connection.BaseCollection[0].bf > this.BottomStiffenerParameter.NumericValue)
                        {
                            plane4.d += (this.connection.BaseCollection[0].bf / 2.0) - (this.BottomStiffenerParameter.NumericValue / 2.0);
                            plane5.d += (this.connection.BaseCollection[0].bf / 2.0) - (this.BottomStiffenerParameter.NumericValue / 2.0);
                        }
                        point6 = plane4.IntersectPlane(plane3, plane);
                        point10 = plane5.IntersectPlane(plane3, plane2);
                    }
                    else
                    {
                        point5.Move((Vector3d) (this.connectionMatrix.YVector * -this.connection.BaseCollection[0].ra));
                        point7.Move((Vector3d) (this.connectionMatrix.YVector * this.connection.BaseCollection[0].ra));
                        Plane plane6 = new Plane(point5, bottomPlate.Matrix.YVector);
                        Plane plane7 = new Plane(point5, bottomPlate.Normal);
                        point6 = this.planes[5].IntersectPlane(plane6, plane7);
                        point10 = this.planes[8].IntersectPlane(plane6, plane7);
                        if (this.connection.BaseCollection[0].bf > this.BottomStiffenerParameter.NumericValue)
                        {
                            point6.Move((Vector3d) (this.connectionMatrix.YVector * (((this.connection.BaseCollection[0].bf / 2.0) - (this.BottomStiffenerParameter.NumericValue / 2.0)))));
                            point10.Move((Vector3d) (this.connectionMatrix.YVector * -((this.connection.BaseCollection[0].bf / 2.0) - (this.BottomStiffenerParameter.NumericValue / 2.0))));
                        }
                    }
                    RbcsUserWeld weld2 = this.connection.GetUserWeld();
                    // The bottom stiffener weld uses iPartID where the top plate's uses iPartID2.
                    weld2.MasterPart = iPartID;
                    weld2.SlavePart = bottomPlate.IDPart;
                    weld2.WeldThick = this.AnchorCountParameter.NumericValue;
                    weld2.WeldMarking = 1;
                    weld2.WeldType = (int) this.StiffenerLengthParameter.NumericValue;
                    WeldUserWay way2 = new WeldUserWay();
                    WeldUserSegment segment3 = new WeldUserSegment();
                    WeldUserSegment segment4 = new WeldUserSegment();
                    segment3.Points.Add(point5);
                    segment3.Points.Add(point6);
                    segment4.Points.Add(point7);
                    segment4.Points.Add(point10);
                    way2.Add(segment3);
                    way2.Add(segment4);
                    weld2.SetWay(way2);
                    weld2.Update(true);
                }
                Point3d point13 = new Point3d(endPlate.MaxBPoint);
                Point3d point14 = new Point3d(endPlate.MinBPoint);
                point13.TransformBy(endPlate.Matrix);
                point14.TransformBy(endPlate.Matrix);
                Plane plane8 = new Plane(point14, this.connectionMatrix.YVector);
                Plane plane9 = new Plane(point13, this.connectionMatrix.YVector);
                Point3d point15 = new Point3d(point4);
                Point3d point16 = new Point3d(point4.Project(plane8));
                Point3d point17 = new Point3d(point);
                Point3d point18 = new Point3d(point.Project(plane9));
                if (this.WidthParameter.NumericValue > this.BottomStiffenerParameter.NumericValue)
                {
                    point16.Move((Vector3d) (this.connectionMatrix.YVector * (((this.WidthParameter.NumericValue / 2.0) - (this.BottomStiffenerParameter.NumericValue / 2.0)))));
                    point18.Move((Vector3d) (this.connectionMatrix.YVector * -((this.WidthParameter.NumericValue / 2.0) - (this.BottomStiffenerParameter.NumericValue / 2.0))));
                }
                RbcsUserWeld weld3 = this.connection.GetUserWeld();
                weld3.MasterPart = endPlate.IDPart;
                weld3.SlavePart = bottomPlate.IDPart;
                weld3.WeldThick = this.AnchorCountParameter.NumericValue;
                weld3.WeldMarking = 1;
                weld3.WeldType = (int) this.StiffenerLengthParameter.NumericValue;
                WeldUserWay way3 = new WeldUserWay();
                WeldUserSegment segment5 = new WeldUserSegment();
                WeldUserSegment segment6 = new WeldUserSegment();
                WeldUserSegment segment8 = new WeldUserSegment();
                // The extra line is added only when connection X is exactly parallel to the
                // planes[2] normal, moved BottomPlateParameter along +X.
                if (this.connectionMatrix.XVector.AngleBy(this.planes[2].Normal) == 0.0)
                {
                    Point3d point19 = new Point3d(point16);
                    Point3d point20 = new Point3d(point18);
                    point19.Move((Vector3d) (this.connectionMatrix.XVector * this.BottomPlateParameter.NumericValue));
                    point20.Move((Vector3d) (this.connectionMatrix.XVector * this.BottomPlateParameter.NumericValue));
                    segment8.Points.Add(point19);
                    segment8.Points.Add(point20);
                    way3.Add(segment8);
                }
                segment5.Points.Add(point15);
                segment5.Points.Add(point16);
                segment6.Points.Add(point17);
                segment6.Points.Add(point18);
                way3.Add(segment5);
                way3.Add(segment6);
                weld3.SetWay(way3);
                weld3.Update(true);
            }
        }


        /// <summary>
        /// Clears each path segment's fragments, then marks each consecutive point pair that is
        /// longer than dMinFragment and within 30 degrees of vVector or of its reverse (150 to 180
        /// degrees). A pair exactly dMinFragment long is dropped. Example: with minimum 24, a pair
        /// 50 long at 20 degrees is kept and one at 45 degrees is not.
        /// </summary>
        private void FilterFragmentsByDirection(ref WeldAutoWay way, Vector3d vVector, double dMinFragment)
        {
            for (int j = 0; j < way.Count; j++)
            {
                WeldSegment segment = way[j];
                segment.ClearFrags();
                for (int i = 0; i < (segment.Count - 1); i++)
                {
                    if (dMinFragment < segment.GetPoint(i).DistTo(segment.GetPoint(i + 1)))
                    {
                        Vector3d vecsource = new Vector3d(segment.GetPoint(i), segment.GetPoint(i + 1));
                        vecsource.unitVector();
                        if (((vVector.AngleBy(vecsource) >= 0.0) && (vVector.AngleBy(vecsource) <= 0.5235987755982988)) || ((vVector.AngleBy(vecsource) >= 2.6179938779914944) && (vVector.AngleBy(vecsource) <= 3.141592653589793)))
                        {
                            WeldFrag fragment = new WeldFrag((double) i, (double) (i + 1));
                            segment.SetFrag(fragment);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same test as FilterFragmentsByDirection, and both points must also have a DistTo below
        /// 0.0001 from plane.
        /// </summary>
        private void FilterFragmentsOnPlane(ref WeldAutoWay way, Vector3d vVector, double dMinFragment, Plane plane)
        {
            for (int j = 0; j < way.Count; j++)
            {
                WeldSegment segment = way[j];
                segment.ClearFrags();
                for (int i = 0; i < (segment.Count - 1); i++)
                {
                    Point3d point = segment.GetPoint(i);
                    Point3d point2 = segment.GetPoint(i + 1);
                    if (dMinFragment < point.DistTo(point2))
                    {
                        Vector3d vecsource = new Vector3d(segment.GetPoint(i), segment.GetPoint(i + 1));
                        vecsource.unitVector();
                        if ((((vVector.AngleBy(vecsource) >= 0.0) && (vVector.AngleBy(vecsource) <= 0.5235987755982988)) || ((vVector.AngleBy(vecsource) >= 2.6179938779914944) && (vVector.AngleBy(vecsource) <= 3.141592653589793))) && ((segment.GetPoint(i).DistTo(plane) < 0.0001) && (segment.GetPoint(i + 1).DistTo(plane) < 0.0001)))
                        {
                            WeldFrag fragment = new WeldFrag((double) i, (double) (i + 1));
                            segment.SetFrag(fragment);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Direction and length as in FilterFragmentsByDirection. Both points must be within 0.0001
        /// of middlePlane, and the pair must start more than 0.001 from borderPlane and end within
        /// 0.001 of it. The point order therefore matters, and a pair running away from the border
        /// is dropped.
        /// </summary>
        private void FilterFragmentsBetweenPlanes(ref WeldAutoWay way, Vector3d vVector, double dMinFragment, Plane middlePlane, Plane borderPlane)
        {
            for (int j = 0; j < way.Count; j++)
            {
                WeldSegment segment = way[j];
                segment.ClearFrags();
                for (int i = 0; i < (segment.Count - 1); i++)
                {
                    if (dMinFragment < segment.GetPoint(i).DistTo(segment.GetPoint(i + 1)))
                    {
                        Vector3d vecsource = new Vector3d(segment.GetPoint(i), segment.GetPoint(i + 1));
                        vecsource.unitVector();
                        if ((((vVector.AngleBy(vecsource) >= 0.0) && (vVector.AngleBy(vecsource) <= 0.5235987755982988)) || ((vVector.AngleBy(vecsource) >= 2.6179938779914944) && (vVector.AngleBy(vecsource) <= 3.141592653589793))) && (((segment.GetPoint(i).DistTo(borderPlane) > 0.001) && (segment.GetPoint(i + 1).DistTo(borderPlane) < 0.001)) && ((segment.GetPoint(i).DistTo(middlePlane) < 0.0001) && (segment.GetPoint(i + 1).DistTo(middlePlane) < 0.0001))))
                        {
                            WeldFrag fragment = new WeldFrag((double) i, (double) (i + 1));
                            segment.SetFrag(fragment);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the parameters from the two members' dimensions and from planes, so PreGenerate
        /// must have run first. Sizes are rounded to RbcsCommon.UniPrec. Several values are built
        /// from ones set earlier in the method, so the order of the assignments matters.
        /// </summary>
        public override void SetDefaultParameters()
        {
            // End plate width is the larger flange width bf of the two members, and its thickness,
            // set below, is the larger flange thickness tf.
            if (this.connection.BaseCollection[0].bf >= this.connection.BaseCollection[1].bf)
            {
                base.WidthParameter.NumericValue = Math.Round(this.connection.BaseCollection[0].bf, RbcsCommon.UniPrec);
            }
            else
            {
                base.WidthParameter.NumericValue = Math.Round(this.connection.BaseCollection[1].bf, RbcsCommon.UniPrec);
            }
            base.WidthParameter.MinValue = 0.0;
            base.WidthParameter.MinEqual = true;
            base.WidthParameter.MinEnable = true;
            if (this.connection.BaseCollection[0].tf >= this.connection.BaseCollection[1].tf)
            {
                base.SecondaryComboParameter.NumericValue = Math.Round(this.connection.BaseCollection[0].tf, RbcsCommon.UniPrec);
            }
            else
            {
                base.SecondaryComboParameter.NumericValue = Math.Round(this.connection.BaseCollection[1].tf, RbcsCommon.UniPrec);
            }
            base.EnumChoiceParameter.NumericValue = 0.0;
            base.AlternatePlateParameter.NumericValue = this.connection.BaseCollection[1].bf;
            base.AlternatePlateParameter.MinValue = 0.0;
            base.AlternatePlateParameter.MinEqual = true;
            base.AlternatePlateParameter.MinEnable = true;
            // Rib width is (bf - tw)/2 of the second member. For example, bf 200 and tw 8 give 96.
            base.LengthParameter.NumericValue = Math.Round(((this.connection.BaseCollection[1].bf - this.connection.BaseCollection[1].tw) / 2.0), RbcsCommon.UniPrec);
            base.LengthParameter.MinValue = 0.0;
            base.LengthParameter.MinEqual = true;
            base.LengthParameter.MinEnable = true;
            // SizeComboParameter, the rib thickness, starts at the first member's tf. GetRibOffset
            // reads it further down, so it must be set before that call.
            base.SizeComboParameter.NumericValue = Math.Round(this.connection.BaseCollection[0].tf, RbcsCommon.UniPrec);
            // When RbcsUnits is 0 the 50 goes through ConvertToInch; other settings use 50 as it
            // stands.
            if (RbcsCommon.RbcsUnits == 0)
            {
                base.HalfHeightOffsetParameter.NumericValue = RbcsCommon.ConvertToInch(50.0, true);
            }
            else
            {
                base.HalfHeightOffsetParameter.NumericValue = 50.0;
            }
            base.HalfHeightOffsetParameter.MinValue = 0.0;
            base.HalfHeightOffsetParameter.MinEqual = true;
            base.HalfHeightOffsetParameter.MinEnable = true;
            // faceDistance is the distance between the points where planes[2] and planes[1] each
            // meet planes[0] and planes[6]. The plate height adds HalfHeightOffset on both sides.
            // Example: faces 300 apart with 50 give 400.
            double faceDistance = this.IntersectOffsetPlanes(this.planes[2], this.planes[0], this.planes[6], 0.0).DistTo(this.IntersectOffsetPlanes(this.planes[1], this.planes[0], this.planes[6], 0.0));
            this.HeightParameter.NumericValue = Math.Round(((2.0 * base.HalfHeightOffsetParameter.NumericValue) + faceDistance), RbcsCommon.UniPrec);
            this.HeightParameter.MinValue = 0.0;
            this.HeightParameter.MinEqual = true;
            this.HeightParameter.MinEnable = true;
            if (RbcsCommon.RbcsUnits == 0)
            {
                this.TopPlateParameter.NumericValue = RbcsCommon.ConvertToInch(100.0, true);
            }
            else
            {
                this.TopPlateParameter.NumericValue = 120.0;
            }
            this.TopPlateParameter.MinValue = 0.0;
            this.TopPlateParameter.MinEqual = true;
            this.TopPlateParameter.MinEnable = true;
            // The bottom plate width copies the top plate width, and the bottom plate thickness
            // copies the top one of 2 tf.
            this.SecondaryPlateParameter.NumericValue = this.TopPlateParameter.NumericValue;
            this.SecondaryPlateParameter.MinValue = 0.0;
            this.SecondaryPlateParameter.MinEqual = true;
            this.SecondaryPlateParameter.MinEnable = true;
            this.TopPlateWidthParameter.NumericValue = Math.Round((2.0 * this.connection.BaseCollection[0].tf), RbcsCommon.UniPrec);
            this.TopPlateWidthParameter.MinEnable = false;
            this.BottomPlateParameter.NumericValue = this.TopPlateWidthParameter.NumericValue;
            this.StiffenerParameter.NumericValue = Math.Round(this.connection.BaseCollection[0].bf, RbcsCommon.UniPrec);
            this.StiffenerParameter.MinValue = 0.0;
            this.StiffenerParameter.MinEqual = true;
            this.StiffenerParameter.MinEnable = true;
            this.BottomStiffenerParameter.NumericValue = Math.Round(this.StiffenerParameter.NumericValue, RbcsCommon.UniPrec);
            this.BottomStiffenerParameter.MinValue = 0.0;
            this.BottomStiffenerParameter.MinEqual = true;
            this.BottomStiffenerParameter.MinEnable = true;
            // Both haunch plate flags start off, so their size parameters start disabled.
            this.HasTopPlateFlag.NumericValue = 0.0;
            if (this.HasTopPlateFlag.NumericValue != 0.0)
            {
                this.TopPlateParameter.Enabled = true;
                this.TopPlateWidthParameter.Enabled = true;
                this.StiffenerParameter.Enabled = true;
                base.SecondaryComboParameter.NumericValue = Math.Round(this.TopPlateWidthParameter.NumericValue, RbcsCommon.UniPrec);
            }
            else
            {
                this.TopPlateParameter.Enabled = false;
                this.TopPlateWidthParameter.Enabled = false;
                this.StiffenerParameter.Enabled = false;
            }
            this.HasBottomPlateFlag.NumericValue = 0.0;
            if (this.HasBottomPlateFlag.NumericValue != 0.0)
            {
                this.SecondaryPlateParameter.Enabled = true;
                this.BottomPlateParameter.Enabled = true;
                this.BottomStiffenerParameter.Enabled = true;
                base.SizeComboParameter.NumericValue = Math.Round(this.BottomPlateParameter.NumericValue, RbcsCommon.UniPrec);
            }
            else
            {
                this.SecondaryPlateParameter.Enabled = false;
                this.BottomPlateParameter.Enabled = false;
                this.BottomStiffenerParameter.Enabled = false;
            }
            base.StandardPlateParameter.MinValue = 0.0;
            base.StandardPlateParameter.MinEqual = true;
            base.StandardPlateParameter.MinEnable = true;
            base.StandardPlateParameter.NumericValue = Math.Round(this.connection.BaseCollection[0].tf, RbcsCommon.UniPrec);
            base.SecondaryComboParameter.MinValue = 0.0;
            base.SecondaryComboParameter.MinEqual = true;
            base.SecondaryComboParameter.MinEnable = true;
            base.SizeComboParameter.MinValue = 0.0;
            base.SizeComboParameter.MinEqual = true;
            base.SizeComboParameter.MinEnable = true;
            this.TopPlateWidthParameter.MinValue = 0.0;
            this.TopPlateWidthParameter.MinEqual = true;
            this.TopPlateWidthParameter.MinEnable = true;
            this.BottomPlateParameter.MinValue = 0.0;
            this.BottomPlateParameter.MinEqual = true;
            this.BottomPlateParameter.MinEnable = true;
            this.connection.BaseCollection[1].GetDimensionByPoint(this.connection.BaseCollection[1].SPoint, this.connectionMatrix.XVector);
            this.PlateDistanceParameter.NumericValue = this.connection.BaseCollection[1].tf;
            this.PlateDistanceParameter.MinValue = 0.0;
            this.PlateDistanceParameter.MinEqual = true;
            this.PlateDistanceParameter.MinEnable = true;
            // PlateOffsetParameter is the distance from the planes[1]/planes[4] meeting point to
            // the planes[1]/planes[0] one, both on planes[6], less PlateDistanceParameter. Height
            // is raised to at least that offset, and the offset becomes its minimum. Example:
            // distance 180 and tf 12 give 168.
            faceDistance = this.IntersectOffsetPlanes(this.planes[1], this.planes[4], this.planes[6], 0.0).DistTo(this.IntersectOffsetPlanes(this.planes[1], this.planes[0], this.planes[6], 0.0));
            this.PlateOffsetParameter.NumericValue = Math.Round((faceDistance - this.PlateDistanceParameter.NumericValue), RbcsCommon.UniPrec);
            if (this.HeightParameter.NumericValue < this.PlateOffsetParameter.NumericValue)
            {
                this.HeightParameter.NumericValue = this.PlateOffsetParameter.NumericValue;
            }
            this.PlateOffsetParameter.MinValue = 0.0;
            this.PlateOffsetParameter.MinEqual = true;
            this.PlateOffsetParameter.MinEnable = true;
            this.HeightParameter.MinValue = this.PlateOffsetParameter.NumericValue;
            this.HeightParameter.MinEqual = true;
            this.HeightParameter.MinEnable = true;
            this.connection.BaseCollection[1].GetDimensionByPoint(this.connection.BaseCollection[1].SPoint, this.connection.BaseCollection[1].Matrix.XVector);
            this.HasBoltFlag.NumericValue = 0.0;
            if (this.HasBoltFlag.NumericValue != 0.0)
            {
                this.BoltCountParameter.Enabled = true;
                base.StandardPlateParameter.Enabled = false;
                base.AlternatePlateParameter.Enabled = false;
            }
            else
            {
                this.BoltCountParameter.Enabled = false;
                base.StandardPlateParameter.Enabled = true;
                base.AlternatePlateParameter.Enabled = true;
            }
            this.BoltCountParameter.NumericValue = 0.0;
            this.HasExtraFlag.NumericValue = 0.0;
            this.ExtraParameter.NumericValue = 0.0;
            this.ExtraParameter.MinValue = 0.0;
            this.ExtraParameter.MinEqual = false;
            this.ExtraParameter.MinEnable = true;
            this.HasSideFlag.NumericValue = 1.0;
            this.HasCapFlag.NumericValue = 0.0;
            // For PartType below 3 the minimum gap is the root radius ra plus GetRibOffset; other
            // types start at 0. GapParameter starts at that minimum and, with MinEqual false, may
            // not equal it.
            if (this.connection.BaseCollection[1].PartType < 3L)
            {
                this.MinimumGapParameter.NumericValue = this.connection.BaseCollection[1].ra + this.GetRibOffset();
            }
            else
            {
                this.MinimumGapParameter.NumericValue = 0.0;
            }
            this.GapParameter.NumericValue = this.MinimumGapParameter.NumericValue;
            this.GapParameter.MinValue = this.MinimumGapParameter.NumericValue;
            this.GapParameter.MinEqual = false;
            this.GapParameter.MinEnable = true;
            this.HasWeldFlag.NumericValue = 0.0;
            this.WeldSizeParameter.NumericValue = 0.0;
            this.WeldSizeParameter.Enabled = false;
            // RootGapParameter and ThroatParameter become the bolt column and row counts in
            // CreateBolts. Both default to 2 and must exceed 1.
            this.RootGapParameter.NumericValue = 2.0;
            this.RootGapParameter.MinValue = 1.0;
            this.RootGapParameter.MinEqual = false;
            this.RootGapParameter.MinEnable = true;
            this.ThroatParameter.NumericValue = 2.0;
            this.ThroatParameter.MinValue = 1.0;
            this.ThroatParameter.MinEqual = false;
            this.ThroatParameter.MinEnable = true;
            // Bolt defaults follow the unit mode: diameter 0.5 and MinimumDepthParameter 0.5625
            // when imperial, 16 and 18 otherwise. CreateBolts uses the second value as DrillDiam.
            IRbctDotUnitUtil util = RbcsCommon.Galrivo.GetUnitUtil(eRBCT_APPLICATION.eRBCT_APPLICATION_REVIT_ADSK);
            if (util.IsImperialUnitModeOn())
            {
                this.BoltDiameterParameter.NumericValue = 0.5;
                this.MinimumDepthParameter.NumericValue = 0.5625;
            }
            else
            {
                this.BoltDiameterParameter.NumericValue = 16.0;
                this.MinimumDepthParameter.NumericValue = 18.0;
            }
            this.MinimumDepthParameter.MinValue = 0.0;
            this.MinimumDepthParameter.MinEqual = true;
            this.MinimumDepthParameter.MinEnable = true;
            // The bolt layout scales with the plate: 0.25, 0.5 and 0.25 of WidthParameter across
            // the width, and the same fractions of HeightParameter along the height. Example:
            // width 200 gives 50, 100 and 50.
            this.BoltSpacingParameter.NumericValue = 0.25 * base.WidthParameter.NumericValue;
            this.BoltLevelParameter.NumericValue = 0.5 * base.WidthParameter.NumericValue;
            this.BoltEdgeParameter.NumericValue = 0.25 * base.WidthParameter.NumericValue;
            this.BoltGageParameter.NumericValue = 0.25 * this.HeightParameter.NumericValue;
            this.BoltPitchParameter.NumericValue = 0.5 * this.HeightParameter.NumericValue;
            this.BoltEndParameter.NumericValue = 0.25 * this.HeightParameter.NumericValue;
            this.AnchorSpacingParameter.NumericValue = 0.0;
            // Weld defaults: AnchorEdge is half the second member's tw, and AnchorDiameter is half
            // StandardPlateParameter, which must be set above first.
            this.AnchorEdgeParameter.NumericValue = Math.Round((0.5 * this.connection.BaseCollection[1].tw), RbcsCommon.UniPrec);
            this.AnchorEdgeParameter.MinValue = 0.0;
            this.AnchorEdgeParameter.MinEqual = true;
            this.AnchorEdgeParameter.MinEnable = true;
            this.AnchorGageParameter.NumericValue = 0.0;
            this.AnchorDiameterParameter.NumericValue = Math.Round((0.5 * base.StandardPlateParameter.NumericValue), RbcsCommon.UniPrec);
            this.AnchorDiameterParameter.MinValue = 0.0;
            this.AnchorDiameterParameter.MinEqual = true;
            this.AnchorDiameterParameter.MinEnable = true;
            this.AnchorLengthParameter.NumericValue = 0.0;
            if (RbcsCommon.RbcsUnits == 0)
            {
                this.AnchorCountParameter.NumericValue = RbcsCommon.ConvertToInch(3.0, true);
            }
            else
            {
                this.AnchorCountParameter.NumericValue = 3.0;
            }
            this.AnchorCountParameter.MinValue = 0.0;
            this.AnchorCountParameter.MinEqual = true;
            this.AnchorCountParameter.MinEnable = true;
            this.HasStiffenerFlag.NumericValue = 0.0;
            if (this.HasStiffenerFlag.NumericValue != 0.0)
            {
                this.StiffenerWidthParameter.Enabled = true;
                this.StiffenerHeightParameter.Enabled = true;
            }
            else
            {
                this.StiffenerWidthParameter.Enabled = false;
                this.StiffenerHeightParameter.Enabled = false;
            }
            this.UpdateStiffenerEnabled();
            this.StiffenerWidthParameter.NumericValue = 0.0;
            // StiffenerHeightParameter is half of SizeComboParameter, for example 6 for 12.
            this.StiffenerHeightParameter.NumericValue = Math.Round((0.5 * base.SizeComboParameter.NumericValue), RbcsCommon.UniPrec);
            this.StiffenerHeightParameter.MinValue = 0.0;
            this.StiffenerHeightParameter.MinEqual = true;
            this.StiffenerHeightParameter.MinEnable = true;
            this.StiffenerThicknessParameter.NumericValue = 6.0;
            this.StiffenerLengthParameter.NumericValue = 6.0;
        }

        /// <summary>
        /// Returns the rib shortening used for the default gap. It follows the same side test as
        /// Generate but uses the angle to the connection X, not to sectionPlane, so it can differ
        /// from ribShortening.
        /// </summary>
        private double GetRibOffset()
        {
            int continuationSide = 0;
            if (this.connectionMatrix.ZVector.AngleBy(this.connection.BaseCollection[1].Matrix.XVector) != 1.5707963267948966)
            {
                Point3d point;
                if (this.endSides[1] == "S")
                {
                    point = new Point3d();
                    point = this.connection.BaseCollection[1].EPathPoint;
                }
                else
                {
                    point = new Point3d();
                    point = this.connection.BaseCollection[1].SPathPoint;
                }
                point.TransformBy(this.connectionMatrix.Transpose());
                if (point.z > 0.0)
                {
                    continuationSide = 1;
                }
                else
                {
                    continuationSide = 2;
                }
            }
            // Example: rib thickness 12 and 20 degrees between the member's X and connection X
            // give about 4.37. Sides 2 and 0 return 0.
            double angle = this.connection.BaseCollection[1].Matrix.XVector.AngleBy(this.connectionMatrix.ZVector);
            if (continuationSide == 1)
            {
                angle = this.connection.BaseCollection[1].Matrix.XVector.AngleBy(this.connectionMatrix.XVector);
            }
            else
            {
                angle = 0.0;
            }
            return (this.SizeComboParameter.NumericValue * Math.Tan(angle));
        }

        /// <summary>
        /// Rewrites the geometry-derived sizes with the same formulas as SetDefaultParameters. This
        /// overwrites any user edits to the width, end plate thickness, rib thickness, height, the
        /// two haunch plate thicknesses and StandardPlateParameter.
        /// </summary>
        private void RecalculateDimensions()
        {
            if (this.connection.BaseCollection[0].bf >= this.connection.BaseCollection[1].bf)
            {
                base.WidthParameter.NumericValue = Math.Round(this.connection.BaseCollection[0].bf, RbcsCommon.UniPrec);
            }
            else
            {
                base.WidthParameter.NumericValue = Math.Round(this.connection.BaseCollection[1].bf, RbcsCommon.UniPrec);
            }
            if (this.connection.BaseCollection[0].tf >= this.connection.BaseCollection[1].tf)
            {
                base.SecondaryComboParameter.NumericValue = Math.Round(this.connection.BaseCollection[0].tf, RbcsCommon.UniPrec);
            }
            else
            {
                base.SecondaryComboParameter.NumericValue = Math.Round(this.connection.BaseCollection[1].tf, RbcsCommon.UniPrec);
            }
            base.SizeComboParameter.NumericValue = Math.Round(this.connection.BaseCollection[0].tf, RbcsCommon.UniPrec);
            double faceDistance = this.IntersectOffsetPlanes(this.planes[2], this.planes[0], this.planes[6], 0.0).DistTo(this.IntersectOffsetPlanes(this.planes[1], this.planes[0], this.planes[6], 0.0));
            this.HeightParameter.NumericValue = Math.Round(((2.0 * base.HalfHeightOffsetParameter.NumericValue) + faceDistance), RbcsCommon.UniPrec);
            this.TopPlateWidthParameter.NumericValue = Math.Round((2.0 * this.connection.BaseCollection[0].tf), RbcsCommon.UniPrec);
            this.BottomPlateParameter.NumericValue = this.TopPlateWidthParameter.NumericValue;
            base.StandardPlateParameter.NumericValue = Math.Round(this.connection.BaseCollection[0].tf, RbcsCommon.UniPrec);
        }

        /// <summary>
        /// Runs the limits first, then the bolt hole minimum, then BoltMap, then
        /// RecalculateDimensions. BoltMap therefore gets the width and height from before they are
        /// rewritten.
        /// </summary>
        public override void ReCalcParameters()
        {
            this.UpdateParameterLimits();
            // The bolt diameter's minimum is the default hole diameter for the current bolt
            // diameter.
            this.BoltDiameterParameter.MinValue = this.BoltMap.GetDefaultHoleDiam(this.BoltDiameterParameter.NumericValue);
            this.BoltMap.WidthPlate = base.WidthParameter.NumericValue;
            this.BoltMap.HeightPlate = this.HeightParameter.NumericValue;
            this.RecalculateDimensions();
        }

        /// <summary>
        /// Same as ReCalcParameters without the bolt minimum or the size recalculation, so
        /// user-entered sizes are kept.
        /// </summary>
        public override void SetExtraControls()
        {
            this.UpdateParameterLimits();
            this.BoltMap.WidthPlate = base.WidthParameter.NumericValue;
            this.BoltMap.HeightPlate = this.HeightParameter.NumericValue;
        }

        /// <summary>
        /// Reapplies the lower limits and the enabled state of the dependent parameters from the
        /// current flags. Most minimums are 0 inclusive, while RootGap and Throat must exceed 1.
        /// </summary>
        private void UpdateParameterLimits()
        {
            base.WidthParameter.MinValue = 0.0;
            base.WidthParameter.MinEqual = true;
            base.WidthParameter.MinEnable = true;
            base.AlternatePlateParameter.MinValue = 0.0;
            base.AlternatePlateParameter.MinEqual = true;
            base.AlternatePlateParameter.MinEnable = true;
            base.LengthParameter.MinValue = 0.0;
            base.LengthParameter.MinEqual = true;
            base.LengthParameter.MinEnable = true;
            base.HalfHeightOffsetParameter.MinValue = 0.0;
            base.HalfHeightOffsetParameter.MinEqual = true;
            base.HalfHeightOffsetParameter.MinEnable = true;
            this.HeightParameter.MinValue = 0.0;
            this.HeightParameter.MinEqual = true;
            this.HeightParameter.MinEnable = true;
            this.TopPlateParameter.MinValue = 0.0;
            this.TopPlateParameter.MinEqual = true;
            this.TopPlateParameter.MinEnable = true;
            this.SecondaryPlateParameter.MinValue = 0.0;
            this.SecondaryPlateParameter.MinEqual = true;
            this.SecondaryPlateParameter.MinEnable = true;
            // TopPlateWidthParameter.MinEnable is turned off here and on again further down, so it
            // ends enabled.
            this.TopPlateWidthParameter.MinEnable = false;
            this.StiffenerParameter.MinValue = 0.0;
            this.StiffenerParameter.MinEqual = true;
            this.StiffenerParameter.MinEnable = true;
            this.BottomStiffenerParameter.MinValue = 0.0;
            this.BottomStiffenerParameter.MinEqual = true;
            this.BottomStiffenerParameter.MinEnable = true;
            base.StandardPlateParameter.MinValue = 0.0;
            base.StandardPlateParameter.MinEqual = true;
            base.StandardPlateParameter.MinEnable = true;
            base.SecondaryComboParameter.MinValue = 0.0;
            base.SecondaryComboParameter.MinEqual = true;
            base.SecondaryComboParameter.MinEnable = true;
            base.SizeComboParameter.MinValue = 0.0;
            base.SizeComboParameter.MinEqual = true;
            base.SizeComboParameter.MinEnable = true;
            this.TopPlateWidthParameter.MinValue = 0.0;
            this.TopPlateWidthParameter.MinEqual = true;
            this.TopPlateWidthParameter.MinEnable = true;
            this.BottomPlateParameter.MinValue = 0.0;
            this.BottomPlateParameter.MinEqual = true;
            this.BottomPlateParameter.MinEnable = true;
            if (this.HasTopPlateFlag.NumericValue != 0.0)
            {
                this.TopPlateParameter.Enabled = true;
                this.TopPlateWidthParameter.Enabled = true;
                this.StiffenerParameter.Enabled = true;
            }
            else
            {
                this.TopPlateParameter.Enabled = false;
                this.TopPlateWidthParameter.Enabled = false;
                this.StiffenerParameter.Enabled = false;
            }
            if (this.HasBottomPlateFlag.NumericValue != 0.0)
            {
                this.SecondaryPlateParameter.Enabled = true;
                this.BottomPlateParameter.Enabled = true;
                this.BottomStiffenerParameter.Enabled = true;
            }
            else
            {
                this.SecondaryPlateParameter.Enabled = false;
                this.BottomPlateParameter.Enabled = false;
                this.BottomStiffenerParameter.Enabled = false;
            }
            this.UpdateStiffenerEnabled();
            // Without the extra option, the bolt and weld choices follow their flags. With it, the
            // extra, side, cap, gap and weld controls are disabled, and the limits in the first
            // branch are not reapplied.
            if (this.HasExtraFlag.NumericValue == 0.0)
            {
                if (this.HasBoltFlag.NumericValue != 0.0)
                {
                    this.BoltCountParameter.Enabled = true;
                    base.StandardPlateParameter.Enabled = false;
                    base.AlternatePlateParameter.Enabled = false;
                }
                else
                {
                    this.BoltCountParameter.Enabled = false;
                    base.StandardPlateParameter.Enabled = true;
                    base.AlternatePlateParameter.Enabled = true;
                }
                this.HasWeldFlag.Enabled = true;
                if (this.HasWeldFlag.NumericValue != 0.0)
                {
                    this.WeldSizeParameter.Enabled = true;
                }
                else
                {
                    this.WeldSizeParameter.Enabled = false;
                }
                this.PlateDistanceParameter.MinValue = 0.0;
                this.PlateDistanceParameter.MinEqual = true;
                this.PlateDistanceParameter.MinEnable = true;
                this.PlateOffsetParameter.MinValue = 0.0;
                this.PlateOffsetParameter.MinEqual = true;
                this.PlateOffsetParameter.MinEnable = true;
                this.HeightParameter.MinEqual = true;
                this.HeightParameter.MinEnable = true;
                this.ExtraParameter.MinValue = 0.0;
                this.ExtraParameter.MinEqual = false;
                this.ExtraParameter.MinEnable = true;
            }
            else
            {
                this.ExtraParameter.Enabled = false;
                this.HasSideFlag.Enabled = false;
                this.HasCapFlag.Enabled = false;
                this.MinimumGapParameter.Enabled = false;
                this.GapParameter.Enabled = false;
                this.HasWeldFlag.Enabled = false;
                this.WeldSizeParameter.Enabled = false;
            }
            this.RootGapParameter.MinValue = 1.0;
            this.RootGapParameter.MinEqual = false;
            this.RootGapParameter.MinEnable = true;
            this.ThroatParameter.MinValue = 1.0;
            this.ThroatParameter.MinEqual = false;
            this.ThroatParameter.MinEnable = true;
            this.MinimumDepthParameter.MinValue = 0.0;
            this.MinimumDepthParameter.MinEqual = true;
            this.MinimumDepthParameter.MinEnable = true;
            this.AnchorEdgeParameter.MinValue = 0.0;
            this.AnchorEdgeParameter.MinEqual = true;
            this.AnchorEdgeParameter.MinEnable = true;
            this.AnchorDiameterParameter.MinValue = 0.0;
            this.AnchorDiameterParameter.MinEqual = true;
            this.AnchorDiameterParameter.MinEnable = true;
            this.AnchorCountParameter.MinValue = 0.0;
            this.AnchorCountParameter.MinEqual = true;
            this.AnchorCountParameter.MinEnable = true;
            this.StiffenerHeightParameter.MinValue = 0.0;
            this.StiffenerHeightParameter.MinEqual = true;
            this.StiffenerHeightParameter.MinEnable = true;
            if (this.HasStiffenerFlag.NumericValue != 0.0)
            {
                this.StiffenerWidthParameter.Enabled = true;
                this.StiffenerHeightParameter.Enabled = true;
            }
            else
            {
                this.StiffenerWidthParameter.Enabled = false;
                this.StiffenerHeightParameter.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the plane through p1 that contains the line from p1 to p2 and sectionPlane's
        /// normal, so the plane stands square to sectionPlane. Example: p1 to p2 along Z with
        /// normal X gives normal Z × X = Y.
        /// </summary>
        private Plane GetCutPlane(Point3d p1, Point3d p2)
        {
            Vector3d vector = new Vector3d(p1, p2);
            vector.unitVector();
            Vector3d vector2 = new Vector3d(this.sectionPlane.x, this.sectionPlane.y, this.sectionPlane.z);
            Vector3d vector3 = vector.ProdVector(vector2);
            return new Plane(p1, vector3);
        }

        /// <summary>
        /// Passes a point on pPlano and its normal, together with the profile's IDPart, to the
        /// steel tools fittingAnalyser and returns its int result unchanged.
        /// </summary>
        private int FitProfileToPlane(RbcsProfile pProf, Plane pPlano)
        {
            IRbctDotAcGeService acGeService = RbcsCommon.Galrivo.GetAcGeService();
            IAcGeDotPoint3d pt = acGeService.CreatePoint3d();
            IAcGeDotPoint3d pDir = acGeService.CreatePoint3d();
            ASD.RbcsCommon.RBCSGeometry.Point3d  point3d1 = new ASD.RbcsCommon.RBCSGeometry.Point3d(pPlano.PointOnPlane);
            Vector3d  vector3d = new Vector3d(pPlano.x, pPlano.y, pPlano.z);
            pt.set(point3d1.x, point3d1.y, point3d1.z);
            pDir.set(vector3d.x, vector3d.y, vector3d.z);
            IRbcsDotTools steelTools = RbcsCommon.Galrivo.GetSteelTools();
            return steelTools.fittingAnalyser(pt, pDir, pProf.IDPart, -1);
        }

        /// <summary>
        /// Places a bolt group on oPlateAlma from the plate centre offset by the spacing and gage,
        /// binding both end plates. Column and row distances are negated so the grid runs toward
        /// the plate's negative axes. Any exception is swallowed and reported as false, and
        /// Generate ignores the result.
        /// </summary>
        private bool CreateBolts(RbcsPlate oPlateJunta, RbcsPlate oPlateAlma)
        {
            try
            {
                int length;
                RbcsBolt bolt = this.connection.GetBolt();
                base.BoltParameters[0].SetParametersToBolt(ref bolt);
                Point3d p = new Point3d();
                Vector3d vecsource = new Vector3d(0.0, 1.0, 0.0);
                vecsource.unitVector();
                // Example: plate With 200 and spacing 50 give 50 along Y, and Length 400 with gage
                // 100 gives 100 along X, before the point is taken to world.
                p.Move(vecsource * ((oPlateAlma.With / 2.0) - this.BoltSpacingParameter.NumericValue));
                vecsource = new Vector3d(1.0, 0.0, 0.0);
                vecsource.unitVector();
                p.Move(vecsource * ((oPlateAlma.Length / 2.0) - this.BoltGageParameter.NumericValue));
                p.TransformBy(oPlateAlma.Matrix);
                bolt.Origin = p;
                bolt.Normal = oPlateAlma.Matrix.ZVector;
                bolt.Direction = oPlateAlma.Matrix.YVector;
                length = this.BoltLevelParameter.ListValue.Length;
                bolt.MapIrregDistCol.Clear();
                for (int i = 0; i < length; i++)
                {
                    bolt.MapIrregDistCol.Add(-this.BoltLevelParameter.ListValue[i]);
                }
                length = this.BoltPitchParameter.ListValue.Length;
                bolt.MapIrregDistRow.Clear();
                for (int i = 0; i < length; i++)
                {
                    bolt.MapIrregDistRow.Add(-this.BoltPitchParameter.ListValue[i]);
                }
                // Column and row counts are the RootGap and Throat parameter values truncated to
                // int.
                bolt.MapCols = (int) this.RootGapParameter.NumericValue;
                bolt.MapRows = (int) this.ThroatParameter.NumericValue;
                bolt.MapNum = 0;
                bolt.MapType = 3;
                bolt.IsSlotted = 0;
                bolt.DrillDiam = this.MinimumDepthParameter.NumericValue;
                bolt.Diameter = this.BoltDiameterParameter.NumericValue;
                // Both plates are listed as bolted parts, the first end plate first.
                bolt.BoltedParts.Add(oPlateJunta.IDPart);
                bolt.BoltedParts.Add(oPlateAlma.IDPart);
                bolt.Update(true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads and writes connection.ObjectID. Generate stamps this value on both members.
        /// </summary>
        public override int ObjectID
        {
            get
            {
                return this.connection.ObjectID;
            }
            set
            {
                this.connection.ObjectID = value;
            }
        }

        /// <summary>
        /// Update and the SaveParameters, LoadParameters and SetCloneId methods below all delegate
        /// to connection, passing the base class's mParametersCol where they need it.
        /// </summary>
        public override void Update(bool isNew)
        {
            this.connection.Update(isNew);
        }

        public override void SaveParameters()
        {
            this.connection.SaveParameters(mParametersCol);
        }

        public override void SaveParameters(int id)
        {
            this.connection.SaveParameters(id, mParametersCol);
        }

        public override void LoadParameters()
        {
            this.connection.LoadParameters(ref mParametersCol);
        }

        public override void LoadParameters(int id)
        {
            this.connection.LoadParameters(id, ref mParametersCol);
        }

        public override void SetCloneId(int newid)
        {
            this.connection.SetCloneId(newid);
        }

        /// <summary>
        /// Returns the first member's d.
        /// </summary>
        public override double GetColumnD()
        {
            return this.connection.BaseCollection[0].d;
        }

        /// <summary>
        /// Returns the planes field itself, so callers see later changes that PreGenerate makes to
        /// it.
        /// </summary>
        public override RbcsCollection<Plane> GetExtPlanes()
        {
            return this.planes;
        }

        /// <summary>
        /// Returns a new instance whose private fields start fresh; nothing of this instance's
        /// connection or planes is carried over.
        /// </summary>
        public override object Clone()
        {
            return new RotatedEndPlateConnection();
        }

        /// <summary>
        /// For PartType 4 members, the sub parts with indices 0 and 1 are assigned by their Z angle
        /// to the connection X (alongConnectionX) or Z, and index 2 gives iPartID1. Any other part returns
        /// its own ID for all three.
        /// </summary>
        public void GetWeldPartIds(RbcsPart pPart, out int iPartID, out int iPartID1, out int iPartID2, bool alongConnectionX)
        {
            // The cast needs an RbcsProfile. Example: with alongConnectionX true and the part's Z
            // at 30 degrees to connection X, Get(1) gives iPartID and Get(0) gives iPartID2; at
            // 150 degrees they swap.
            if (((RbcsProfile) pPart).PartType == 4L)
            {
                double angle;
                if (alongConnectionX)
                {
                    angle = this.connectionMatrix.XVector.AngleBy(pPart.Matrix.ZVector);
                }
                else
                {
                    angle = this.connectionMatrix.ZVector.AngleBy(pPart.Matrix.ZVector);
                }
                if (angle < 1.5707963267948966)
                {
                    iPartID = ((RbcsProfile) pPart).Get(1).IDPart;
                    iPartID2 = ((RbcsProfile) pPart).Get(0).IDPart;
                }
                else
                {
                    iPartID = ((RbcsProfile) pPart).Get(0).IDPart;
                    iPartID2 = ((RbcsProfile) pPart).Get(1).IDPart;
                }
                iPartID1 = ((RbcsProfile) pPart).Get(2).IDPart;
            }
            else
            {
                iPartID = pPart.IDPart;
                iPartID1 = pPart.IDPart;
                iPartID2 = pPart.IDPart;
            }
        }
    }
}
