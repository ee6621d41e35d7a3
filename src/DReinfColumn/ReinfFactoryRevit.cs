using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Storage;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;
using REX.Reinforcement.ReinfAreas.CalculationPoints;
using RobotOM;

namespace REX.DReinfColumn
{
    /// <summary>
    /// The column's section types as the data stores them (DataGeometry.SectType): rectangle 2, L 3, T 4, circle 7.
    /// </summary>
    internal enum SectionType
    {
        RECTANGULAR = 2,
        L_SECTION = 3,
        T_SECTION = 4,
        CIRCULAR = 7,
        RECTANGULAR_EXTEND = 8
    }

    /// <summary>
    /// The BIM host's factory (the half Factory.Revit.cs does not hold): the selected concrete columns read from the
    /// document, their reinforcement laid out by AREXRnfColMngr from the extension's data and created as rebars on the
    /// column (bars and dowels one by one, stirrups per distribution zone with their count and spacing), the rebars'
    /// ids and the data kept on the column, and the reinforcement taken away again on clear.
    /// </summary>
    internal partial class ReinfFactoryRevit
    {
        /// <summary>Feet (the document's length unit) per metre (the data's).</summary>
        private const double FeetPerMetre = 1.0 / 0.3048;

        /// <summary>Steel element indexes of RnfColSteelElemParam: bars, dowels, stirrups, then internal stirrups.</summary>
        private const int longSteelIndex = 0;
        private const int dowelSteelIndex = 1;
        private const int tranSteelIndex = 2;

        protected REXElementMngr m_REXSectMng;
        protected REXRebarMngr m_REXRebarMng;
        protected REXMountPartMngr m_REXMountPartMng;
        protected Dictionary<long, REXBoundBoxRevitElement> m_BoxModel;
        protected Document m_activeDocument;
        protected ExternalCommandData m_commandData;
        protected bool m_flagProgressRevit;
        protected REX.API.Reinforcement.ReinforcementSettings m_Settings;
        protected bool m_Draw2Asd;
        protected string m_AsdObjectId = "";
        protected bool m_Rst2Rsa;
        protected bool m_Rsa2Rst;
        protected bool m_TransferGeometry;
        protected bool m_TransferReinforcement;
        protected bool m_FreezeRobotReinforcement;
        protected IRConcrColumn m_RobotColumn;
        /// <summary>Number of rebars generated for one element (progress steps).</summary>
        protected int m_numberReinf;

        private readonly List<Element> m_delRebarREX = new List<Element>();
        private readonly List<Element> m_delMountParts = new List<Element>();
        private readonly List<object> TheoreticalReinfPackages = new List<object>();
        private bool m_GeometryChanged;
        /// <summary>The document's hook types, read once per CreateRebars for the hooks of all its bars.</summary>
        private List<RebarHookType> m_hookTypes = new List<RebarHookType>();

        public ReinfFactoryRevit(REXExtension Extension) : base(Extension)
        {
        }

        /// <summary>
        /// True when the column loaded last (OnDataLoaded) is no longer the one its stored data was generated for.
        /// </summary>
        public bool IsGeometryChanged
        {
            get { return m_GeometryChanged; }
        }

        #region ReinfFactory

        /// <summary>
        /// Reads the selected columns: the first one's stored data when it has some, its geometry into the data.
        /// </summary>
        public virtual void OnCreate()
        {
            Extension ext = (Extension)ThisExtension;
            ReInitialize();
            if (ext.Data.SourceProgram == eSourceProgram.NONE)
                ext.Data.SourceProgram = eSourceProgram.RST;

            List<object> selected = new List<object>();
            foreach (ElementId id in m_commandData.Application.ActiveUIDocument.Selection.GetElementIds())
            {
                Element element = m_activeDocument.GetElement(id);
                if (element != null)
                    selected.Add(element);
            }

            if (!OnInitializeSelection(selected))
            {
                ext.SetCreateFail();
                return;
            }

            FillBarCatalogue(ext.Data);
            // the document's mounting part types and the column's faces: the mounting parts page when there are (as the beam's)
            ext.IsMountPartPanel = m_REXMountPartMng.Initialize();
            Data.InfoContxRevit info = new Data.InfoContxRevit();
            info.SetValue(ext.Data.InfoData);
            info.Add_MountingParts(m_REXMountPartMng.MountSymFam);
            ext.Data.InfoData = info;
            Element first = m_REXSectMng.FamilyObj(0);
            if (LoadFromHost(first, ext))
            {
                SearchBarInObject(first, ext);
                SearchMountPartInObject(first, ext);
                TakeStoredBars(ext);
                ext.IsStirrupAdd = ext.Data.FormsRnfSAdd.Allowed;
            }
            else
            {
                // a column without the module's data: the pages' defaults (bar counts, covers, lengths) from its geometry
                ext.Data.GeomData = InitializeGeometry();
                ext.Data.FormsGeom.SetDefault();
                ext.Data.FormsRnfB.SetDefault();
                ext.Data.FormsRnfS.SetDefault();
                ext.Data.FormsRnfSAdd.SetDefault();
                ext.Data.FormsRnfDowelS.SetDefault();
                ext.Data.FormsAreas.SetDefault();
            }
            ext.Data.GeomData = InitializeGeometry();
        }

        /// <summary>
        /// Data loaded from a file or from the element: accepted; the geometry is checked against the element's.
        /// </summary>
        public virtual bool OnDataLoaded(bool Result)
        {
            Extension ext = (Extension)ThisExtension;
            if (!Result)
                return false;
            m_GeometryChanged = false;
            if (m_REXSectMng != null && m_REXSectMng.Count > 0)
            {
                DataGeometry current = InitializeGeometry();
                m_GeometryChanged = !(current == ext.Data.GeomData);
                if (m_GeometryChanged)
                    ext.Data.GeomData = current;
            }
            return true;
        }

        /// <summary>
        /// Puts the element's geometry and the document's bar types into the data the pages show; the pages there, the
        /// required-areas page (and its CSV import) is offered for the sections it serves.
        /// </summary>
        public virtual void OnSetDialogs()
        {
            Extension ext = (Extension)ThisExtension;
            if (m_REXSectMng != null && m_REXSectMng.Count > 0)
                ext.Data.GeomData = InitializeGeometry();
            ext.ShowReinfAreaLayout(true);
        }

        /// <summary>
        /// Generates the reinforcement of every column of the run (or sends it to the analysis host).
        /// </summary>
        public virtual void OnRun()
        {
            Extension ext = (Extension)ThisExtension;
            if (m_Rst2Rsa)
            {
                SendToRobot(ext);
                return;
            }
            if (m_Rsa2Rst)
                TakeStoredBars(ext);

            m_numberReinf = 0;
            using (Transaction transaction = new Transaction(m_activeDocument, ext.ThisApplication.Context2.Extension.Name))
            {
                bool own = !m_activeDocument.IsModifiable;
                if (own)
                    transaction.Start();

                OnDeleteRebar();
                ext.Data.InfoData.RebarInfoId.Clear();
                ext.Data.InfoData.MountPartInfoId.Clear();
                foreach (MountingPart part in ext.Data.FormsMountParts.MountingPartList)
                    m_REXMountPartMng.DrawMountingParts(part);
                ext.Data.InfoData.MountPartInfoId.AddRange(m_REXMountPartMng.GetDrawMountingParts.Select(part => part.Id.Value));

                for (int k = 0; k < m_REXSectMng.Count; k++)
                {
                    FamilyInstance column = m_REXSectMng.FamilyObj(k) as FamilyInstance;
                    if (column == null)
                        continue;
                    ext.Data.GeomData = InitializeGeometry(column);

                    RnfColParam param;
                    RnfColSteelElemParam steel;
                    GetColumnParameters(ext.Data, out param, out steel);
                    RnfColReinforcement reinf = new AREXRnfColMngr().GetColReinf(ref param, steel);

                    List<long> ids = CreateRebars(column, ext.Data, reinf, steel);
                    ext.Data.InfoData.RebarInfoId.AddRange(ids);
                    m_numberReinf += ids.Count;
                    SaveToHost(column, ext);
                }
                // what it made carries the module's id, tied to the column (the Remover deletes these and keeps the column)
                foreach (long id in ext.Data.InfoData.RebarInfoId.Concat(ext.Data.InfoData.MountPartInfoId))
                    ext.Revit.Parameters.AddGenerated(m_activeDocument.GetElement(new ElementId(id)));

                if (own)
                    transaction.Commit();
            }
        }

        /// <summary>
        /// Deletes the rebars and the stored data the module put on the selected columns. True when there was some.
        /// </summary>
        public virtual bool OnClear()
        {
            Extension ext = (Extension)ThisExtension;
            bool found = false;
            for (int k = 0; k < m_REXSectMng.Count; k++)
            {
                Element column = m_REXSectMng.FamilyObj(k);
                if (LoadFromHost(column, ext))
                {
                    SearchBarInObject(column, ext);
                    found = true;
                }
            }
            found |= m_delRebarREX.Count > 0;
            OnDeleteRebar();
            for (int k = 0; k < m_REXSectMng.Count; k++)
            {
                ext.Revit.Parameters.RemoveFromHost(m_REXSectMng.FamilyObj(k));
                using (REXStorageRevitData storage = new REXStorageRevitData(m_REXSectMng.FamilyObj(k), ext.ThisApplication.Context2.Extension.Name, false))
                    storage.Clear();
            }
            return found;
        }

        /// <summary>
        /// Back to the data without the user's changes: the element's geometry again.
        /// </summary>
        public virtual void OnDataBack()
        {
            Extension ext = (Extension)ThisExtension;
            ext.Data.FormsGeom.SetDefault();
            ext.Data.FormsRnfB.SetDefault();
            ext.Data.FormsRnfS.SetDefault();
            if (m_REXSectMng != null && m_REXSectMng.Count > 0)
                ext.Data.GeomData = InitializeGeometry();
        }

        public virtual void OnClose()
        {
            m_BoxModel = null;
            if (m_REXRebarMng != null)
                m_REXRebarMng.Clear();
            if (m_REXMountPartMng != null)
                m_REXMountPartMng.Clear();
            if (m_REXSectMng != null)
                m_REXSectMng.Close();
            m_delRebarREX.Clear();
            m_delMountParts.Clear();
        }

        public virtual void OnVerifySelection()
        {
        }

        #endregion

        #region Extension's calls

        /// <summary>
        /// Takes the analysis host's data off the selected columns (the data stays, its analysis-host part is cleared).
        /// </summary>
        public void OnRemoveSave(Extension ext)
        {
            ext.Data.SourceProgram = eSourceProgram.RST;
            for (int k = 0; m_REXSectMng != null && k < m_REXSectMng.Count; k++)
                SaveToHost(m_REXSectMng.FamilyObj(k), ext);
        }

        public List<object> GetTheoreticalResultPackages()
        {
            return TheoreticalReinfPackages;
        }

        public bool UpdateTheoreticalResults()
        {
            return false;
        }

        /// <summary>
        /// The bounding boxes of the document's structural elements (the neighbours of a column), built once.
        /// </summary>
        public Dictionary<long, REXBoundBoxRevitElement> GetBoxModel()
        {
            if (m_BoxModel == null)
            {
                Document document = m_activeDocument ?? ((Extension)ThisExtension).Revit.CommandData().Application.ActiveUIDocument.Document;
                Type[] filters = new Type[] { typeof(FamilyInstance), typeof(Wall), typeof(Opening), typeof(Floor), typeof(WallFoundation) };
                // the section manager's own ranges: 20 boxes a side, 2 ft, 0.5 ft apart
                REXBoundBoxExtended.BuildElementsBoundingBox(REXGeometryRvt.FilterElements(document, filters), 20, 2, 0.5, ViewDetailLevel.Fine, ref m_BoxModel);
            }
            return m_BoxModel;
        }

        /// <summary>
        /// The mounting parts page: the instance parameters of a mounting part family type.
        /// </summary>
        public List<MountParam> GetInstanceParameters(string family, string type)
        {
            return m_REXMountPartMng.GetInstanceParameters(family, type);
        }

        /// <summary>
        /// The faces of the column a mounting part can lie against (none before the mounting parts are looked up).
        /// </summary>
        public List<PatternFace> GetElementFaces()
        {
            return m_REXMountPartMng.Faces ?? new List<PatternFace>();
        }

        /// <summary>
        /// A mounting part's default place on the face: X, Y, angle.
        /// </summary>
        public double[] GetDefaultsForFace(REXFaceType faceType)
        {
            return m_REXMountPartMng.GetDefaultsForFace(faceType);
        }

        #endregion

        #region Factory.Revit.cs / ReinfFactoryRevitAPI calls

        /// <summary>
        /// New managers for a run; the document and selection of the current command, its bar types in the data's bar list.
        /// </summary>
        protected void ReInitialize()
        {
            Extension ext = (Extension)ThisExtension;
            if (m_commandData == null)
                m_commandData = ext.Revit.CommandData();
            if (m_activeDocument == null)
                m_activeDocument = m_commandData.Application.ActiveUIDocument.Document;
            FillBarCatalogue(ext.Data);

            m_REXRebarMng = new REXRebarMngr(ext);
            if (m_REXMountPartMng == null)
                m_REXMountPartMng = new REXMountPartMngr(ext);
            if (m_REXSectMng == null)
                m_REXSectMng = new REXElementMngr(ext, REXObjectType.COLUMN);
            m_REXRebarMng.REXElementMngr = m_REXSectMng;
            m_REXMountPartMng.REXElementMngr = m_REXSectMng;

            m_flagProgressRevit = true;
            m_AsdObjectId = "";
            m_Draw2Asd = false;
            m_Rst2Rsa = false;
            m_Rsa2Rst = false;
            m_TransferGeometry = false;
            m_TransferReinforcement = false;
            m_FreezeRobotReinforcement = false;
            m_RobotColumn = null;
            m_delRebarREX.Clear();
            m_delMountParts.Clear();
        }

        /// <summary>
        /// A column can be reinforced when it is a structural column of concrete.
        /// </summary>
        protected bool AddNewFamilyInst(FamilyInstance locObject)
        {
            if (locObject.StructuralType != StructuralType.Column)
                return false;
            Parameter material = locObject.get_Parameter(BuiltInParameter.FAMILY_STRUCT_MATERIAL_TYPE);
            return material != null && (material.AsInteger() == (int)StructuralMaterialType.Concrete
                || material.AsInteger() == (int)StructuralMaterialType.PrecastConcrete);
        }

        /// <summary>
        /// The geometry of the first column of the run.
        /// </summary>
        protected DataGeometry InitializeGeometry()
        {
            return InitializeGeometry(m_REXSectMng.FamilyObj(0));
        }

        /// <summary>
        /// The module's data on the element, with its extensible-storage part (the ids of what it made there).
        /// </summary>
        protected bool LoadFromHost(Element elem, Extension ext)
        {
            if (!ext.Revit.Parameters.LoadFromHost(elem))
                return false;
            using (REXStorageRevitData storage = new REXStorageRevitData(elem, ext.ThisApplication.Context2.Extension.Name, true))
                storage.Load(ext.Data);
            return true;
        }

        /// <summary>
        /// The data on the column, tied to it, and the module's id among the modules that generated something on it (the
        /// ids the Manager's Modify/Delete and the dynamic update look for).
        /// </summary>
        protected bool SaveToHost(Element elem, Extension ext)
        {
            ext.Revit.Parameters.AddExtensionId(elem);
            // the data tied to the column (a copy of the column keeps the original's id: LOADED_OTHER)
            using (REXStorageCommon common = new REXStorageCommon(elem, false))
                common.ElementId = elem.Id.Value;
            using (REXStorageRevitData storage = new REXStorageRevitData(elem, ext.ThisApplication.Context2.Extension.Name, false))
                storage.Save(ext.Data);
            return ext.Revit.Parameters.SaveToHost(elem);
        }

        /// <summary>
        /// The rebars the module made on the element (their ids are kept in the data) are marked for deletion.
        /// </summary>
        protected void SearchBarInObject(Element element, Extension ext)
        {
            foreach (long id in ext.Data.InfoData.RebarInfoId)
            {
                Rebar bar = m_activeDocument.GetElement(new ElementId(id)) as Rebar;
                if (bar != null && bar.GetHostId().Value == element.Id.Value && !m_delRebarREX.Contains(bar))
                    m_delRebarREX.Add(bar);
            }
        }

        protected void SearchMountPartInObject(Element element, Extension ext)
        {
            foreach (long id in ext.Data.InfoData.MountPartInfoId)
            {
                Element part = m_activeDocument.GetElement(new ElementId(id));
                if (part != null && !m_delMountParts.Contains(part))
                    m_delMountParts.Add(part);
            }
        }

        /// <summary>
        /// The bars of the arbitrary reinforcement keep the bar type, steel and hooks they were drawn with.
        /// </summary>
        protected void GetArbitraryBarParams()
        {
        }

        protected void ClearRebar()
        {
            m_delRebarREX.Clear();
            m_delMountParts.Clear();
        }

        /// <summary>
        /// After the columns' stored data is read: data copied from another element (or from an element no longer its
        /// own) is not the column's, so its reinforcement ids are dropped and nothing of the other element is deleted;
        /// the column's geometry is compared with the geometry the stored reinforcement was generated for
        /// (IsGeometryChanged, what the dynamic update regenerates on).
        /// </summary>
        protected void OnCheckReinf(REXParameter.ParameterState[] param)
        {
            Extension ext = (Extension)ThisExtension;
            foreach (REXParameter.ParameterState state in param)
            {
                if (state == REXParameter.ParameterState.LOADED_OTHER)
                {
                    ext.Data.InfoData.RebarInfoId.Clear();
                    ext.Data.InfoData.MountPartInfoId.Clear();
                    m_delRebarREX.Clear();
                }
            }
            m_GeometryChanged = false;
            for (int k = 0; k < m_REXSectMng.Count; k++)
            {
                if (!(InitializeGeometry(m_REXSectMng.FamilyObj(k)) == ext.Data.GeomData))
                    m_GeometryChanged = true;

            }
        }

        /// <summary>
        /// The mapping of the column's reinforcement for the transfer: the bar database, the steels and the bar sizes.
        /// </summary>
        protected void GetMappingSettings(ref REX.API.Reinforcement.ReinforcementSettings settings)
        {
            Data data = ((Extension)ThisExtension).Data;
            settings.BarDbName = data.BarDbName;
            settings.ShapeDbName = data.ShapeDbName;
            if (data.FormsRnfB.ParamMain != null && data.FormsRnfB.ParamMain.Material != null)
                settings.LongSteelName = data.FormsRnfB.ParamMain.Material.Name;
            if (data.FormsRnfS.ParamMain != null && data.FormsRnfS.ParamMain.Material != null)
                settings.TranSteelName = data.FormsRnfS.ParamMain.Material.Name;
            settings.RsaBarDiamName.Clear();
            settings.RsaStirDiamName.Clear();
            settings.REXdiams.Clear();
            if (data.FormsRnfB.RebarMain != null)
            {
                settings.RsaBarDiamName.Add(data.FormsRnfB.RebarMain.Name);
                settings.REXdiams.Add(data.FormsRnfB.RebarMain.Diameter);
            }
            if (data.FormsRnfS.RebarMain != null)
                settings.RsaStirDiamName.Add(data.FormsRnfS.RebarMain.Name);
            // the element holds the module's reinforcement (the rebars it generated there): the send may take it along
            settings.IsReinfObject = data.InfoData.RebarInfoId.Count > 0;
        }

        /// <summary>
        /// The bar and hook types named in the data are taken from the document's types (made when missing).
        /// </summary>
        protected void CreateNewFamilyBarHook()
        {
            Data data = ((Extension)ThisExtension).Data;
            data.FormsRnfB.RebarMain = FindBar(data.FormsRnfB.Cntrl_FamiliesRebarMain, data.FormsRnfB.RebarMain);
            data.FormsRnfB.RebarDowel = FindBar(data.FormsRnfB.Cntrl_FamiliesRebarDowel, data.FormsRnfB.RebarDowel);
            data.FormsRnfS.RebarMain = FindBar(data.FormsRnfS.Cntrl_FamiliesRebarMain, data.FormsRnfS.RebarMain);
        }

        protected void CreateNewFamilyBarHookCG()
        {
            CreateNewFamilyBarHook();
        }

        /// <summary>
        /// Areas of the parametric reinforcement along the column (the areas page): the bars' area in the section.
        /// </summary>
        public void OnParametricReinfAreas(out List<ReinfArea> areas)
        {
            Data data = ((Extension)ThisExtension).Data;
            areas = new List<ReinfArea>();
            RnfColParam param;
            RnfColSteelElemParam steel;
            GetColumnParameters(data, out param, out steel);
            RnfColReinforcement reinf = new AREXRnfColMngr().GetColReinf(ref param, steel);
            List<ReinfArea> defaults = new List<ReinfArea>();
            foreach (ReinfArea area in data.FormsAreas.TheoreticalReinf)
                defaults.Add(area);
            areas = new AREXRnfColMngr().CalculateReinfAreas(reinf, param, defaults, 1.0);
        }

        #endregion

        #region The content generator's bar database (Factory.Revit.cs)

        /// <summary>
        /// The database's bar of the name with the steel's parameters; null when the database has none.
        /// </summary>
        private REXBar GetRexRebarCG(string DiamName, string Steel, out REXBarParam BarParam)
        {
            BarParam = null;
            foreach (REXBar rexBarType in m_REXRebarMng.REXFamilyBars)
            {
                if (rexBarType.Name == DiamName)
                {
                    foreach (REXBarParam barParam in rexBarType.CollectionParameter)
                    {
                        if (barParam.Material.Name == Steel)
                        {
                            BarParam = barParam;
                            return rexBarType;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The database's hook of the angle (degrees; its sign is the hook's side, not its size).
        /// </summary>
        private REXHook GetRexHookCG(int Angle)
        {
            foreach (REXHook rexHookType in m_REXRebarMng.REXFamilyHooks)
            {
                if (Math.Abs(rexHookType.Angle * 180 / Math.PI - Math.Abs(Angle)) < REXGeometry.EpsilonRadian)
                    return rexHookType;
            }
            return null;
        }

        /// <summary>
        /// The name of the database's bar of the diameter with the steel; "" when there is none.
        /// </summary>
        private string GetNameRebarCG(double diam, string Steel)
        {
            foreach (REXBar rebar in m_REXRebarMng.REXFamilyBars)
            {
                if (Math.Abs(rebar.Diameter - diam) < REXGeometry.EpsilonRadian)
                {
                    foreach (REXBarParam param in rebar.CollectionParameter)
                    {
                        if (param.Material.Name == Steel)
                            return rebar.Name;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// The index of the steel description of the bar (diameter, bend diameters, hooks, steel) in SteelPar and dbParm;
        /// a description not there yet is appended to both.
        /// </summary>
        private int GetMaterialDataCG(ref RnfColSteelElemParam SteelPar, ref Galrivo.Common.GALRIVO_DB_Bar[] dbParm, bool IsStirrup,
            REXBar RebarObj, REXBarParam Param, REXHook HookObjStart, REXHook HookObjEnd)
        {
            double diameter = RebarObj.Diameter;
            double bendDiameter = IsStirrup ? Param.BendStirrupDiameter : Param.BendDiameter;
            double hookBendDiameter = IsStirrup ? Param.BendStirrupHookDiameter : Param.BendHookDiameter;
            int hookStart = HookObjStart != null ? REXGeometry.RadiansToDegrees(HookObjStart.Angle) : 0;
            int hookEnd = HookObjEnd != null ? REXGeometry.RadiansToDegrees(HookObjEnd.Angle) : 0;

            if (SteelPar.Elem != null)
            {
                for (int i = 0; i < SteelPar.Elem.Length; i++)
                {
                    if (Math.Abs(SteelPar.Elem[i].dblDiam - diameter) < REXGeometry.EpsilonRadian
                        && Math.Abs(SteelPar.Elem[i].dblBendDiam - bendDiameter) < REXGeometry.EpsilonRadian
                        && Math.Abs(SteelPar.Elem[i].dblHookBendDiam - hookBendDiameter) < REXGeometry.EpsilonRadian
                        && SteelPar.Elem[i].intHookStart == hookStart && SteelPar.Elem[i].intHookEnd == hookEnd
                        && SteelPar.Elem[i].strSteel == Param.Material.Name)
                        return i;
                }
            }

            int index = dbParm != null ? dbParm.Length : 0;
            Galrivo.Common.GALRIVO_DB_Bar[] newDbParm = new Galrivo.Common.GALRIVO_DB_Bar[index + 1];
            RnfSteelElem[] newElem = new RnfSteelElem[index + 1];
            for (int i = 0; i < index; i++)
            {
                newDbParm[i] = dbParm[i];
                newElem[i] = SteelPar.Elem[i];
            }
            newElem[index].dblDiam = diameter;
            newElem[index].dblBendDiam = bendDiameter;
            newElem[index].dblHookBendDiam = hookBendDiameter;
            newElem[index].strSteel = Param.Material.Name;
            newElem[index].RebarObj = RebarObj;
            newElem[index].HookObjStart = HookObjStart;
            newElem[index].HookObjEnd = HookObjEnd;
            newElem[index].intHookStart = hookStart;
            newElem[index].intHookEnd = hookEnd;
            newElem[index].dblHookStartLen = HookObjStart != null ? HookObjStart.LenFactory * diameter : 0;
            newElem[index].dblHookEndLen = HookObjEnd != null ? HookObjEnd.LenFactory * diameter : 0;
            newDbParm[index].Steel = Param.Material.Name;
            newDbParm[index].Diameter = diameter;
            newDbParm[index].DiameterLabel = RebarObj.Name;
            newDbParm[index].BarBendFormerDiam = Param.BendDiameter;
            newDbParm[index].StirrupBendFormerDiam = Param.BendStirrupDiameter;
            newDbParm[index].HookBendFormerDiam = Param.BendHookDiameter;
            dbParm = newDbParm;
            SteelPar.Elem = newElem;
            SteelPar.intElemNum = newElem.Length;
            return index;
        }

        #endregion

        #region Generation

        /// <summary>
        /// The column's section and height from the document: its bounding box (feet) gives b, h and the height,
        /// a round family (its name) a circle of the box's width.
        /// </summary>
        private DataGeometry InitializeGeometry(Element column)
        {
            DataGeometry geom = new DataGeometry();
            BoundingBoxXYZ box = column.get_BoundingBox(null);
            double b = (box.Max.X - box.Min.X) / FeetPerMetre;
            double h = (box.Max.Y - box.Min.Y) / FeetPerMetre;
            geom.Height = (box.Max.Z - box.Min.Z) / FeetPerMetre;
            geom.BottomLevel = box.Min.Z / FeetPerMetre;
            string name = column.Name ?? "";
            if (name.IndexOf("Round", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Circular", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                geom.SectType = (int)SectionType.CIRCULAR;
                geom.Rad = 0.5 * b;
                geom.B = b;
                geom.H = b;
            }
            else
            {
                geom.SectType = (int)SectionType.RECTANGULAR;
                geom.B = b;
                geom.H = h;
            }
            geom.Section = SectionOutline(geom);
            geom.BottomRefPt = new double[] { box.Min.X / FeetPerMetre, box.Min.Y / FeetPerMetre, box.Min.Z / FeetPerMetre };
            return geom;
        }

        /// <summary>
        /// The section's outline in its own axes (x along b, y along h, z = 0 at the column's base), clockwise.
        /// </summary>
        private static double[] SectionOutline(DataGeometry geom)
        {
            if (geom.SectType == (int)SectionType.CIRCULAR)
                return new double[] { 0, 0, 0 };
            return new double[]
            {
                0, 0, 0,
                0, geom.H, 0,
                geom.B, geom.H, 0,
                geom.B, 0, 0
            };
        }

        /// <summary>
        /// The generator's input from the data: geometry, bars, dowels, stirrups, internal and dowel stirrups, with the
        /// steel of each (bar type diameter, bend diameters, hook angles of the pages).
        /// </summary>
        private void GetColumnParameters(Data data, out RnfColParam param, out RnfColSteelElemParam steel)
        {
            param = new RnfColParam();
            steel = new RnfColSteelElemParam();
            steel.intElemNum = 3 + data.FormsRnfSAdd.Stirrups.Count;
            steel.Elem = new RnfSteelElem[steel.intElemNum];

            DataGeometry geom = data.GeomData;
            if (geom.SectType == (int)SectionType.CIRCULAR)
            {
                param.eColBaseShape = REXSectionType.EST_CIRCLE;
                param.dblCenter = new double[] { geom.Rad, geom.Rad, 0 };
                param.dblOutline = new double[] { 0, 0, 0 };
            }
            else
            {
                param.eColBaseShape = REXSectionType.EST_POLYGON;
                param.dblOutline = geom.Section != null && geom.Section.Length >= 9 ? (double[])geom.Section.Clone() : SectionOutline(geom);
            }
            param.blnIsOutlineClockwise = true;
            param.dblRadius = geom.Rad;
            param.dblColH = geom.Height;
            param.dblBeamH = geom.H_beam;
            param.dblSlabH = geom.H_slab;
            param.IsUpperColumn = geom.IsUpperColumn;
            param.dblUpperOutline = geom.UpperSection;

            param.intBarMatIdx = longSteelIndex;
            param.intDowelMatIdx = dowelSteelIndex;
            param.intStirMatIdx = tranSteelIndex;

            SetParamBarsNumber(ref param);
            steel.Elem[longSteelIndex] = SteelElem(data.FormsRnfB.RebarMain, data.FormsRnfB.ParamMain, data.FormsRnfB.HookMainStr, data.FormsRnfB.HookMainEnd);
            SetBaseDowelParams(ref param);
            steel.Elem[dowelSteelIndex] = SteelElem(data.FormsRnfB.RebarDowel, data.FormsRnfB.ParamDowel, data.FormsRnfB.HookDowelStr, data.FormsRnfB.HookDowelEnd);
            SetBaseStirrParams(ref param);
            steel.Elem[tranSteelIndex] = SteelElem(data.FormsRnfS.RebarMain, data.FormsRnfS.ParamMain, data.FormsRnfS.HookMain, data.FormsRnfS.HookMainSecond);

            Data.UserCntrlStirrAdd addStirrups = data.FormsRnfSAdd;
            param.eAddStirType = new RnfInterStirType[addStirrups.Stirrups.Count];
            param.bAddSeismic = new bool[addStirrups.Stirrups.Count];
            param.intAddPtsIdx = new int[addStirrups.Stirrups.Count][];
            param.dblAddStirLap = new double[addStirrups.Stirrups.Count];
            param.intAddStirLapEdge = new int[addStirrups.Stirrups.Count][];
            param.intAddStirMatIdx = new int[addStirrups.Stirrups.Count];
            for (int i = 0; i < addStirrups.Stirrups.Count; i++)
            {
                InternalStirrup stirrup = addStirrups.Stirrups[i];
                param.eAddStirType[i] = (RnfInterStirType)stirrup.Type;
                param.bAddSeismic[i] = stirrup.IsSeismic;
                param.intAddPtsIdx[i] = stirrup.Ties.ToArray();
                param.dblAddStirLap[i] = stirrup.LapLength;
                param.intAddStirLapEdge[i] = new int[] { 3, 1 };
                param.intAddStirMatIdx[i] = 3 + i;
                steel.Elem[3 + i] = SteelElem(data.FormsRnfS.RebarMain, data.FormsRnfS.ParamMain, stirrup.Hook1, stirrup.Hook2);
            }
            SetBaseDowelStirrParams(ref param);
        }

        private static RnfSteelElem SteelElem(REXBar bar, REXBarParam barParam, REXHook hookStart, REXHook hookEnd)
        {
            RnfSteelElem elem = new RnfSteelElem();
            if (bar == null)
                return elem;
            elem.dblDiam = bar.Diameter;
            elem.RebarObj = bar;
            elem.strSteel = barParam != null && barParam.Material != null ? barParam.Material.Name : "";
            elem.dblBendDiam = barParam != null ? barParam.BendDiameter : 4 * bar.Diameter;
            elem.dblHookBendDiam = elem.dblBendDiam;
            elem.HookObjStart = hookStart;
            elem.HookObjEnd = hookEnd;
            elem.intHookStart = hookStart != null ? REXGeometry.RadiansToDegrees(hookStart.Angle) : 0;
            elem.intHookEnd = hookEnd != null ? REXGeometry.RadiansToDegrees(hookEnd.Angle) : 0;
            elem.dblHookStartLen = hookStart != null ? hookStart.LenFactory * bar.Diameter : 0;
            elem.dblHookEndLen = hookEnd != null ? hookEnd.LenFactory * bar.Diameter : 0;
            return elem;
        }

        /// <summary>
        /// The layout made rebars on the column: one rebar per longitudinal bar and dowel (switched on in the pages),
        /// one rebar set per stirrup and distribution zone (count and spacing of the zone). Returns the new ids.
        /// </summary>
        private List<long> CreateRebars(FamilyInstance column, Data data, RnfColReinforcement reinf, RnfColSteelElemParam steel)
        {
            List<long> ids = new List<long>();
            double[] origin = data.GeomData.BottomRefPt ?? new double[3];
            m_hookTypes = new FilteredElementCollector(m_activeDocument).OfClass(typeof(RebarHookType)).Cast<RebarHookType>().ToList();

            if (data.FormsRnfB.BarsExist && reinf.Bar != null)
            {
                RebarBarType barType = BarType(data.FormsRnfB.RebarMain);
                foreach (RnfBar bar in reinf.Bar)
                {
                    Rebar rebar = CreateRebar(column, RebarStyle.Standard, barType, bar.dblPoints, bar.intNumPts, false, origin, new XYZ(1, 0, 0),
                        Hooks(bar.intHookStart, bar.intHookEnd, steel.Elem[bar.intMaterialIdx]));
                    if (rebar != null)
                        ids.Add(rebar.Id.Value);
                }
            }

            if (data.FormsRnfB.DowelsExist && reinf.Dowel != null)
            {
                RebarBarType barType = BarType(data.FormsRnfB.RebarDowel);
                foreach (RnfBar dowel in reinf.Dowel)
                {
                    Rebar rebar = CreateRebar(column, RebarStyle.Standard, barType, dowel.dblPoints, dowel.intNumPts, false, origin, new XYZ(1, 0, 0),
                        Hooks(dowel.intHookStart, dowel.intHookEnd, steel.Elem[dowel.intMaterialIdx]));
                    if (rebar != null)
                        ids.Add(rebar.Id.Value);
                }
            }

            if (data.FormsRnfS.Exist && reinf.Stir != null)
                CreateStirrups(column, BarType(data.FormsRnfS.RebarMain), reinf.Stir, reinf.DZone, origin, ids, steel);

            if (reinf.AddStir != null && reinf.AddStir.Length > 0)
                CreateStirrups(column, BarType(data.FormsRnfS.RebarMain), reinf.AddStir, reinf.DAddZone, origin, ids, steel);

            if (data.FormsRnfDowelS.DowelStirrupsExist && reinf.DowelStir != null)
                CreateStirrups(column, BarType(data.FormsRnfS.RebarMain), reinf.DowelStir, reinf.DDowelStirZone, origin, ids, steel);

            return ids;
        }

        /// <summary>
        /// Each stirrup shape is laid at the start of each of its zones and repeated by the zone's count and spacing, with
        /// its steel's hooks.
        /// </summary>
        private void CreateStirrups(FamilyInstance column, RebarBarType barType, RnfStirrup[] stirrups, RnfDistZone[][] zones,
            double[] origin, List<long> ids, RnfColSteelElemParam steel)
        {
            for (int i = 0; i < stirrups.Length; i++)
            {
                BarTerminationsData hooks = Hooks(stirrups[i].intHookStart, stirrups[i].intHookEnd, steel.Elem[stirrups[i].intMaterialIdx]);
                RnfDistZone[] stirZones = zones != null && i < zones.Length ? zones[i] : null;
                if (stirZones == null || stirZones.Length == 0)
                {
                    Rebar single = CreateRebar(column, RebarStyle.StirrupTie, barType, stirrups[i].dblPoints, stirrups[i].intNumPts, stirrups[i].blnIsClosed, origin, new XYZ(0, 0, 1), hooks);
                    if (single != null)
                        ids.Add(single.Id.Value);
                    continue;
                }
                foreach (RnfDistZone zone in stirZones)
                {
                    if (zone.intElemNum <= 0)
                        continue;
                    double[] points = (double[])stirrups[i].dblPoints.Clone();
                    double shift = zone.dblStartPos - points[2];
                    for (int p = 2; p < points.Length; p += 3)
                        points[p] += shift;
                    Rebar rebar = CreateRebar(column, RebarStyle.StirrupTie, barType, points, stirrups[i].intNumPts, stirrups[i].blnIsClosed, origin, new XYZ(0, 0, 1), hooks);
                    if (rebar == null)
                        continue;
                    if (zone.intElemNum > 1)
                        rebar.GetShapeDrivenAccessor().SetLayoutAsNumberWithSpacing(zone.intElemNum, zone.dblSpacing * FeetPerMetre, true, true, true);
                    ids.Add(rebar.Id.Value);
                }
            }
        }

        /// <summary>
        /// A rebar from the generator's centre line (metres, the section's axes) moved to the column's place (feet), with
        /// the hooks given.
        /// </summary>
        private Rebar CreateRebar(FamilyInstance column, RebarStyle style, RebarBarType barType, double[] points, int count, bool closed,
            double[] origin, XYZ normal, BarTerminationsData hooks)
        {
            if (points == null || barType == null)
                return null;
            int n = Math.Min(count > 0 ? count : points.Length / 3, points.Length / 3);
            List<XYZ> xyz = new List<XYZ>();
            for (int i = 0; i < n; i++)
                xyz.Add(new XYZ((origin[0] + points[3 * i]) * FeetPerMetre, (origin[1] + points[3 * i + 1]) * FeetPerMetre, (origin[2] + points[3 * i + 2]) * FeetPerMetre));
            if (closed && n > 2 && !xyz[0].IsAlmostEqualTo(xyz[n - 1]))
                xyz.Add(xyz[0]);
            List<Curve> curves = new List<Curve>();
            for (int i = 0; i + 1 < xyz.Count; i++)
            {
                if (!xyz[i].IsAlmostEqualTo(xyz[i + 1]))
                    curves.Add(Line.CreateBound(xyz[i], xyz[i + 1]));
            }
            if (curves.Count == 0)
                return null;
            return Rebar.CreateFromCurves(m_activeDocument, style, barType, column, normal, curves, hooks, true, true);
        }

        /// <summary>
        /// The terminations of a generated bar or stirrup: the document's hook types of its steel's hooks at the ends the
        /// generator hooks, none at the others.
        /// </summary>
        private BarTerminationsData Hooks(int hookStart, int hookEnd, RnfSteelElem steel)
        {
            BarTerminationsData hooks = new BarTerminationsData(m_activeDocument);
            hooks.HookTypeIdAtStart = hookStart != 0 ? HookTypeId(steel.HookObjStart as REXHook) : ElementId.InvalidElementId;
            hooks.HookTypeIdAtEnd = hookEnd != 0 ? HookTypeId(steel.HookObjEnd as REXHook) : ElementId.InvalidElementId;
            return hooks;
        }

        /// <summary>
        /// The document's hook type of the data's hook (by name: the hooks the pages list are the document's); none when
        /// there is no such type ("none").
        /// </summary>
        private ElementId HookTypeId(REXHook hook)
        {
            RebarHookType found = hook == null ? null : m_hookTypes.FirstOrDefault(t => t.Name == hook.Name);
            return found != null ? found.Id : ElementId.InvalidElementId;
        }

        /// <summary>
        /// The document's bar type of the data's bar (by name, else by diameter); a new one of that size when missing.
        /// </summary>
        private RebarBarType BarType(REXBar bar)
        {
            if (bar == null)
                return null;
            RebarBarType found = new FilteredElementCollector(m_activeDocument).OfClass(typeof(RebarBarType)).Cast<RebarBarType>()
                .FirstOrDefault(t => t.Name == bar.Name);
            if (found == null)
                found = new FilteredElementCollector(m_activeDocument).OfClass(typeof(RebarBarType)).Cast<RebarBarType>()
                    .FirstOrDefault(t => Math.Abs(t.BarDiameter - bar.Diameter * FeetPerMetre) < 1e-6);
            if (found == null)
            {
                found = RebarBarType.Create(m_activeDocument);
                found.Name = bar.Name;
                found.BarDiameter = bar.Diameter * FeetPerMetre;
            }
            return found;
        }

        /// <summary>
        /// The document's bar types into the data's bar catalogue (the bars the pages list and the stored bar names
        /// resolve to): diameter and bend diameters in metres, the steel of the type's material; its hook types after
        /// "none" (standard ones for the bars, the others for the stirrups) and its cover types in metres.
        /// </summary>
        private void FillBarCatalogue(Data data)
        {
            if (data.InfoData.Count_ReinfBar > 0)
                return;
            foreach (RebarBarType type in new FilteredElementCollector(m_activeDocument).OfClass(typeof(RebarBarType)).Cast<RebarBarType>())
            {
                REXMaterialSteel steel = new REXMaterialSteel();
                Parameter material = type.get_Parameter(BuiltInParameter.RELEVANT_ANALYTICAL_MATERIAL_TYPE_PARAM);
                Element materialElement = material == null ? null : m_activeDocument.GetElement(material.AsElementId());
                steel.Name = materialElement != null ? materialElement.Name : type.Name;
                double bend = type.StandardBendDiameter / FeetPerMetre;
                double stirrupBend = type.StirrupTieBendDiameter / FeetPerMetre;
                data.InfoData.Add_ReinfBar(new REXBar(type.Name, type.BarDiameter / FeetPerMetre, new REXBarParam(bend, bend, stirrupBend, steel)));
            }
            REXHook none = new REXHook(REX.DReinfColumn.Resources.Strings.Texts.ComboNull, 0.0, 0.0);
            data.InfoData.Add_ReinfHook(none);
            data.InfoData.Add_ReinfStirrupTieHook(none);
            foreach (RebarHookType type in new FilteredElementCollector(m_activeDocument).OfClass(typeof(RebarHookType)).Cast<RebarHookType>())
            {
                Parameter angle = type.get_Parameter(BuiltInParameter.REBAR_HOOK_ANGLE);
                REXHook hook = new REXHook(type.Name, angle == null ? 0.0 : angle.AsDouble(), 0.0);
                if (type.Style == RebarStyle.Standard)
                    data.InfoData.Add_ReinfHook(hook);
                else
                    data.InfoData.Add_ReinfStirrupTieHook(hook);
            }
            foreach (RebarCoverType type in new FilteredElementCollector(m_activeDocument).OfClass(typeof(RebarCoverType)).Cast<RebarCoverType>())
                data.InfoData.Add_ReinfCover(new REXCover(type.Name, type.CoverDistance / FeetPerMetre));
        }

        private REXBar FindBar(string name, REXBar current)
        {
            foreach (REXBar bar in ((Extension)ThisExtension).Data.InfoData.CollectionReinfBar)
            {
                if (bar.Name == name)
                    return bar;
            }
            return current;
        }

        /// <summary>
        /// The rebars found on the columns (SearchBarInObject) are deleted from the document.
        /// </summary>
        private void OnDeleteRebar()
        {
            foreach (Element rebar in m_delRebarREX)
            {
                if (rebar.IsValidObject)
                    m_activeDocument.Delete(rebar.Id);
            }
            m_delRebarREX.Clear();
            foreach (Element part in m_delMountParts)
            {
                if (part.IsValidObject)
                    m_activeDocument.Delete(part.Id);
            }
            m_delMountParts.Clear();
        }

        /// <summary>
        /// The selection's concrete columns into the section manager; an error of the module when there is none.
        /// </summary>
        private bool OnInitializeSelection(List<object> selected)
        {
            Extension ext = (Extension)ThisExtension;
            m_REXSectMng.Clear();
            bool anyInstance = false;
            foreach (object item in selected)
            {
                FamilyInstance instance = item as FamilyInstance;
                if (instance == null)
                    continue;
                anyInstance = true;
                if (AddNewFamilyInst(instance))
                    m_REXSectMng.Add(instance);
            }
            if (!anyInstance)
            {
                ext.GenerateError(REX.DReinfColumn.Resources.Strings.Texts.ErrorSelectType, REXErrorLevel.VALIDITY_INVALID_ELEMENT);
                return false;
            }
            if (m_REXSectMng.Count == 0)
            {
                ext.GenerateError(REX.DReinfColumn.Resources.Strings.Texts.ErrorElement, REXErrorLevel.VALIDITY_INVALID_ELEMENT);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The column's geometry and reinforcement to the analysis host's RC column (Revit2Robot): with the geometry the
        /// heights, the section and its dimensions (the analysis host's factory writes them) and the number of columns it
        /// stands for; with the reinforcement the generated bars, dowels and stirrups in
        /// place of the column's parametric bars (as ReinfFactoryRobot.OnRun writes them; a frozen reinforcement stays as
        /// it is), frozen when asked.
        /// </summary>
        private void SendToRobot(Extension ext)
        {
            if (m_TransferGeometry)
            {
                new ReinfFactoryRobot(ext).SaveGeomInRCT(m_RobotColumn);
                m_RobotColumn.NumberOfElements = m_Settings.ElementIDs.Count;
            }

            butl.RCReinforcement reinforcement = (butl.RCReinforcement)m_RobotColumn.Reinforcement;
            if (!m_TransferReinforcement || reinforcement.IsFrozen || !ext.Robot.Connect())
                return;
            TakeStoredBars(ext);
            RnfColParam param;
            RnfColSteelElemParam steel;
            GetColumnParameters(ext.Data, out param, out steel);
            RnfColReinforcement reinf = new AREXRnfColMngr().GetColReinf(ref param, steel);

            // the generator's coordinates on the analysis host's column: its axis first, the section's from its box's
            // corner as the generator has them here (ReinfFactoryRobot moves the host's centred section there)
            TransformDbl transform = new TransformDbl();
            transform.BasisX = new double[] { 0, 0, 1 };
            transform.BasisY = new double[] { 1, 0, 0 };
            transform.BasisZ = new double[] { 0, 1, 0 };
            transform.Origin = new double[] { 0, 0, 0 };
            REX.Common.Robot.RobotReinfSettings settings = new REX.Common.Robot.RobotReinfSettings(m_Settings);
            settings.LongSteelName = ext.Data.FormsRnfB.ParamMain.Material.Name;
            settings.TranSteelName = ext.Data.FormsRnfS.ParamMain.Material.Name;
            REX.Common.Robot.RobotImport robot = new REX.Common.Robot.RobotImport(ext.Robot.RobotApplication, settings);
            REX.Common.Robot.Reinforcement.AREXRnf2RobotRebarNew converter = new REX.Common.Robot.Reinforcement.AREXRnf2RobotRebarNew(robot.GetNewRobotReinfShapeCode(), transform);

            List<REX.Common.Robot.Reinforcement.RobotRebarNew> bars = new List<REX.Common.Robot.Reinforcement.RobotRebarNew>();
            List<REX.Common.Robot.Reinforcement.RobotRebarNew> stirrups = new List<REX.Common.Robot.Reinforcement.RobotRebarNew>();
            for (int i = 0; ext.Data.FormsRnfB.BarsExist && i < reinf.intBarNum; i++)
                bars.Add(converter.ConvertSimpleBar(reinf.Bar[i], reinf.Bar[i].dblHookStartLen, reinf.Bar[i].dblHookEndLen, reinf.Bar[i].dblHookBend, false));
            for (int i = 0; ext.Data.FormsRnfB.DowelsExist && i < reinf.intDowelNum; i++)
            {
                REX.Common.Robot.Reinforcement.RobotRebarNew dowel = converter.ConvertSimpleBar(reinf.Dowel[i], reinf.Dowel[i].dblHookStartLen, reinf.Dowel[i].dblHookEndLen, reinf.Dowel[i].dblHookBend, false);
                dowel.BarSubType = butl.IRCBarSubType.Cadwelding;
                bars.Add(dowel);
            }
            for (int i = 0; ext.Data.FormsRnfS.Exist && i < reinf.intStirNum; i++)
                stirrups.Add(RobotStirrup(converter, reinf.Stir[i], param.eStirType, reinf.DZone[i]));
            for (int i = 0; i < reinf.intAddStirNum; i++)
                stirrups.Add(RobotStirrup(converter, reinf.AddStir[i], RnfStirType.CLOSED, reinf.DAddZone[i]));
            for (int i = 0; ext.Data.FormsRnfDowelS.DowelStirrupsExist && i < reinf.intDowelStirNum; i++)
                stirrups.Add(RobotStirrup(converter, reinf.DowelStir[i], param.eDowelStirType, reinf.DDowelStirZone[i]));

            butl.RCSteel rcSteel = (butl.RCSteel)m_RobotColumn.Steel;
            m_RobotColumn.Reinforcement.RemoveParametric();
            robot.CreateRnf(ref reinforcement, ref rcSteel, ref bars, ref stirrups, null, REX.Common.Robot.RobotImport.eCreateRnfType.CreateParametric);
            ((butl.IRCReinforcement)reinforcement).Freeze(m_FreezeRobotReinforcement);
        }

        /// <summary>
        /// The bars, steels and hooks the stored data names, as the drawing through the API takes them (a run with no
        /// pages: the send to the analysis host and the way back).
        /// </summary>
        private void TakeStoredBars(Extension ext)
        {
            CreateNewFamilyBarHook();
            ext.Data.FormsRnfB.SetDefault();
            ext.Data.FormsRnfS.SetDefault();
            ext.Data.FormsRnfSAdd.SetDefault();
            ext.Data.FormsRnfDowelS.SetDefault();
        }

        /// <summary>
        /// A stirrup of the generator as the analysis host's column stirrup, set at each place of its zone.
        /// </summary>
        private static REX.Common.Robot.Reinforcement.RobotRebarNew RobotStirrup(REX.Common.Robot.Reinforcement.AREXRnf2RobotRebarNew converter, RnfStirrup stirrup, RnfStirType type, RnfDistZone[] zone)
        {
            REX.Common.Robot.Reinforcement.RobotRebarNew bar = converter.ConvertStir(stirrup, type, stirrup.dblHookStartLen, stirrup.dblHookBend, false, false);
            bar.BarType = butl.IRCBarType.Stirrup;
            bar.BarSubType = butl.IRCBarSubType.ColumnStandard;
            converter.SetInsPnts(bar, zone, true);
            return bar;
        }

        #endregion
    }
}
