// Stand-in for the analysis host's COM object model (type library RobotOM): the RC design side of a project, as the
// RC design transfer of the BIM host uses it: the active RC code and reinforcement bar database of the project, the RC
// components (beams, columns, spread footings) with their data (unique id, name, selection, concrete, steel names,
// reinforcement bars), created by ComponentMngr.Create or read from the model file, and the project saved to it (SaveAs).
// It designs nothing. In the model file (see RobotModelLoader):
//   <concrete code="EN 1992-1-1:2004 AC:2008" codeNumber="1010" database="EURO" />   the active RC code and bar database
//   <components> <level name="Level 1">
//     <component type="I_PCT_BEAM" name="B1" uniqueId="5" [selected="true"]>
//       <rc concrete="30" longitudinal="B500B" transverse="B500B" [type="I_RCFT_SPREAD"]>   concrete strength (MPa), steels
//         <bar diameter="0.016" shape="00" steel="longitudinal|transverse" x=".." y=".." z=".." [parametric="true"] />
//       </rc>
//     </component>
//   </level> </components>
// RC components without an <rc> child keep the plain component data. A beam's or column's data is the RC design
// library's element (bbm.RCBeam, bcl.RCColumn), written as the component's child in its own format (the rcBeams and
// rcColumns nodes': stubs/RobotOM/RobotConcreteBeam.cs, RobotConcreteColumn.cs):
//     <component type="I_PCT_COLUMN" name="C1" uniqueId="6"> <column uniqueId="6" .. /> </component>
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RobotOM
{
    public enum IRobotDatabaseType
    {
        I_DBT_SECTIONS = 1,
        I_DBT_MATERIALS = 2,
        I_DBT_WORKING_MATERIALS = 3,
        I_DTT_BARSBarLibName7 = 4,
    }

    public enum IRConcrSteelSurfaceType
    {
        I_RCSST_LONGITUDAL = 1,
        I_RCSST_STIRRUPS = 2,
    }

    public enum IRConcrSteelType
    {
        I_RCST_LONGITUDAL = 1,
        I_RCST_TRANSVERSE = 2,
        I_RCST_TOP = 3,
        I_RCST_BOTTOM = 4,
        rcstLongitudinal = I_RCST_LONGITUDAL,
        I_icstRebarSteel = I_RCST_LONGITUDAL,
        rcstTransverse = I_RCST_TRANSVERSE,
        I_icstClipSteel = I_RCST_TRANSVERSE,
    }

    public enum IRConcrFootingType
    {
        I_RCFT_SPREAD = 1,
        I_RCFT_CONTINUOUS = 2,
    }

    /// <summary>The steel names of a kind the bar database offers.</summary>
    public interface IRConcrSteelNames : IEnumerable
    {
        int Count { get; }
    }

    public partial interface IRConcrSteel
    {
        IRConcrSteelNames get_AvailableNames(IRConcrSteelSurfaceType type);
        string get_SelectedName(IRConcrSteelType type);
        void set_SelectedName(IRConcrSteelType type, string name);
    }

    public interface IRConcrConcrete
    {
        /// <summary>The concrete's characteristic strength (MPa).</summary>
        double CharacteristicStrength { get; }
    }

    public interface IRConcrFootingGeometry
    {
        IRConcrFootingType Type { get; }
    }

    public interface IRConcrElement
    {
        int UniqueId { get; }
        string Name { get; }
        bool IsSelected { get; }
        IRConcrReinforcement Reinforcement { get; }
        IRConcrSteel Steel { get; }
        IRConcrConcrete Concrete { get; }
    }

    public interface IRConcrBeam : IRConcrElement
    {
    }

    public partial interface IRConcrColumn : IRConcrElement
    {
    }

    public interface IRConcrFooting : IRConcrElement
    {
        IRConcrFootingGeometry Geometry { get; }
    }

    public class RConcrSteelNames : IRConcrSteelNames
    {
        private readonly List<string> m_Names;

        internal RConcrSteelNames(IEnumerable<string> names)
        {
            m_Names = names.ToList();
        }

        public int Count
        {
            get { return m_Names.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Names.GetEnumerator();
        }
    }

    /// <summary>The element's steels: the names of the project's bar database and the one chosen per kind.</summary>
    public partial class RConcrSteel : IRConcrSteel
    {
        private readonly RobotProject m_Project;
        private readonly Dictionary<IRConcrSteelType, string> m_Selected = new Dictionary<IRConcrSteelType, string>();

        internal RConcrSteel(RobotProject project)
        {
            m_Project = project;
        }

        public IRConcrSteelNames get_AvailableNames(IRConcrSteelSurfaceType type)
        {
            return new RConcrSteelNames(m_Project == null ? new List<string>() : m_Project.RcSteels);
        }

        public string get_SelectedName(IRConcrSteelType type)
        {
            string name;
            return m_Selected.TryGetValue(type, out name) ? name : "";
        }

        public void set_SelectedName(IRConcrSteelType type, string name)
        {
            m_Selected[type] = name;
        }
    }

    public class RConcrConcrete : IRConcrConcrete
    {
        public double CharacteristicStrength { get; internal set; }
    }

    public class RConcrFootingGeometry : IRConcrFootingGeometry
    {
        public IRConcrFootingType Type { get; internal set; } = IRConcrFootingType.I_RCFT_SPREAD;
    }

    /// <summary>One bar of an RC element's reinforcement.</summary>
    public class RConcrReinforcingBar : IRConcrReinforcingBar
    {
        private static int s_LastEditorId;
        private readonly RConcrReinforcingBars m_Owner;

        internal RConcrReinforcingBar(RConcrReinforcingBars owner)
        {
            m_Owner = owner;
            ROBarEditorId = ++s_LastEditorId;
            Shape = "";
        }

        public bool IsParametric { get; set; }
        public int ROBarEditorId { get; }
        public double Diameter { get; set; }
        public string Shape { get; set; }
        /// <summary>"longitudinal" or "transverse".</summary>
        public string Steel { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public void CreateCopy(double dx, double dy, double dz, int count)
        {
            RConcrReinforcingBar last = this;
            for (int i = 0; i < count; i++)
            {
                RConcrReinforcingBar copy = m_Owner.Add();
                copy.IsParametric = IsParametric;
                copy.Diameter = Diameter;
                copy.Shape = Shape;
                copy.Steel = Steel;
                copy.X = last.X + dx;
                copy.Y = last.Y + dy;
                copy.Z = last.Z + dz;
                last = copy;
            }
        }
    }

    public partial class RConcrReinforcingBars : IRConcrReinforcingBars
    {
        private readonly List<RConcrReinforcingBar> m_Bars = new List<RConcrReinforcingBar>();

        public int Count
        {
            get { return m_Bars.Count; }
        }

        /// <summary>The bar of the 1-based index.</summary>
        public IRConcrReinforcingBar this[int index]
        {
            get { return m_Bars[index - 1]; }
        }

        public RConcrReinforcingBar Add()
        {
            RConcrReinforcingBar bar = new RConcrReinforcingBar(this);
            m_Bars.Add(bar);
            return bar;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Bars.GetEnumerator();
        }
    }

    public partial class RConcrReinforcement : IRConcrReinforcement
    {
        private readonly RConcrReinforcingBars m_Bars = new RConcrReinforcingBars();

        public IRConcrReinforcingBars Bars
        {
            get { return m_Bars; }
        }
    }

    /// <summary>The data of an RC component (beam, column or spread footing) of the project.</summary>
    public partial class RConcrElement : IRConcrBeam, IRConcrColumn, IRConcrFooting
    {
        private readonly RobotProjectComponent m_Component;
        private readonly RConcrReinforcement m_Reinforcement = new RConcrReinforcement();
        private readonly RConcrConcrete m_Concrete = new RConcrConcrete();
        private readonly RConcrFootingGeometry m_Geometry = new RConcrFootingGeometry();

        internal RConcrElement(RobotProject project, RobotProjectComponent component, int uniqueId, bool isSelected)
        {
            m_Component = component;
            UniqueId = uniqueId;
            IsSelected = isSelected;
            Steel = new RConcrSteel(project);
        }

        public int UniqueId { get; }
        public bool IsSelected { get; }
        /// <summary>Read by name, as for the other components.</summary>
        public int NumberOfElements { get; set; } = 1;

        public string Name
        {
            get { return m_Component.Name; }
        }

        public IRConcrReinforcement Reinforcement
        {
            get { return m_Reinforcement; }
        }

        public IRConcrSteel Steel { get; }

        public IRConcrConcrete Concrete
        {
            get { return m_Concrete; }
        }

        public IRConcrFootingGeometry Geometry
        {
            get { return m_Geometry; }
        }

        private static string Text(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static double Number(XElement node, string name, double empty)
        {
            XAttribute attribute = node.Attribute(name);
            return attribute == null ? empty : double.Parse((string)attribute, CultureInfo.InvariantCulture);
        }

        /// <summary>Fills the data from the component's rc node of the model file.</summary>
        internal void Read(XElement rc)
        {
            m_Concrete.CharacteristicStrength = Number(rc, "concrete", 0.0);
            Steel.set_SelectedName(IRConcrSteelType.I_RCST_LONGITUDAL, (string)rc.Attribute("longitudinal") ?? "");
            Steel.set_SelectedName(IRConcrSteelType.I_RCST_TRANSVERSE, (string)rc.Attribute("transverse") ?? "");
            if (rc.Attribute("type") != null)
            {
                m_Geometry.Type = (IRConcrFootingType)Enum.Parse(typeof(IRConcrFootingType), (string)rc.Attribute("type"));
            }
            ReadFooting(rc);
            foreach (XElement node in rc.Elements("bar"))
            {
                RConcrReinforcingBar bar = ((RConcrReinforcingBars)m_Reinforcement.Bars).Add();
                bar.Diameter = Number(node, "diameter", 0.0);
                bar.Shape = (string)node.Attribute("shape") ?? "";
                bar.Steel = (string)node.Attribute("steel") ?? "longitudinal";
                bar.X = Number(node, "x", 0.0);
                bar.Y = Number(node, "y", 0.0);
                bar.Z = Number(node, "z", 0.0);
                bar.IsParametric = (string)node.Attribute("parametric") == "true";
            }
        }

        internal XElement Write()
        {
            XElement rc = new XElement("rc",
                new XAttribute("concrete", Text(m_Concrete.CharacteristicStrength)),
                new XAttribute("longitudinal", Steel.get_SelectedName(IRConcrSteelType.I_RCST_LONGITUDAL)),
                new XAttribute("transverse", Steel.get_SelectedName(IRConcrSteelType.I_RCST_TRANSVERSE)));
            if (m_Component.Type == IRobotProjectComponentType.I_PCT_SPREAD_FOOTING)
            {
                rc.Add(new XAttribute("type", m_Geometry.Type));
                WriteFooting(rc);
            }
            foreach (RConcrReinforcingBar bar in m_Reinforcement.Bars)
            {
                rc.Add(new XElement("bar", new XAttribute("diameter", Text(bar.Diameter)), new XAttribute("shape", bar.Shape),
                    new XAttribute("steel", bar.Steel ?? "longitudinal"), new XAttribute("x", Text(bar.X)), new XAttribute("y", Text(bar.Y)),
                    new XAttribute("z", Text(bar.Z)), new XAttribute("parametric", bar.IsParametric ? "true" : "false")));
            }
            return rc;
        }
    }

    public partial class RobotProjectComponentMngr
    {
        private RobotProject m_Project;
        private int m_LastUniqueId;

        /// <summary>The level new components go to when no other is given.</summary>
        public string StdLevelName
        {
            get { return "Level 1"; }
        }

        /// <summary>
        /// A new component of the type on the level (created when missing); beams, columns and spread footings
        /// get RC data with a new unique id.
        /// </summary>
        public RobotProjectComponent Create(IRobotProjectComponentType type, string name, string levelName)
        {
            levelName = string.IsNullOrEmpty(levelName) ? StdLevelName : levelName;
            int index = m_Levels.FindIndex(l => l.Key == levelName);
            if (index < 0)
            {
                m_Levels.Add(new KeyValuePair<string, List<RobotProjectComponent>>(levelName, new List<RobotProjectComponent>()));
                index = m_Levels.Count - 1;
            }
            int uniqueId = NextUniqueId();
            RobotProjectComponent component = new RobotProjectComponent(type, name ?? "", new RobotProjectComponentData(uniqueId, false, 1));
            if (IsConcrete(type))
            {
                component.Data = DesignElement(type) ?? new RConcrElement(m_Project, component, uniqueId, false);
                (component.Data as IRConcrDesignElement)?.SetComponent(component.Name, uniqueId);
            }
            m_Levels[index].Value.Add(component);
            return component;
        }

        private int NextUniqueId()
        {
            int last = m_LastUniqueId;
            foreach (RobotProjectComponent component in m_Levels.SelectMany(l => l.Value))
            {
                last = Math.Max(last, Convert.ToInt32(component.Data.GetType().GetProperty("UniqueId").GetValue(component.Data, null)));
            }
            m_LastUniqueId = last + 1;
            return m_LastUniqueId;
        }

        /// <summary>
        /// The RC design library's element of a beam (bbm.RCBeam) or column (bcl.RCColumn), created by name as the host's
        /// COM server creates it; null for a footing, whose data is the object model's own.
        /// </summary>
        private static object DesignElement(IRobotProjectComponentType type)
        {
            string dataType = type == IRobotProjectComponentType.I_PCT_BEAM ? "bbm.RCBeam, bbm"
                : type == IRobotProjectComponentType.I_PCT_COLUMN ? "bcl.RCColumn, bcl" : null;
            return dataType == null ? null : Activator.CreateInstance(Type.GetType(dataType, true));
        }

        private static bool IsConcrete(IRobotProjectComponentType type)
        {
            return type == IRobotProjectComponentType.I_PCT_BEAM || type == IRobotProjectComponentType.I_PCT_COLUMN || type == IRobotProjectComponentType.I_PCT_SPREAD_FOOTING;
        }

        /// <summary>Gives the RC components of the model file (those with an rc node) their RC data; the components
        /// were read in the file's order (Load).</summary>
        internal void ReadConcrete(RobotProject project, XElement components)
        {
            m_Project = project;
            if (components == null)
            {
                return;
            }
            int levelIndex = 0;
            foreach (XElement level in components.Elements("level"))
            {
                int index = 0;
                foreach (XElement node in level.Elements("component"))
                {
                    RobotProjectComponent component = m_Levels[levelIndex].Value[index++];
                    XElement rc = node.Element("rc");
                    XElement design = node.Element("column") ?? node.Element("beam");
                    if (design != null && IsConcrete(component.Type))
                    {
                        object element = DesignElement(component.Type);
                        (element as IRConcrModelFileElement)?.Read(design, project);
                        ((IRConcrDesignElement)element).SetComponent(component.Name, (int)((RobotProjectComponentData)component.Data).UniqueId);
                        component.Data = element;
                    }
                    else if (rc != null && IsConcrete(component.Type))
                    {
                        RobotProjectComponentData data = (RobotProjectComponentData)component.Data;
                        RConcrElement element = new RConcrElement(project, component, (int)data.UniqueId, data.IsSelected);
                        element.Read(rc);
                        component.Data = element;
                    }
                }
                levelIndex++;
            }
        }

        /// <summary>The components node of the model file.</summary>
        internal XElement Write()
        {
            XElement components = new XElement("components");
            foreach (KeyValuePair<string, List<RobotProjectComponent>> level in m_Levels)
            {
                XElement levelNode = new XElement("level", new XAttribute("name", level.Key));
                foreach (RobotProjectComponent component in level.Value)
                {
                    object data = component.Data;
                    XElement node = new XElement("component", new XAttribute("type", component.Type), new XAttribute("name", component.Name),
                        new XAttribute("uniqueId", Convert.ToString(data.GetType().GetProperty("UniqueId").GetValue(data, null), CultureInfo.InvariantCulture)));
                    if ((bool)data.GetType().GetProperty("IsSelected").GetValue(data, null))
                    {
                        node.Add(new XAttribute("selected", "true"));
                    }
                    RConcrElement element = data as RConcrElement;
                    if (element != null)
                    {
                        node.Add(element.Write());
                    }
                    else if (data is IRConcrDesignElement)
                    {
                        node.Add(((IRConcrDesignElement)data).Write());
                    }
                    levelNode.Add(node);
                }
                components.Add(levelNode);
            }
            return components;
        }
    }

    public partial class RobotProject
    {
        /// <summary>The active RC code (name and number) and reinforcement bar database of the project.</summary>
        internal string RcCode = "";
        internal int RcCodeNumber;
        internal string RcDatabase = "";
        /// <summary>The steel names of the bar database (the model file's concrete node, steels="A B").</summary>
        internal List<string> RcSteels = new List<string>();

        internal void ReadConcrete(XElement model)
        {
            XElement concrete = model.Element("concrete");
            RcCode = concrete == null ? "" : (string)concrete.Attribute("code") ?? "";
            RcCodeNumber = concrete == null || concrete.Attribute("codeNumber") == null ? 0 : int.Parse((string)concrete.Attribute("codeNumber"), CultureInfo.InvariantCulture);
            RcDatabase = concrete == null ? "" : (string)concrete.Attribute("database") ?? "";
            RcSteels = concrete == null || concrete.Attribute("steels") == null ? new List<string>()
                : ((string)concrete.Attribute("steels")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            ComponentMngr.ReadConcrete(this, model.Element("components"));
            ComponentMngr.ReadDesignColumns(this, model.Element("rcColumns"));
        }

        /// <summary>Closes the project: an empty project of its type stays.</summary>
        public void Close()
        {
            New(Type);
        }

        /// <summary>
        /// Writes the project's RC design (active code, bar database, components with their RC data) into the model
        /// file, in place of the file's own (a new file holds the project type and these only); the rest of an existing
        /// file stays as it was.
        /// </summary>
        public void SaveAs(string fileName)
        {
            XDocument document = System.IO.File.Exists(fileName) ? XDocument.Load(fileName) : new XDocument(new XElement("model"));
            XElement model = document.Root;
            model.SetAttributeValue("type", Type);
            model.Elements("concrete").Remove();
            model.Elements("components").Remove();
            model.Add(new XElement("concrete", new XAttribute("code", RcCode), new XAttribute("codeNumber", RcCodeNumber.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("database", RcDatabase), new XAttribute("steels", string.Join(" ", RcSteels))));
            model.Add(ComponentMngr.Write());
            model.Elements("rcColumns").Remove();
            model.Add(ComponentMngr.WriteDesignColumns());
            model.Elements("rcBeams").Remove();
            model.Add(ComponentMngr.WriteDesignBeams());
            document.Save(fileName);
        }
    }

    public partial class RobotProjectPreferences
    {
        public string GetCurrentDatabase(IRobotDatabaseType type)
        {
            return m_Project.RcDatabase;
        }

        public void SetCurrentDatabase(IRobotDatabaseType type, string name)
        {
            m_Project.RcDatabase = name;
        }

        /// <summary>Sets the active code of a kind by its number; true when the project took it.</summary>
        public bool SetActiveCodeNumber(IRobotCodeType type, int number)
        {
            // The stand-in knows no code names by number: the name is cleared.
            m_Project.RcCodeNumber = number;
            m_Project.RcCode = "";
            return true;
        }
    }
}
