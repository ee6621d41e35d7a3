// Stand-in for the analysis host's RC design utility COM library butl: what the RC column module (026) calls on an RC
// element's steel and reinforcement: the reinforcement frozen (the host's design leaves its bars as they are), its
// parametric bars removed, and the steel seen as the object model's RC steel (RobotOM.IRConcrSteel: the chosen names
// and the bar database file), as the host's COM objects are one object.
using System.Collections;
using System.Collections.Generic;

namespace butl
{
    public partial interface IRCReinforcement
    {
        /// <summary>Freezes (or unfreezes) the bars; gives the frozen state before.</summary>
        bool Freeze(bool frozen);

        /// <summary>Removes every bar.</summary>
        void RemoveAll();
    }

    public partial class RCReinforcement
    {
        private bool m_Frozen;

        public bool IsFrozen
        {
            get { return m_Frozen; }
        }

        /// <summary>Removes the bars laid out from parameters; the arbitrary (drawn) ones stay.</summary>
        public void RemoveParametric()
        {
            for (int i = Bars.Count; i >= 1; i--)
            {
                if (Bars.Get(i).IsParametric)
                    Bars.Delete(i);
            }
        }
    }

    public partial class RCSteel : RobotOM.IRConcrSteel
    {
        /// <summary>The file of the bar database the steels come from.</summary>
        public string BarsDatabasePath { get; set; } = "";

        private static IRCSteelType Kind(RobotOM.IRConcrSteelType type)
        {
            return type == RobotOM.IRConcrSteelType.I_RCST_TRANSVERSE ? IRCSteelType.TransversalReinforcingSteel : IRCSteelType.LongitudinalReinforcingSteel;
        }

        public string get_SelectedName(RobotOM.IRConcrSteelType type)
        {
            return get_SelectedName(Kind(type));
        }

        public void set_SelectedName(RobotOM.IRConcrSteelType type, string name)
        {
            set_SelectedName(Kind(type), name);
        }

        /// <summary>The steel names chosen for the element.</summary>
        public RobotOM.IRConcrSteelNames get_AvailableNames(RobotOM.IRConcrSteelSurfaceType type)
        {
            return new RCSteelNames(new List<string>(m_Names.Values));
        }

        private class RCSteelNames : RobotOM.IRConcrSteelNames
        {
            private readonly List<string> m_List;

            internal RCSteelNames(List<string> names)
            {
                m_List = names;
            }

            public int Count
            {
                get { return m_List.Count; }
            }

            public IEnumerator GetEnumerator()
            {
                return m_List.GetEnumerator();
            }
        }
    }
}
