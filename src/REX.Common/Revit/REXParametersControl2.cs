using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Autodesk.REX.Framework;

namespace REX.Common.Parameters
{
    /// <summary>
    /// Gives the name of the extension whose data a parameters object reads and writes.
    /// </summary>
    public delegate string DelegateGetExtensionName(REX.Common.REXExtensionNameContext NameContext);

    /// <summary>
    /// An extension whose data an element holds.
    /// </summary>
    public class REXExtensionModule
    {
        public REXExtensionModule(string Name)
        {
            this.Name = Name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// The framework's parameters on the elements of a host (the shared parameters REX_&lt;Name&gt;):
    /// the host side (application, element type) finds, selects and reads and writes elements;
    /// this base keeps the two parameter sets (this framework version's and the compatible, older
    /// one's: the same parameters under their own definitions), the element states, the list of
    /// extensions on an element and the extension's data on the project element.
    /// </summary>
    public abstract class REXParametersControl2<TApplication, TElement> where TElement : class
    {
        protected TApplication AppRef;
        protected DelegateGetExtensionName GetExtensionName;

        protected readonly List<REXParameter> ParametersCurrent = NewSet();
        protected readonly List<REXParameter> ParametersCompatible = NewSet();

        /// <summary>
        /// The set in use (ParametersCurrent unless UseParameters chose the compatible one).
        /// </summary>
        protected List<REXParameter> Parameters;

        /// <summary>
        /// Values kept while the parameters are bound again: by element id, by parameter.
        /// </summary>
        protected Dictionary<long, Dictionary<REXParameter.ParameterType, string>> UpdateParametersCache;

        protected REXParametersControl2()
        {
            Parameters = ParametersCurrent;
        }

        static List<REXParameter> NewSet()
        {
            return new List<REXParameter>
            {
                new REXParameter(REXParameter.ParameterType.ID, "Id"),
                new REXParameter(REXParameter.ParameterType.NAME, "Name"),
                new REXParameter(REXParameter.ParameterType.EXTENSION, "Extension"),
                new REXParameter(REXParameter.ParameterType.PARAMETERS_VERSION, "ParametersVersion"),
                new REXParameter(REXParameter.ParameterType.REVERSE, "Reverse"),
                new REXParameter(REXParameter.ParameterType.DATA, "Data"),
            };
        }

        protected void UseParameters(bool Compatible)
        {
            Parameters = Compatible ? ParametersCompatible : ParametersCurrent;
        }

        /// <summary>
        /// The name of the shared parameter of a framework parameter.
        /// </summary>
        protected string GetParameterName(string Name)
        {
            return "REX_" + Name;
        }

        protected Guid ParameterId(REXParameter.ParameterType Type)
        {
            return Parameters.First(p => p.Type == Type).Id;
        }

        public abstract bool Exists(TApplication App);
        public abstract bool Setup(TApplication App, DelegateGetExtensionName GetExtensionName);
        public abstract bool Valid();
        public abstract bool ValidParameter(TElement Element, REXParameter.ParameterType ParameterType);
        public abstract TElement GetProjectElement();
        public abstract TElement GetElement(long Id);
        public abstract long GetElementId(TElement Element);
        public abstract bool Multiselection();
        public abstract bool Multiselection(bool HostsOnly);
        public abstract bool NoSelection();
        public abstract string GetExtensionIdFromSelection();
        public abstract string GetExtensionIdFromSelection(ref TElement HostElementRet);
        public abstract string GetExtensionIdFromElement(TElement Element, ref TElement HostElementRet);
        public abstract string GetExtensionIdFromElement(TElement Element, ref TElement HostElementRet, bool RecognizeHost);
        public abstract string[] GetExtensionsIdFromSelection();
        public abstract List<string> GetExtensionsListIdFromSelection(ref List<TElement> HostElementsRet);
        public abstract List<string> GetExtensionsIdFromElement(TElement Element, ref List<TElement> HostElementsRet);
        public abstract List<string> GetExtensionsIdFromElement(TElement Element, ref List<TElement> HostElementsRet, bool RecognizeHost);
        public abstract bool SetValue(TElement Element, REXParameter.ParameterType Type, ref string Value);
        public abstract string GetValue(TElement Element, REXParameter.ParameterType Type);

        /// <summary>
        /// The ids of the extensions the selected elements hold data of, each once; HostElementRet
        /// gets the first element holding one.
        /// </summary>
        public string[] GetExtensionsIdFromSelection(ref TElement HostElementRet)
        {
            List<TElement> Hosts = new List<TElement>();
            string[] Ids = GetExtensionsListIdFromSelection(ref Hosts).ToArray();
            if (Hosts.Count > 0) HostElementRet = Hosts[0];
            return Ids;
        }

        /// <summary>
        /// NEW without data (the parameters are not bound on the element or its ID is empty);
        /// Own when the data was written for this element; Typical when it came with a copy of
        /// another one. WithId: a data without ID counts as the element's own.
        /// </summary>
        public REXParameter.ParameterState State(TElement Element, bool WithId)
        {
            if (Element == null || !ValidParameter(Element, REXParameter.ParameterType.ID)) return REXParameter.ParameterState.NEW;
            string Id = GetValue(Element, REXParameter.ParameterType.ID);
            if (string.IsNullOrEmpty(Id))
            {
                return !WithId && !string.IsNullOrEmpty(GetValue(Element, REXParameter.ParameterType.NAME))
                    ? REXParameter.ParameterState.Own : REXParameter.ParameterState.NEW;
            }
            return Id == GetElementId(Element).ToString() ? REXParameter.ParameterState.Own : REXParameter.ParameterState.Typical;
        }

        public REXParameter.ParameterState State(TElement Element)
        {
            return State(Element, true);
        }

        /// <summary>
        /// The extensions whose data the element holds (its NAME parameter); null when none.
        /// </summary>
        protected List<REXExtensionModule> GetExtensions(TElement Element)
        {
            if (!ValidParameter(Element, REXParameter.ParameterType.NAME)) return null;
            string Names = GetValue(Element, REXParameter.ParameterType.NAME);
            if (string.IsNullOrEmpty(Names)) return null;
            return Names.Split(';').Where(n => n != "").Select(n => new REXExtensionModule(n)).ToList();
        }

        public bool IsExtensionsData(TElement Element)
        {
            List<TElement> Hosts = new List<TElement>();
            List<string> Ids = GetExtensionsIdFromElement(Element, ref Hosts, false);
            return Ids != null && Ids.Count > 0;
        }

        /// <summary>
        /// The framework version the parameters were bound by differs from this one.
        /// </summary>
        protected bool MustUpdate()
        {
            TElement Project = GetProjectElement();
            return Project != null && GetValue(Project, REXParameter.ParameterType.PARAMETERS_VERSION) != REXConst.ENG_DedicatedVersionName;
        }

        protected void SaveParametersVersion()
        {
            TElement Project = GetProjectElement();
            if (Project == null) return;
            string Version = REXConst.ENG_DedicatedVersionName;
            SetValue(Project, REXParameter.ParameterType.PARAMETERS_VERSION, ref Version);
        }

        string ExtensionName()
        {
            return GetExtensionName != null ? GetExtensionName(REX.Common.REXExtensionNameContext.Name) : "";
        }

        /// <summary>
        /// Writes the extension's data (OnSaveToString) on the project element: the extension's
        /// name in its NAME parameter, the texts in its DATA parameter (by extension).
        /// </summary>
        public bool SaveToProject(REXSystem.DataOperationType OperationType)
        {
            string[] Strings = new string[0];
            TElement Project = GetProjectElement();
            if (Project == null || !OnSaveToString(ref Strings, OperationType, REXExtensionData.DataMode.Automatic)) return false;
            string Name = ExtensionName();
            List<string> Names = (GetValue(Project, REXParameter.ParameterType.NAME) ?? "").Split(';').Where(n => n != "").ToList();
            if (!Names.Contains(Name)) Names.Add(Name);
            string NamesValue = string.Join(";", Names);
            string Data = new XElement("Extensions", Stored(Project).Where(e => (string)e.Attribute("Name") != Name),
                new XElement("Extension", new XAttribute("Name", Name), Strings.Select(s => new XElement("String", s)))).ToString();
            return SetValue(Project, REXParameter.ParameterType.NAME, ref NamesValue) && SetValue(Project, REXParameter.ParameterType.DATA, ref Data);
        }

        /// <summary>
        /// Reads the extension's data from the project element and hands it to OnLoadFromString.
        /// </summary>
        public bool LoadFromProject(REXSystem.DataOperationType OperationType)
        {
            TElement Project = GetProjectElement();
            if (Project == null) return false;
            string Name = ExtensionName();
            XElement Extension = Stored(Project).FirstOrDefault(e => (string)e.Attribute("Name") == Name);
            if (Extension == null) return false;
            string[] Strings = Extension.Elements("String").Select(s => s.Value).ToArray();
            return OnLoadFromString(ref Strings, OperationType, REXExtensionData.DataMode.Automatic);
        }

        IEnumerable<XElement> Stored(TElement Project)
        {
            string Data = GetValue(Project, REXParameter.ParameterType.DATA);
            if (string.IsNullOrEmpty(Data) || !Data.StartsWith("<")) return new XElement[0];
            return XElement.Parse(Data).Elements("Extension").ToList();
        }

        public virtual bool OnLoadFromString(ref string[] Strings, REXSystem.DataOperationType OperationType, REXExtensionData.DataMode DataModeSet)
        {
            return OnLoadFromString(ref Strings, OperationType);
        }

        public virtual bool OnSaveToString(ref string[] Strings, REXSystem.DataOperationType OperationType, REXExtensionData.DataMode DataModeSet)
        {
            return OnSaveToString(ref Strings, OperationType);
        }

        public virtual bool OnLoadFromString(ref string[] Strings, REXSystem.DataOperationType OperationType)
        {
            return false;
        }

        public virtual bool OnSaveToString(ref string[] Strings, REXSystem.DataOperationType OperationType)
        {
            return false;
        }
    }
}
