// Stand-in for the analysis host's COM object model (type library RobotOM): the RC design beams of the project (the RC
// beam design library's bbm.RCBeam, seen as IRConcrBeam), given their component's name and unique id when the component
// manager creates them, and written by SaveAs into the model file:
//   <rcBeams> <level name="Level 1">
//     <beam name="B1" uniqueId="7" elements="1" longitudinal="B500B" transverse="B500B" leftCantilever="false" rightCantilever="false">
//       <span length="4.6" leftSupport="0.4" rightSupport="0.4" h="0.5" bw="0.3" hw="0.5" />   the spans: clear length, supports' widths, section (m)
//       <bar shape="00" type=".." subType=".." steel=".." diameter="0.016" span="1" x=".." y=".." z=".." parametric="true" />
//     </beam>
//   </level> </rcBeams>
using System.Collections.Generic;
using System.Xml.Linq;

namespace RobotOM
{
    /// <summary>An RC design element the component manager creates: told its component, written by SaveAs.</summary>
    public interface IRConcrDesignElement
    {
        void SetComponent(string name, int uniqueId);
        XElement Write();
    }

    public partial class RobotProjectComponentMngr
    {
        /// <summary>The rcBeams node of the model file: the RC design beams by level.</summary>
        internal XElement WriteDesignBeams()
        {
            XElement beams = new XElement("rcBeams");
            foreach (KeyValuePair<string, List<RobotProjectComponent>> level in m_DesignComponents)
            {
                List<RobotProjectComponent> found = level.Value.FindAll(c => (int)c.Type == (int)RobotProjectComponentType.I_PCT_RCBEAM && c.Data is IRConcrDesignElement);
                if (found.Count == 0)
                    continue;
                XElement levelNode = new XElement("level", new XAttribute("name", level.Key));
                foreach (RobotProjectComponent component in found)
                {
                    levelNode.Add(((IRConcrDesignElement)component.Data).Write());
                }
                beams.Add(levelNode);
            }
            return beams;
        }
    }
}
