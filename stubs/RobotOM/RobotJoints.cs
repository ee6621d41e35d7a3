// Stand-in for the analysis host's COM object model (type library RobotOM): the steel joints of the project
// (Project.Connections) that the joint editors open, edit and write back. A joint is a set of stored parameters,
// read from the model file's <joints> element (format: see RobotModelLoader); the editor works on a copy
// (Connections.Get) and SetToRobot stores the copy back. The stand-in designs and checks nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RobotOM
{
    public enum IRJointConnectionType
    {
        I_JCNT_UNKNOWN_JOINT = 0,
        JCT_SPLICE = 2,
        I_JCT_RIBKNEECONN = 3,
        JCT_BEAM_GIRDER = 4,
        JCT_BEAM_COLUMN = 5,
        JCT_COLUMN_BASE = 6,
        JCT_CONCRETE_COLUMN = 7,
        JCT_GUSSET_CROSS = 56,
        JCT_TUBE = 10,
        JCT_FRAME_KNEE = 12,
    }

    public enum IRJointConnectionDefType
    {
        I_JCDT_EXPLICIT = 0,
        I_JCDT_FROM_STRUCTURE = 1,
        I_JCDT_ONSUPPORT = 2,
        I_JCDT_PLATE_BASED = 3,
        I_JCD_BY_USER_ANALYSIS = I_JCDT_EXPLICIT,
        // a joint placed by position (its node) or made on a selection of bars
        JCDT_DEF_POSITION = I_JCDT_EXPLICIT,
        JCDT_DEF_SELECTION = I_JCDT_FROM_STRUCTURE,
        // a column base given by its column alone (not taken from the structure's bars)
        I_RJCDT_COLUMN = I_JCDT_EXPLICIT,
        // a joint made on the structure's members (the gusset joint's name)
        I_JDT_MEMBERS = I_JCDT_FROM_STRUCTURE,
        // a joint the user defined by hand (not taken from the structure)
        I_CDT_MANUALLY = I_JCDT_EXPLICIT,
    }

    public enum IRJointComponentType
    {
        I_JCT_COLUMN = 1,
        I_JCT_BEAM = 2,
        I_JCT_LEFT_BEAM = 3,
        I_JCT_RIGHT_BEAM = 4,
        ICT_110_Wedge = 110,
        // Names the beam joint pages use: the beam, the girder (a column-like main member), an angle and the seats.
        I_CT_BEAM = I_JCT_BEAM,
        IRJointComponentType_Column = I_JCT_COLUMN,
        rjcAngle = 6,
        I_JCOT_STIFFENER_BOLTED2L = 7,
        I_JCOT_STIFFENER_BOLTED3 = 8,
        // The tie joint's name of its bars.
        I_RJCT_BEAM = I_JCT_BEAM,
    }

    public enum IRJointExtType
    {
        I_JET_BEAM_TO_COLUMN = 1,
        I_JET_BASEFRAME_COLUMN = 2,
    }

    public enum IRJointBoltShearPortion
    {
        I_BSP_THREADED = 0,
        I_BSP_UNTHREADED = 1,
        BSP_THREADED = I_BSP_THREADED,
        BSP_UNTHREADED = I_BSP_UNTHREADED,
    }

    public enum IRJointColumnBasePlateCalcModel
    {
        I_CM_ELASTIC = 0,
        I_CM_PLASTIC = 1,
    }

    /// <summary>The numbers of a set of objects (1-based).</summary>
    public interface IRobotNumbersArray
    {
        int Count { get; }
        int Get(int idx);
    }

    public class RobotNumbersArray : IRobotNumbersArray
    {
        private readonly List<int> m_Numbers;

        internal RobotNumbersArray(IEnumerable<int> numbers)
        {
            m_Numbers = numbers.ToList();
        }

        public int Count
        {
            get { return m_Numbers.Count; }
        }

        public int Get(int idx)
        {
            return m_Numbers[idx - 1];
        }

        public void Clear()
        {
            m_Numbers.Clear();
        }

        public void AddOne(int number)
        {
            m_Numbers.Add(number);
        }
    }

    /// <summary>
    /// The stored parameters of one joint, by name ("Base.Length", "Column.Section"); numbers in the invariant
    /// culture. A part of the joint (its column profile, its base plate) reads and writes the names under its prefix.
    /// </summary>
    public class RJointPart
    {
        internal readonly Dictionary<string, string> Values;
        private readonly string m_Prefix;

        internal RJointPart(Dictionary<string, string> values, string prefix)
        {
            Values = values;
            m_Prefix = prefix;
        }

        internal T Part<T>(string name, Func<Dictionary<string, string>, string, T> create)
        {
            return create(Values, m_Prefix + name + ".");
        }

        internal string GetText(string name)
        {
            string value;
            return Values.TryGetValue(m_Prefix + name, out value) ? value : "";
        }

        internal void SetText(string name, string value)
        {
            Values[m_Prefix + name] = value ?? "";
        }

        internal double GetDouble(string name)
        {
            string value = GetText(name);
            return value.Length == 0 ? 0.0 : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        internal void SetDouble(string name, double value)
        {
            SetText(name, value.ToString("R", CultureInfo.InvariantCulture));
        }

        internal int GetInt(string name)
        {
            return (int)Math.Round(GetDouble(name));
        }

        internal void SetInt(string name, int value)
        {
            SetText(name, value.ToString(CultureInfo.InvariantCulture));
        }

        internal T GetEnum<T>(string name) where T : struct
        {
            T value;
            return System.Enum.TryParse(GetText(name), out value) ? value : default(T);
        }

        internal void SetEnum<T>(string name, T value) where T : struct
        {
            SetText(name, value.ToString());
        }
    }

    public interface IRJointProfile
    {
        string Material { get; set; }
        string Section { get; set; }
        int BarNumber { get; set; }
        double Angle { get; set; }
    }

    /// <summary>A bar of the joint (column, beam, wedge...): its bar number, section and material.</summary>
    public partial class RJointProfile : RJointPart, IRJointProfile
    {
        internal RJointProfile(Dictionary<string, string> values, string prefix)
            : base(values, prefix)
        {
        }

        public string Material
        {
            get { return GetText("Material"); }
            set { SetText("Material", value); }
        }

        public string Section
        {
            get { return GetText("Section"); }
            set { SetText("Section", value); }
        }

        public int BarNumber
        {
            get { return GetInt("BarNumber"); }
            set { SetInt("BarNumber", value); }
        }

        /// <summary>Rotation of the section, in degrees.</summary>
        public double Angle
        {
            get { return GetDouble("Angle"); }
            set { SetDouble("Angle", value); }
        }

        /// <summary>
        /// The host's section dialog for the component. The stand-in has no dialog on screen: the profile keeps the
        /// section and material it holds.
        /// </summary>
        public void EditComponent(IRJointComponentType type)
        {
        }
    }

    public interface IRJointConnectionInfo
    {
        int Number { get; set; }
        string Name { get; set; }
        IRJointConnectionType Type { get; set; }
        IRJointConnectionDefType DefType { get; set; }
        int Node { get; set; }
    }

    /// <summary>The identity of a joint: number, name, kind, how it is defined, its node and its bars.</summary>
    public class RJointConnectionInfo : IRJointConnectionInfo
    {
        internal RJointConnectionInfo(RobotStructure structure)
        {
            Name = "";
            Elements = new RobotNumbersArray(new int[0]);
        }

        public int Number { get; set; }
        public string Name { get; set; }
        public IRJointConnectionType Type { get; set; }
        public IRJointConnectionDefType DefType { get; set; }
        public int Node { get; set; }

        /// <summary>The bars the joint connects.</summary>
        public RobotNumbersArray Elements { get; internal set; }

        internal RJointConnectionInfo Copy()
        {
            RJointConnectionInfo copy = (RJointConnectionInfo)MemberwiseClone();
            copy.Elements = new RobotNumbersArray(Enumerable.Range(1, Elements.Count).Select(Elements.Get));
            return copy;
        }
    }

    public interface IRJointConnection
    {
        void SetToRobot(RJointConnectionInfo info);
    }

    /// <summary>
    /// A working copy of a joint's parameters. SetToRobot stores it in the project under the info's number (a new
    /// joint when the number is not used yet), with the info's identity.
    /// </summary>
    public class RJointConnection : RJointPart, IRJointConnection
    {
        private readonly RJointConnectionServer m_Server;

        internal RJointConnection(RJointConnectionServer server, IRJointConnectionType type, Dictionary<string, string> values)
            : base(values, "")
        {
            m_Server = server;
            Type = type;
        }

        public IRJointConnectionType Type { get; }

        public void SetToRobot(RJointConnectionInfo info)
        {
            m_Server.Store(info, this);
        }

        internal static RJointConnection Create(RJointConnectionServer server, IRJointConnectionType type, Dictionary<string, string> values)
        {
            switch (type)
            {
                case IRJointConnectionType.JCT_BEAM_GIRDER:
                    return new RJointBeamGirder(server, values);
                case IRJointConnectionType.JCT_COLUMN_BASE:
                    return new RJointColumnBase(server, values);
                case IRJointConnectionType.JCT_CONCRETE_COLUMN:
                    return new RJointConcreteColumn(server, values);
                case IRJointConnectionType.JCT_SPLICE:
                    return new RJointSplice(server, values);
                case IRJointConnectionType.JCT_BEAM_COLUMN:
                    return new RJointBeamColumn(server, values);
                case IRJointConnectionType.JCT_FRAME_KNEE:
                    return new RJointKnee(server, values);
                case IRJointConnectionType.JCT_GUSSET_CROSS:
                    return new RJointGussetCross(server, values);
                case IRJointConnectionType.JCT_TUBE:
                    return new RJointTube(server, values);
                case IRJointConnectionType.I_JCT_RIBKNEECONN:
                    return new RJointTie(server, values);
                default:
                    return new RJointConnection(server, type, values);
            }
        }
    }

    public interface IRJointConnectionServer
    {
        IRobotNumbersArray GetAllNumbers();
        RJointConnectionInfo GetInfo(int number = -1);
        RJointConnection Get(int number = -1);
    }

    /// <summary>
    /// The project's joints. Number -1 means the current joint: the one the host opened the editor on.
    /// </summary>
    public class RJointConnectionServer : IRJointConnectionServer
    {
        private sealed class StoredJoint
        {
            internal RJointConnectionInfo Info;
            internal IRJointConnectionType Type;
            internal Dictionary<string, string> Values;
        }

        private readonly RobotStructure m_Structure;
        private readonly SortedDictionary<int, StoredJoint> m_Joints = new SortedDictionary<int, StoredJoint>();

        internal RJointConnectionServer(RobotStructure structure)
        {
            m_Structure = structure;
            Current = -1;
        }

        /// <summary>Number of the joint the editor works on; -1 when there is none (a new joint is made).</summary>
        public int Current { get; set; }

        /// <summary>The kind of joint the host's next new joint takes.</summary>
        private IRJointExtType m_ExtType;

        public void SetExt(IRJointExtType type)
        {
            m_ExtType = type;
        }

        public IRobotNumbersArray GetAllNumbers()
        {
            return new RobotNumbersArray(m_Joints.Keys);
        }

        /// <summary>A copy of the joint's identity; null when the joint does not exist.</summary>
        public RJointConnectionInfo GetInfo(int number = -1)
        {
            StoredJoint joint;
            return m_Joints.TryGetValue(number == -1 ? Current : number, out joint) ? joint.Info.Copy() : null;
        }

        /// <summary>A working copy of the joint; null when the joint does not exist.</summary>
        public RJointConnection Get(int number = -1)
        {
            StoredJoint joint;
            if (!m_Joints.TryGetValue(number == -1 ? Current : number, out joint))
            {
                return null;
            }

            return RJointConnection.Create(this, joint.Type, new Dictionary<string, string>(joint.Values));
        }

        /// <summary>
        /// A new joint of a kind, not yet stored, made on the bars selected in the host: a joint of two bars (a splice,
        /// a tie) takes their numbers, sections and materials as its primary and secondary profiles, and its plates (a tie's
        /// stiffeners too) the first bar's material, as the host makes them, and the host's defaults for the first bar's
        /// section (RJointSplice.SetDefaults, RJointTie.SetDefaults); nothing else is set.
        /// </summary>
        public RJointConnection Create(IRJointConnectionType type)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            RJointConnection joint = RJointConnection.Create(this, type, values);
            RobotSelection bars = m_Structure.Selections.Get(IRobotObjectType.I_OT_BAR);
            if ((type == IRJointConnectionType.JCT_SPLICE || type == IRJointConnectionType.I_JCT_RIBKNEECONN) && bars.Count == 2)
            {
                string[] profiles = { "PrimaryProfile", "SecondaryProfile" };
                for (int i = 0; i < 2; i++)
                {
                    RobotBar bar = m_Structure.Bars.Get(bars.Get(i + 1));
                    RJointProfile profile = new RJointProfile(values, profiles[i] + ".");
                    profile.BarNumber = bar.Number;
                    profile.Section = bar.SectionName;
                    profile.Material = bar.MaterialName;
                }
                string material = values["PrimaryProfile.Material"];
                IRobotBarSectionData section = (IRobotBarSectionData)m_Structure.Bars.Get(bars.Get(1)).GetLabel(IRobotLabelType.I_LT_BAR_SECTION).DataObject;
                if (joint is RJointSplice splice)
                {
                    foreach (IRJointSplicePlateType plate in Enum.GetValues(typeof(IRJointSplicePlateType)))
                        splice.get_Plate(plate).Material = material;
                    splice.SetDefaults(section);
                }
                else
                {
                    ((RJointTie)joint).Plates.Material = ((RJointTie)joint).Stiffeners.Material = material;
                    ((RJointTie)joint).SetDefaults(section);
                }
            }
            return joint;
        }

        /// <summary>A new identity under the first free number.</summary>
        public RJointConnectionInfo CreateInfo()
        {
            RJointConnectionInfo info = new RJointConnectionInfo(m_Structure);
            info.Number = m_Joints.Count == 0 ? 1 : m_Joints.Keys.Max() + 1;
            return info;
        }

        public void Delete(int number)
        {
            m_Joints.Remove(number);
        }

        internal void Store(RJointConnectionInfo info, RJointConnection joint)
        {
            // A new joint (number 0) takes the first free number, which the caller's info receives.
            bool created = info.Number == 0;
            if (created)
            {
                info.Number = m_Joints.Count == 0 ? 1 : m_Joints.Keys.Max() + 1;
            }

            RJointConnectionInfo stored = info.Copy();
            if (stored.Type == IRJointConnectionType.I_JCNT_UNKNOWN_JOINT)
            {
                stored.Type = joint.Type;
            }

            // A renumbered joint leaves its old number.
            StoredJoint current;
            if (!created && Current != -1 && stored.Number != Current && m_Joints.TryGetValue(Current, out current) && !m_Joints.ContainsKey(stored.Number))
            {
                m_Joints.Remove(Current);
            }

            m_Joints[stored.Number] = new StoredJoint { Info = stored, Type = joint.Type, Values = new Dictionary<string, string>(joint.Values) };
            Current = stored.Number;
        }

        /// <summary>Reads the model file's &lt;joints&gt; element.</summary>
        internal void Load(XElement joints)
        {
            m_Joints.Clear();
            Current = -1;
            if (joints == null)
            {
                return;
            }

            foreach (XElement element in joints.Elements("joint"))
            {
                RJointConnectionInfo info = new RJointConnectionInfo(m_Structure);
                info.Number = (int)element.Attribute("number");
                info.Name = (string)element.Attribute("name") ?? "";
                info.Type = (IRJointConnectionType)System.Enum.Parse(typeof(IRJointConnectionType), (string)element.Attribute("type"));
                info.DefType = element.Attribute("defType") == null ? IRJointConnectionDefType.I_JCDT_FROM_STRUCTURE
                    : (IRJointConnectionDefType)System.Enum.Parse(typeof(IRJointConnectionDefType), (string)element.Attribute("defType"));
                info.Node = (int)element.Attribute("node");
                string bars = (string)element.Attribute("bars") ?? "";
                info.Elements = new RobotNumbersArray(bars.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));

                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (XElement value in element.Elements("value"))
                {
                    values[(string)value.Attribute("name")] = (string)value.Attribute("value");
                }

                m_Joints[info.Number] = new StoredJoint { Info = info, Type = info.Type, Values = values };
            }

            if (joints.Attribute("current") != null)
            {
                Current = (int)joints.Attribute("current");
            }

            Code = (string)joints.Attribute("code") ?? "";
            CodeNumber = joints.Attribute("codeNumber") == null ? 0 : (int)joints.Attribute("codeNumber");
        }

        /// <summary>The steel joints design code of the project (its name and number).</summary>
        internal string Code { get; set; }
        internal int CodeNumber { get; set; }
    }
}

namespace RobotOM
{
    public enum IRobotCodeType
    {
        I_CT_STEEL_JOINTS = 4,
        I_CT_STEEL_JOINT = I_CT_STEEL_JOINTS,
        I_CT_STEEL_CONNECTION = I_CT_STEEL_JOINTS,
        I_CT_STEEL = I_CT_STEEL_JOINTS,
        I_CT_JOINT = I_CT_STEEL_JOINTS,
        I_CT_WORKING_MATERIALS = 7,
        I_CT_RC_DESIGN = I_CT_WORKING_MATERIALS,
        rcctConcrete = I_CT_WORKING_MATERIALS,
    }

    public partial class RobotProjectPreferences
    {
        /// <summary>The name of the project's active design code of a kind (the model file's joints code).</summary>
        public string GetActiveCode(IRobotCodeType type)
        {
            return type == IRobotCodeType.I_CT_WORKING_MATERIALS ? m_Project.RcCode : m_Project.Connections.Code;
        }

        /// <summary>The number of the project's active design code of a kind.</summary>
        public int GetActiveCodeNumber(IRobotCodeType type)
        {
            return type == IRobotCodeType.I_CT_WORKING_MATERIALS ? m_Project.RcCodeNumber : m_Project.Connections.CodeNumber;
        }
    }
}

namespace RobotOM
{
    public interface IRobotUnitData
    {
        string Name { get; }
    }

    /// <summary>A unit made of two (force and length of a moment...).</summary>
    public interface IRobotUnitComplexData : IRobotUnitData
    {
        string Name2 { get; }
    }

    /// <summary>A display unit of the preferences: its kind, the digits shown (3) and no exponent form.</summary>
    public partial class RobotUnitData : IRobotUnitData
    {
        public IRobotUnitType Type { get; internal set; }

        public int Precision
        {
            get { return 3; }
        }

        public bool E
        {
            get { return false; }
        }
    }
}

namespace RobotOM
{
    /// <summary>A list of numbers the host gives (1-based), such as the bolt diameters of a joint's bolt database.</summary>
    public partial class RobotDoubleArray
    {
        private readonly List<double> m_Values;

        internal RobotDoubleArray(IEnumerable<double> values)
        {
            m_Values = values.ToList();
        }

        public int Count
        {
            get { return m_Values.Count; }
        }

        public double Get(int idx)
        {
            return m_Values[idx - 1];
        }
    }
}

namespace RobotOM
{
    public interface IRJointColumnBase
    {
        RJointProfile Column { get; }
    }

    /// <summary>A steel column base joint: its column (and wedge) profile and its stored parameters.</summary>
    public partial class RJointColumnBase : RJointConnection, IRJointColumnBase
    {
        internal RJointColumnBase(RJointConnectionServer server, Dictionary<string, string> values)
            : base(server, IRJointConnectionType.JCT_COLUMN_BASE, values)
        {
        }

        public RJointProfile Column => Part("Column", (v, p) => new RJointProfile(v, p));
        public RJointProfile Wedge => Part("Wedge", (v, p) => new RJointProfile(v, p));
    }
}
