// Stand-in for the analysis host's COM object model (type library RobotOM): the RC design views of a reinforcement
// (IRConcrReinforcement), its bars and one bar. The RC design libraries' reinforcement objects (butl) are the same
// objects seen through these interfaces, as the host's COM objects are.
using System.Collections;

namespace RobotOM
{
    public interface IRConcrReinforcingBar
    {
        /// <summary>True for a bar the host lays out from parameters, false for an arbitrary (drawn) bar.</summary>
        bool IsParametric { get; set; }

        /// <summary>The bar's id in the host's bar shape editor.</summary>
        int ROBarEditorId { get; }

        /// <summary>Appends count copies of the bar to its reinforcement, each moved by (dx, dy, dz) from the last.</summary>
        void CreateCopy(double dx, double dy, double dz, int count);
    }

    /// <summary>The bars of a reinforcement, numbered from 1.</summary>
    public interface IRConcrReinforcingBars : IEnumerable
    {
        int Count { get; }

        IRConcrReinforcingBar this[int index] { get; }
    }

    public partial interface IRConcrReinforcement
    {
        IRConcrReinforcingBars Bars { get; }
    }
}

namespace RobotOM
{
    /// <summary>The components of the host's RC design projects (one RC beam, column or spread footing each).</summary>
    public enum RobotProjectComponentType
    {
        I_PCT_RCBEAM = 101,
        I_PCT_RCCOLUMN = 102,
        I_PCT_RCFOOT = 103,
    }

    /// <summary>The named text variables of the printed pages' setup (kept with the project's print engine).</summary>
    public class RobotVariableMngr
    {
        private readonly System.Collections.Generic.Dictionary<string, string> m_Values = new System.Collections.Generic.Dictionary<string, string>();

        internal RobotVariableMngr()
        {
        }

        public void SetValue(string name, string value)
        {
            m_Values[name] = value;
        }

        /// <summary>The value of the variable; empty when it was never set.</summary>
        public string GetValue(string name)
        {
            string value;
            return m_Values.TryGetValue(name, out value) ? value : "";
        }
    }

    public partial class RobotPageSetup
    {
        private RobotVariableMngr m_Variables;

        public RobotVariableMngr Variables
        {
            get { return m_Variables ?? (m_Variables = new RobotVariableMngr()); }
        }
    }

    public partial class RobotProjectComponentMngr
    {
        /// <summary>The RC design components by level (their data are the RC design libraries' objects).</summary>
        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RobotProjectComponent>> m_DesignComponents =
            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RobotProjectComponent>>();

        /// <summary>
        /// A new RC design component of the type on the level (the level is added when missing). Its data is the RC
        /// design library's element (bbm.RCBeam, bcl.RCColumn, bsf.RCFoot), created by name as the host's COM server
        /// creates it.
        /// </summary>
        public RobotProjectComponent Create(RobotProjectComponentType type, string name, string levelName)
        {
            levelName = string.IsNullOrEmpty(levelName) ? StdLevelName : levelName;
            if (m_Levels.FindIndex(l => l.Key == levelName) < 0)
            {
                m_Levels.Add(new System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<RobotProjectComponent>>(levelName, new System.Collections.Generic.List<RobotProjectComponent>()));
            }
            string dataType = type == RobotProjectComponentType.I_PCT_RCBEAM ? "bbm.RCBeam, bbm"
                : type == RobotProjectComponentType.I_PCT_RCCOLUMN ? "bcl.RCColumn, bcl" : "bsf.RCFoot, bsf";
            RobotProjectComponent component = new RobotProjectComponent((IRobotProjectComponentType)(int)type, name ?? "", null);
            component.Data = System.Activator.CreateInstance(System.Type.GetType(dataType, true));
            (component.Data as IRConcrDesignElement)?.SetComponent(component.Name, NextUniqueId());
            System.Collections.Generic.List<RobotProjectComponent> list;
            if (!m_DesignComponents.TryGetValue(levelName, out list))
            {
                m_DesignComponents[levelName] = list = new System.Collections.Generic.List<RobotProjectComponent>();
            }
            list.Add(component);
            return component;
        }

        /// <summary>The RC design components of the type on the level.</summary>
        public IRobotCollection Get(RobotProjectComponentType type, string levelName)
        {
            System.Collections.Generic.List<RobotProjectComponent> list;
            return new RobotCollection(m_DesignComponents.TryGetValue(levelName, out list)
                ? System.Linq.Enumerable.Cast<object>(list.FindAll(c => (int)c.Type == (int)type)) : new object[0]);
        }
    }
}
