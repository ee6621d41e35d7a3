/*
 * Holds the in-memory model the extension works on and its saved state. A ProjectSetting owns
 * reinforcement settings and a list of ModuleData, each module owns ElementGroups, and each group
 * holds ElementData values that wrap an IElement with extra links to their module, group and
 * result. StaticData keeps a list of ProjectSetting values shared across the process, found by Id.
 * Data is the REXData subclass that owns an environment and a ProjectSetting, and writes or reads
 * Revit element ids only while RevitIdSerialization is set. ProjectSetting.Dispose calls Finalize
 * on each module, which clears its groups and frees its extension instance.
 */
namespace REX.DReinfDesign;

using System;
using System.IO;
using System.Collections.Generic;
using REX.API;
using REX.Common;
using REX.API.Reinforcement;
using Autodesk.REX.Framework;

internal class ProjectSetting
{
    public string Id;
    public string CultureInfo;
    public ReinforcementSettings RobotReinfSetting = new ReinforcementSettings();
    public List<ModuleData> ModuleList = new List<ModuleData>();

    /// <summary>
    /// Finalizes every module before dropping the list, then leaves both ModuleList and
    /// RobotReinfSetting null, so the project cannot be used after this call.
    /// </summary>
    public void Dispose()
    {
        foreach (ModuleData M in ModuleList)
            M.Finalize();
        ModuleList = null;

        RobotReinfSetting = null;
    }
}

/// <summary>
/// Editable copy of an element description; ModuleData, Group and Result let one element point back
/// to where it sits and record its outcome.
/// </summary>
internal class ElementData : IElement
{
    private List<object> m_Elements;
    private List<object> m_ElementId;
    private List<object> m_Levels;
    private ElementType m_Type;
    private string m_Mark;
    private Object m_Material;
    private string m_Name;
    private Object m_REXData;
    private bool m_REXDataExist;
    private Object m_ReinfMappingData;
    private bool m_ReinforcementExist;
    private double m_ReinforcementVolume;
    private Object m_GeometricalData;
    public bool IsCertified;
    public bool OneSteelOnly;
    public string BarDbName;
    private ModuleData m_ModuleData;
    private ElementGroup m_Group;
    private bool m_Result;

    /// <summary>
    /// The three lists are stored as given, not copied, so later changes to the caller's lists show
    /// through Elements, ElementID and Levels.
    /// </summary>
    public ElementData(List<object> Elements, List<object> ElementId, ElementType Type, List<object> Levels, string Mark, object Material, string Name, object REXData, bool REXDataExist,
      object ReinfMappingData, bool ReinforcementExist, double ReinforcementVolume, object GeometricalData)
    {
        m_Elements = Elements;
        m_ElementId = ElementId;
        m_Type = Type;
        m_Levels = Levels;
        m_Mark = Mark;
        m_Material = Material;
        m_Name = Name;
        m_REXData = REXData;
        m_REXDataExist = REXDataExist;
        m_ReinfMappingData = ReinfMappingData;
        m_ReinforcementExist = ReinforcementExist;
        m_ReinforcementVolume = ReinforcementVolume;
        m_GeometricalData = GeometricalData;
    }

    /// <summary>
    /// The three lists are copied into new lists, so adding to or removing from Elem's lists does
    /// not change this copy; Material, REXData and the other object fields still refer to the same
    /// objects as Elem.
    /// </summary>
    public ElementData(IElement Elem)
    {
        m_Elements = new List<object>(Elem.Elements);
        m_ElementId = new List<object>(Elem.ElementID);
        m_Type = Elem.ElementType;
        m_Levels = new List<object>(Elem.Levels);
        m_Mark = Elem.Mark;
        m_Material = Elem.Material;
        m_Name = Elem.Name;
        m_REXData = Elem.REXData;
        m_REXDataExist = Elem.REXDataExist;
        m_ReinfMappingData = Elem.ReinfMappingData;
        m_ReinforcementExist = Elem.ReinforcementExist;
        m_ReinforcementVolume = Elem.ReinforcementVolume;
        m_GeometricalData = Elem.GeometricalData;
    }

    /// <summary>
    /// Each call wraps the current backing list in a read-only view, which reflects later changes
    /// to that list but cannot be used to change it.
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<object> Elements
    {
        get { return m_Elements.AsReadOnly(); }
    }

    public System.Collections.ObjectModel.ReadOnlyCollection<object> ElementID
    {
        get { return m_ElementId.AsReadOnly(); }
    }

    public ElementType ElementType
    {
        get { return m_Type; }
    }

    public System.Collections.ObjectModel.ReadOnlyCollection<object> Levels
    {
        get { return m_Levels.AsReadOnly(); }
    }

    public String Mark
    {
        get { return m_Mark; }
        set { m_Mark = value; }
    }

    public Object Material
    {
        get { return m_Material; }
        set { m_Material = value; }
    }

    public String Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }

    public Object REXData
    {
        get { return m_REXData; }
        set { m_REXData = value; }
    }

    public Boolean REXDataExist
    {
        get { return m_REXDataExist; }
        set { m_REXDataExist = value; }
    }

    public Object ReinfMappingData
    {
        get { return m_ReinfMappingData; }
        set { m_ReinfMappingData = value; }
    }

    public Boolean ReinforcementExist
    {
        get { return m_ReinforcementExist; }
        set { m_ReinforcementExist = value; }
    }

    public Double ReinforcementVolume
    {
        get { return m_ReinforcementVolume; }
        set { m_ReinforcementVolume = value; }
    }

    public Object GeometricalData
    {
        get { return m_GeometricalData; }
        set { m_GeometricalData = value; }
    }

    /// <summary>
    /// Swaps in the given list without copying it; if null is passed, the Levels getter fails when
    /// it calls AsReadOnly.
    /// </summary>
    public void SetLevels(List<object> levels)
    {
        m_Levels = levels;
    }

    public void SetElementId(List<object> ids)
    {
        m_ElementId = ids;
    }

    public ModuleData ModuleData
    {
        get { return m_ModuleData; }
        set { m_ModuleData = value; }
    }

    public ElementGroup Group
    {
        get { return m_Group; }
        set { m_Group = value; }
    }

    public bool Result
    {
        get { return m_Result; }
        set { m_Result = value; }
    }
}

/// <summary>
/// Collects elements that share one ElementType, which is fixed when the group is built.
/// </summary>
internal class ElementGroup : IElementGroup
{
    
    private String m_Name;
    private List<IElement> m_Elements;
    /// <summary>
    /// Never changed after construction; Number reports the size of the element list instead.
    /// </summary>
    private int m_Count;
    public object RsaRcObject;
    private ElementType m_Type;
    public Common.Robot.RobotReinfSettings Settings;

    public ElementGroup(ElementType Type, String Name)
    {
        m_Name = Name;
        m_Elements = new List<IElement>();
        m_Count = 0;
        m_Type = Type;
    }

    /// <summary>
    /// Copies the element list but shares the elements themselves. The type comes from the first
    /// element; for an empty group m_Type keeps the enum's default value, and from then on Add
    /// accepts only elements of that type.
    /// </summary>
    public ElementGroup(IElementGroup Group)
    {
        m_Name = Group.Name;
        m_Elements = new List<IElement>(Group.Elements);
        if (Group.Elements.Count > 0)
            m_Type = Group.Elements[0].ElementType;
    }

    /// <summary>
    /// Accepts only non-null elements of the group's type. For example, adding an element of
    /// another type returns false and leaves the list as it was. Duplicates are not checked, so the
    /// same element can be added twice.
    /// </summary>
    public Boolean Add(IElement Element)
    {
        if (Element != null && Element.ElementType == m_Type)
        {
            m_Elements.Add(Element);
            return true;
        }

        return false;
    }

    public System.Collections.ObjectModel.ReadOnlyCollection<IElement> Elements
    {
        get { return m_Elements.AsReadOnly(); }
    }

    public String Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }

    /// <summary>
    /// Reflects the live element count, unlike m_Count.
    /// </summary>
    public Int32 Number
    {
        get { return m_Elements.Count; }
    }

    /// <summary>
    /// Removes only the first occurrence when an element was added twice, and returns false when
    /// the element is not in the group.
    /// </summary>
    public Boolean Remove(IElement Element)
    {
        if (m_Elements.Contains(Element))
        {
            m_Elements.Remove(Element);
            return true;
        }

        return false;
    }
}

/// <summary>
/// One module's description, status flags, runtime handles and element groups.
/// </summary>
internal class ModuleData
{
    public String Name;
    public String Description;
    public String Version;
    public object HostElement;
    public REXContext Context;
    private ElementType m_Type;

    public bool IsReinforcement;
    public bool StatusVersion;
    public bool StatusInstalled;
    public bool StatusSupported;
    public string StatusNeedVersion;
    /// <summary>
    /// True only when all three status flags are set; StatusNeedVersion plays no part.
    /// </summary>
    public bool IsSupported
    {
        get
        {
            return StatusVersion && StatusSupported && StatusInstalled;
        }
    }
    public REXApplicationInstance Instance;
    public IAutomation Automation;
    public IDraw Draw;
    public List<ElementGroup> Elements;

    /// <summary>
    /// Keeps the caller's group list as is, so the Clear in Finalize also empties that list for any
    /// other holder.
    /// </summary>
    public ModuleData(ElementType Type, List<ElementGroup> Group)
    {
        Elements = Group;
        m_Type = Type;
    }

    /// <summary>
    /// Clears the groups and drops the handles. FreeExtension runs once, because Instance is set to
    /// null afterwards, so a repeated call skips it.
    /// </summary>
    public void Finalize()
    {
        if (Elements != null)
            Elements.Clear();
        HostElement = null;
        Draw = null;
        Automation = null;
        if (Instance != null)
        {
            Instance.FreeExtension();
            Instance = null;
        }
    }

    public ElementType Type
    {
        get { return m_Type; }
    }
}

/// <summary>
/// Process-wide state shared by every use of these types.
/// </summary>
internal static class StaticData
{
    public static List<ProjectSetting>                  NoDialogProjects = new List<ProjectSetting>();
    public static bool                                  ShowDialog = true;

    /// <summary>
    /// Linear search that returns the first project whose Id equals the given string, or null when
    /// none does.
    /// </summary>
    public static ProjectSetting FindProject(string Id)
    {
        foreach (ProjectSetting Proj in NoDialogProjects)
        {
            if (Proj.Id == Id)
                return Proj;
        }

        return null;
    }
}

internal class Data : REXData
{
    public REXEnvironment                               REXEnv;
    public ProjectSetting                               ProjectSet;
    public bool                                         SelectElementsInRevit;
    public bool                                         ImportProject;
    public bool                                         ImportRobotSelection;
    public bool                                         ImportRevitSelection;
    public bool                                         RevitIdSerialization;
    public List<long>                                   RevitElementIds;

    /// <summary>
    /// The environment, project and id list are created here, so none of them is null after
    /// construction.
    /// </summary>
    public Data(REX.Common.REXExtension Ext) :
        base(Ext)
    {
        REXEnv = new REXEnvironment(REXConst.ENG_DedicatedVersionName);
        ProjectSet = new ProjectSetting();
        RevitElementIds = new List<long>();
        VersionCurrent = 1;
    }

    /// <summary>
    /// Ignores the unit system; defaults come only from the environment's stored settings.
    /// </summary>
    override protected void OnSetDefaults(REXUnitsSystemType UnitsSystem)
    {
        REXEnv.LoadSettings();
    }

    /// <summary>
    /// Writes an Int32 count followed by one Int64 per id. Nothing is written while
    /// RevitIdSerialization is off, so the flag must have the same value at load time for the
    /// stream to line up.
    /// </summary>
    override protected bool OnSave(ref BinaryWriter Data)
    {
        if (RevitIdSerialization)
        {
            Data.Write(RevitElementIds.Count);
            foreach (long Id in RevitElementIds)
                Data.Write(Id);
        }

        return true;
    }

    /// <summary>
    /// Reads the layout OnSave writes; for example, a count of 2 consumes 4 + 8 + 8 bytes. The list
    /// is cleared first, so loaded ids replace any held ones, and a short stream makes BinaryReader
    /// throw EndOfStreamException.
    /// </summary>
    override protected bool OnLoad(ref BinaryReader Data)
    {
        if (RevitIdSerialization)
        {
            RevitElementIds.Clear();
            int Cout = Data.ReadInt32();
            for (int I = 0; I < Cout; I++)
                RevitElementIds.Add(Data.ReadInt64());
        }

        return true;
    }
}
