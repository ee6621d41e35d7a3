/*
 * Wraps a Robot load case's number and name, read once at construction, with a Selected flag that
 * starts false and decides whether CheckAllSecondaryElements verifies the case.
 */
using RobotOM;

namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
    class SeismicLoadCase
    {
        private int caseId;
        private string name;
        private bool selected;

        public int CaseId
        {
            get
            {
                return caseId;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public bool Selected
        {
            get
            {
                return selected;
            }

            set
            {
                selected = value;
            }
        }

        public SeismicLoadCase(IRobotCase seismicCase)
        {
            caseId = seismicCase.Number;
            name = seismicCase.Name;
        }
    }
}
