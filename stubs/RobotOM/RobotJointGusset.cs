// Stand-in for the analysis host's COM object model (type library RobotOM): the gusset-plate cross bracing joint
// (RJointGussetCross), a joint of Project.Connections: four diagonals (profile, place, bolts, welds), how each is
// fixed, which pair runs through the plate, and the gusset plate. Its parts read and write the joint's stored
// parameters (see RobotJoints.cs); lengths are in metres, flags are 1 or 0, angles of the profiles in degrees.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RobotOM
{
    public enum IRJointGussetFixType
    {
        I_GFT_PLATE_CAPACITY = 0,
        I_GFT_GUSSET_CAPACITY = 1,
    }

    public enum IRJointGussetCrossProfileCutting
    {
        I_CPC_CUTTED_UPPER_LEFT_LOWER_RIGHT = 0,
        I_CPC_CUTTED_LOWER_LEFT_UPPER_RIGHT = 1,
        I_CPC_ALL_CUTTED = 2,
    }

    public enum IRJointGussetDiagonalePositionType
    {
        I_GDPT_LEFT_UP_RIGHT_DOWN = 0,
        I_GDPT_LEFT_UP_RIGHT_DOWN_ROTATE = 1,
        I_GDPT_LEFT_DOWN_RIGHT_UP = 2,
        I_GDPT_LEFT_DOWN_RIGHT_UP_ROTATE = 3,
    }

    /// <summary>The rotation of a joint profile in a unit of choice (the profile keeps it in degrees).</summary>
    public class RJointAngleExt
    {
        private readonly RJointProfile m_Profile;

        internal RJointAngleExt(RJointProfile profile)
        {
            m_Profile = profile;
        }

        public double this[IRJointAngleUnit unit]
        {
            get { return unit == IRJointAngleUnit.I_AUNIT_RADIANS ? m_Profile.Angle * Math.PI / 180.0 : m_Profile.Angle; }
            set { m_Profile.Angle = unit == IRJointAngleUnit.I_AUNIT_RADIANS ? value * 180.0 / Math.PI : value; }
        }
    }

    public partial class RJointProfile
    {
        public RJointAngleExt AngleExt => new RJointAngleExt(this);
    }

    public partial class RobotDoubleArray
    {
        /// <summary>Called with the values after each change, where the list stands for stored parameters.</summary>
        internal Action<List<double>> Changed;

        public void SetSize(int count)
        {
            while (m_Values.Count > count)
            {
                m_Values.RemoveAt(m_Values.Count - 1);
            }
            while (m_Values.Count < count)
            {
                m_Values.Add(0.0);
            }
            Changed?.Invoke(m_Values);
        }

        public void Set(int idx, double value)
        {
            m_Values[idx - 1] = value;
            Changed?.Invoke(m_Values);
        }
    }

    /// <summary>The bolts of a diagonal: rows along the bar, their spacings, distances, bolt size, class and shear plane.</summary>
    public class RJointGussetBolts : RJointPart
    {
        internal RJointGussetBolts(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int Rows { get => GetInt("Rows"); set => SetInt("Rows", value); }
        public double DistanceH1 { get => GetDouble("DistanceH1"); set => SetDouble("DistanceH1", value); }
        public double BoltAxisShift { get => GetDouble("BoltAxisShift"); set => SetDouble("BoltAxisShift", value); }
        public double Diameter { get => GetDouble("Diameter"); set => SetDouble("Diameter", value); }
        public string ClassName { get => GetText("ClassName"); set => SetText("ClassName", value); }
        public IRJointBoltShearPortion ShearPortion { get => GetEnum<IRJointBoltShearPortion>("ShearPortion"); set => SetEnum("ShearPortion", value); }

        /// <summary>The spacings between the rows, stored as one parameter, its entries separated by ";".</summary>
        public RobotDoubleArray Spacing
        {
            get
            {
                string text = GetText("Spacing");
                RobotDoubleArray spacing = new RobotDoubleArray(text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(v => double.Parse(v, NumberStyles.Float, CultureInfo.InvariantCulture)));
                spacing.Changed = list => SetText("Spacing", string.Join(";", list.Select(v => v.ToString("R", CultureInfo.InvariantCulture))));
                return spacing;
            }
        }
    }

    /// <summary>The welds of a diagonal: the flange and corner throats (corner -1: none) and the two weld lengths.</summary>
    public class RJointGussetWelds : RJointPart
    {
        internal RJointGussetWelds(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double ThickFlange { get => GetDouble("ThickFlange"); set => SetDouble("ThickFlange", value); }
        public double ThickCorner { get => GetDouble("ThickCorner"); set => SetDouble("ThickCorner", value); }
        public double Length1 { get => GetDouble("Length1"); set => SetDouble("Length1", value); }
        public double Length2 { get => GetDouble("Length2"); set => SetDouble("Length2", value); }
    }

    /// <summary>A diagonal of the cross: whether it is there, its profile and place, its distance to the plate's centre, bolts and welds.</summary>
    public class RJointGussetDiagonale : RJointPart
    {
        internal RJointGussetDiagonale(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public bool Exist { get => GetInt("Exist") != 0; set => SetInt("Exist", value ? 1 : 0); }
        public double DistanceEC { get => GetDouble("DistanceEC"); set => SetDouble("DistanceEC", value); }
        public IRJointGussetDiagonalePositionType Position { get => GetEnum<IRJointGussetDiagonalePositionType>("Position"); set => SetEnum("Position", value); }
        public RJointProfile Profile => Part("Profile", (v, p) => new RJointProfile(v, p));
        public RJointGussetBolts BoltsDiag => Part("Bolts", (v, p) => new RJointGussetBolts(v, p));
        public RJointGussetWelds WeldsDiag => Part("Welds", (v, p) => new RJointGussetWelds(v, p));
    }

    /// <summary>The gusset plate: material, size, the corner cuts (horizontal and vertical) and its offsets.</summary>
    public class RJointGussetCrossPlate : RJointPart
    {
        internal RJointGussetCrossPlate(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public string Material { get => GetText("Material"); set => SetText("Material", value); }
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Height { get => GetDouble("Height"); set => SetDouble("Height", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
        public double CutH1 { get => GetDouble("CutH1"); set => SetDouble("CutH1", value); }
        public double CutH2 { get => GetDouble("CutH2"); set => SetDouble("CutH2", value); }
        public double CutH3 { get => GetDouble("CutH3"); set => SetDouble("CutH3", value); }
        public double CutH4 { get => GetDouble("CutH4"); set => SetDouble("CutH4", value); }
        public double CutV1 { get => GetDouble("CutV1"); set => SetDouble("CutV1", value); }
        public double CutV2 { get => GetDouble("CutV2"); set => SetDouble("CutV2", value); }
        public double CutV3 { get => GetDouble("CutV3"); set => SetDouble("CutV3", value); }
        public double CutV4 { get => GetDouble("CutV4"); set => SetDouble("CutV4", value); }
        public double VOffset { get => GetDouble("VOffset"); set => SetDouble("VOffset", value); }
        public double HOffset { get => GetDouble("HOffset"); set => SetDouble("HOffset", value); }
    }

    /// <summary>A gusset-plate cross bracing joint: its four diagonals, their fixing, the cut pair, the plate and the bolt catalogue.</summary>
    public class RJointGussetCross : RJointConnection
    {
        internal RJointGussetCross(RJointConnectionServer server, Dictionary<string, string> values)
            : base(server, IRJointConnectionType.JCT_GUSSET_CROSS, values)
        {
        }

        public RJointGussetDiagonale DiagLeftUpper => Part("DiagLeftUpper", (v, p) => new RJointGussetDiagonale(v, p));
        public RJointGussetDiagonale DiagLeftLower => Part("DiagLeftLower", (v, p) => new RJointGussetDiagonale(v, p));
        public RJointGussetDiagonale DiagRightUpper => Part("DiagRightUpper", (v, p) => new RJointGussetDiagonale(v, p));
        public RJointGussetDiagonale DiagRightLower => Part("DiagRightLower", (v, p) => new RJointGussetDiagonale(v, p));
        public RJointGussetCrossPlate GussetPlate => Part("GussetPlate", (v, p) => new RJointGussetCrossPlate(v, p));

        public IRJointGussetFixType FixType_LeftUpper { get => GetEnum<IRJointGussetFixType>("FixType_LeftUpper"); set => SetEnum("FixType_LeftUpper", value); }
        public IRJointGussetFixType FixType_LeftLower { get => GetEnum<IRJointGussetFixType>("FixType_LeftLower"); set => SetEnum("FixType_LeftLower", value); }
        public IRJointGussetFixType FixType_RightUpper { get => GetEnum<IRJointGussetFixType>("FixType_RightUpper"); set => SetEnum("FixType_RightUpper", value); }
        public IRJointGussetFixType FixType_RightLower { get => GetEnum<IRJointGussetFixType>("FixType_RightLower"); set => SetEnum("FixType_RightLower", value); }
        public IRJointGussetCrossProfileCutting ProfileCutting { get => GetEnum<IRJointGussetCrossProfileCutting>("ProfileCutting"); set => SetEnum("ProfileCutting", value); }
        public bool IsShearPortionAllBolts { get => GetInt("IsShearPortionAllBolts") != 0; set => SetInt("IsShearPortionAllBolts", value ? 1 : 0); }
        public IRJointBoltShearPortion ShearPortionAllBolts { get => GetEnum<IRJointBoltShearPortion>("ShearPortionAllBolts"); set => SetEnum("ShearPortionAllBolts", value); }

        /// <summary>The bolt database's classes, diameter names and diameters (m) the host offers, each one parameter of ";"-separated entries.</summary>
        public RobotNamesArray BoltsClassVector => new RobotNamesArray(List("BoltsClasses"));
        public RobotNamesArray BoltsDimensionNamesVector => new RobotNamesArray(List("BoltsDimensionNames"));
        public RobotDoubleArray BoltsDimensionsVector => new RobotDoubleArray(List("BoltsDimensions").Select(v => double.Parse(v, NumberStyles.Float, CultureInfo.InvariantCulture)));

        private string[] List(string name)
        {
            return GetText(name).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
