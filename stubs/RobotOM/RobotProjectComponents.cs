// Stand-in for the analysis host's COM object model (type library RobotOM): the project's components (beams,
// columns, ... of a building model) by level, as the model file lists them (see RobotModelLoader).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RobotOM
{
    public enum IRobotProjectComponentType
    {
        I_PCT_BEAM = 1,
        I_PCT_COLUMN = 2,
        I_PCT_SLAB = 3,
        I_PCT_WALL = 4,
        I_PCT_SPREAD_FOOTING = 5,
        I_PCT_FOOTING = I_PCT_SPREAD_FOOTING,
        I_PCT_CONTINUOUS_FOOTING = 6,
    }

    public interface IRobotProjectComponent
    {
        /// <summary>The component's data: UniqueId, IsSelected, NumberOfElements (read by name).</summary>
        object Data { get; }
        string Name { get; }
        IRobotProjectComponentType Type { get; }
    }

    public class RobotProjectComponentData
    {
        internal RobotProjectComponentData(long uniqueId, bool isSelected, int numberOfElements)
        {
            UniqueId = uniqueId;
            IsSelected = isSelected;
            NumberOfElements = numberOfElements;
        }

        public long UniqueId { get; private set; }
        public bool IsSelected { get; private set; }
        public int NumberOfElements { get; private set; }
    }

    public class RobotProjectComponent : IRobotProjectComponent
    {
        internal RobotProjectComponent(IRobotProjectComponentType type, string name, RobotProjectComponentData data)
        {
            Type = type;
            Name = name;
            Data = data;
        }

        public IRobotProjectComponentType Type { get; private set; }
        public string Name { get; private set; }
        public object Data { get; internal set; }
    }

    public partial class RobotProjectComponentMngr
    {
        private readonly List<KeyValuePair<string, List<RobotProjectComponent>>> m_Levels = new List<KeyValuePair<string, List<RobotProjectComponent>>>();

        internal RobotProjectComponentMngr()
        {
        }

        public int LevelCount
        {
            get { return m_Levels.Count; }
        }

        /// <summary>The name of the level at a 1-based index.</summary>
        public string GetLevelName(int idx)
        {
            return m_Levels[idx - 1].Key;
        }

        /// <summary>The components of the type on the level.</summary>
        public IRobotCollection Get(IRobotProjectComponentType type, string levelName)
        {
            return new RobotCollection(m_Levels.Where(l => l.Key == levelName).SelectMany(l => l.Value).Where(c => c.Type == type).Cast<object>());
        }

        internal static RobotProjectComponentMngr Load(XElement model)
        {
            RobotProjectComponentMngr mngr = new RobotProjectComponentMngr();
            XElement components = model.Element("components");
            if (components != null)
            {
                foreach (XElement level in components.Elements("level"))
                {
                    List<RobotProjectComponent> list = new List<RobotProjectComponent>();
                    foreach (XElement component in level.Elements("component"))
                    {
                        list.Add(new RobotProjectComponent(
                            (IRobotProjectComponentType)System.Enum.Parse(typeof(IRobotProjectComponentType), (string)component.Attribute("type")),
                            (string)component.Attribute("name") ?? "",
                            new RobotProjectComponentData(long.Parse((string)component.Attribute("uniqueId"), CultureInfo.InvariantCulture),
                                (string)component.Attribute("selected") == "true",
                                component.Attribute("elements") == null ? 1 : int.Parse((string)component.Attribute("elements"), CultureInfo.InvariantCulture))));
                    }
                    mngr.m_Levels.Add(new KeyValuePair<string, List<RobotProjectComponent>>((string)level.Attribute("name") ?? "", list));
                }
            }
            return mngr;
        }
    }
}
