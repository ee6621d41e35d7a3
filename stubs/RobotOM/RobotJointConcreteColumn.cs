// Stand-in for the analysis host's COM object model (type library RobotOM): the steel column set in a concrete
// spread footing (RJointConcreteColumn), a joint of Project.Connections; its parts read and write the joint's
// stored parameters (see RobotJoints.cs). Lengths are in the host's interface units.
using System.Collections.Generic;

namespace RobotOM
{
    public enum IRJointSpreadFootingType
    {
        I_SFT_NORMAL = 0,
        I_SFT_SELECT = 1,
        I_SFT_TAPERED = 2,
    }

    /// <summary>The column's end (base) plate: its size and whether there is one (1) or not (0).</summary>
    public class RJointConcreteColumnBase : RJointPart
    {
        internal RJointConcreteColumnBase(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Width { get => GetDouble("Width"); set => SetDouble("Width", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
        public int Exist { get => GetInt("Exist"); set => SetInt("Exist", value); }
    }

    /// <summary>The footing's dimensions: plan l, b and height h of the footing and of its steps, offsets and a1.</summary>
    public class RJointConcreteColumnFoundation : RJointPart
    {
        internal RJointConcreteColumnFoundation(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double par_l { get => GetDouble("l"); set => SetDouble("l", value); }
        public double par_b { get => GetDouble("b"); set => SetDouble("b", value); }
        public double par_h { get => GetDouble("h"); set => SetDouble("h", value); }
        public double par_l1 { get => GetDouble("l1"); set => SetDouble("l1", value); }
        public double par_b1 { get => GetDouble("b1"); set => SetDouble("b1", value); }
        public double par_h1 { get => GetDouble("h1"); set => SetDouble("h1", value); }
        public double par_l2 { get => GetDouble("l2"); set => SetDouble("l2", value); }
        public double par_b2 { get => GetDouble("b2"); set => SetDouble("b2", value); }
        public double par_h2 { get => GetDouble("h2"); set => SetDouble("h2", value); }
        public double par_o1 { get => GetDouble("o1"); set => SetDouble("o1", value); }
        public double par_o2 { get => GetDouble("o2"); set => SetDouble("o2", value); }
        public double par_a1 { get => GetDouble("a1"); set => SetDouble("a1", value); }
    }

    /// <summary>The footing's concrete: its name, strength (Sigma), cement dosage and steel/concrete coefficient.</summary>
    public class RJointConcreteMaterials : RJointPart
    {
        internal RJointConcreteMaterials(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public string ConcrName { get => GetText("ConcrName"); set => SetText("ConcrName", value); }
        public double Sigma { get => GetDouble("Sigma"); set => SetDouble("Sigma", value); }
        public double Dosage { get => GetDouble("Dosage"); set => SetDouble("Dosage", value); }
        public double CoeffBA { get => GetDouble("CoeffBA"); set => SetDouble("CoeffBA", value); }
    }

    /// <summary>A steel column in a concrete footing: column profile, base plate, depth, footing and concrete.</summary>
    public class RJointConcreteColumn : RJointConnection
    {
        internal RJointConcreteColumn(RJointConnectionServer server, Dictionary<string, string> values)
            : base(server, IRJointConnectionType.JCT_CONCRETE_COLUMN, values)
        {
        }

        public RJointProfile Profile => Part("Profile", (v, p) => new RJointProfile(v, p));
        public RJointConcreteColumnBase Base => Part("Base", (v, p) => new RJointConcreteColumnBase(v, p));
        public RJointConcreteColumnFoundation Foundation => Part("Foundation", (v, p) => new RJointConcreteColumnFoundation(v, p));
        public RJointConcreteMaterials Materials => Part("Materials", (v, p) => new RJointConcreteMaterials(v, p));

        /// <summary>The base plate's steel.</summary>
        public string Material { get => GetText("Material"); set => SetText("Material", value); }

        /// <summary>How deep the column is set in the footing.</summary>
        public double Depth { get => GetDouble("Depth"); set => SetDouble("Depth", value); }

        public IRJointColumnBasePlateCalcModel CalcModel { get => GetEnum<IRJointColumnBasePlateCalcModel>("CalcModel"); set => SetEnum("CalcModel", value); }
        public IRJointSpreadFootingType SpreadFootingType { get => GetEnum<IRJointSpreadFootingType>("SpreadFootingType"); set => SetEnum("SpreadFootingType", value); }
    }
}
