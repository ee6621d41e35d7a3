/*
 * Collects Revit structural elements of one object type, turns each into a REXElement through an
 * analysis helper, finds the neighbouring elements that carry or sit on them, and checks that
 * every collected element matches the first one in length, section shape and support layout.
 * Callers add elements with Add and then call Analize, or AnalizeWall for wall openings. Analize
 * reloads concrete materials and rebar cover types, gathers candidate supports from a bounding-box
 * neighbour model, builds a point or span support for each element and records REXRevitException
 * errors. The other public members read levels, offsets, covers, names and parameters of the
 * stored elements by index, with index 0 behind the parameterless overloads. They also write
 * materials and covers back to the model, creating new types when no existing one matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Elements;
using REX.Common.Revit.Concrete;
using REX.Common.Structural.Material;
using REX.Common.Geometry;
using REX.Common.Structural.Concrete;

namespace REX.Common.Revit.Concrete
{
    /// <summary>
    /// Класс отоброжает сгруппированных объектов по заданному плейсменту
    /// </summary>
    class REXElementMngr : REXExtensionObject
    {

        /// <summary>
        /// Pairs an analysed element with the support description built for it. AddFamily fills
        /// GroupMain and an empty REXSupport; the support search in Analize or AnalizeWall later
        /// replaces GroupSupp with a point or span support built for the element's surroundings.
        /// </summary>
        protected class GroupElement
        {
            /// <summary>
            /// Базовый основной объект (Родной элемент конструкции)
            /// </summary>
            public REXElement GroupMain;
            /// <summary>
            /// Инофрмация про основную опору
            /// </summary>
            public REXSupport GroupSupp;
        }

        /// <summary>
        /// Данные по опоре для родного объекта
        /// </summary>
        private GroupElement m_GroupCommon;
        /// <summary>
        /// Список ошибок
        /// </summary>
        protected List<REXRevitException> m_Error;
        /// <summary>
        /// Список расчётных элементов
        /// </summary>
        protected List<GroupElement> m_GroupElement;
        /// <summary>
        /// Дополнительные элементов в модели
        /// </summary>
        protected Dictionary<long, REXBoundBoxRevitElement> m_BoxModel;
        /// <summary>
        /// Вспомогательные объекты
        /// </summary>
        protected List<Element> m_GroupElementSupp;
        /// <summary>
        /// Все материалы
        /// </summary>
        protected List<Material> m_mateTypes;
        /// <summary>
        /// Все защитные слои
        /// </summary>
        protected List<RebarCoverType> m_coverTypes;
        /// <summary>
        /// Turns Revit elements into REXElement objects with GetElemConcrete and moves them into
        /// another element's local frame with TransformElem. AddFamily and the support search both
        /// go through this one instance, so candidate supports and the analysed element are
        /// compared in the same local coordinate system.
        /// </summary>
        protected REXAnalyseElement m_RexProfilesAnalize;
        /// <summary>
        /// Документ revit
        /// </summary>
        protected Document m_activeDocument;
        /// <summary>
        /// Тип элемента
        /// </summary>
        protected REXObjectType m_ElementType;
        /// <summary>
        /// Дополнительные данные для выполнения функции
        /// </summary>
        protected ExternalCommandData m_commandData;
        /// <summary>
        /// Рабочая поверхность
        /// </summary>
        protected Autodesk.Revit.Creation.Application m_createDocument;

        #region Функции - вспомогательные элементы

        /// <summary>
        /// Length tolerance for span lengths, coincident support positions along an axis, element
        /// length comparison, circle radii and the Z-level tests in the support classifiers.
        /// </summary>
        protected const double m_Epsilon = 0.0001;
        /// <summary>
        /// Second tolerance, taken from REXGeometry.EpsilonRadian. It is used for offset
        /// comparison, cover distance matching, edge-inclusive position checks, equal-dimension
        /// tests on trapezoid sections and the near-parallel test between outline edges.
        /// </summary>
        protected readonly double m_Eps = REXGeometry.EpsilonRadian;

        #endregion

        /// <summary>
        /// Reads the command data, creation application and active document once, so every later
        /// Revit lookup in this object works on the document that was active at construction. All
        /// lists start empty and are filled only by Add and the analysis passes.
        /// </summary>
        public REXElementMngr(REXExtension Extension, REXObjectType ElementType)
            : base(Extension)
        {
            m_ElementType = ElementType;
            // CommandData is taken from the extension's Revit context; the application, creation
            // object and active document below are all derived from it.
            m_commandData = Extension.Revit.CommandData();
            m_createDocument = m_commandData.Application.Application.Create;
            m_activeDocument = m_commandData.Application.ActiveUIDocument.Document;
            m_mateTypes = new List<Material>();
            m_coverTypes = new List<RebarCoverType>();
            m_Error = new List<REXRevitException>();
            m_GroupElement = new List<GroupElement>();
            m_GroupElementSupp = new List<Element>();
            // The analyser is created once per manager and shared by AddFamily, the support search
            // and the wall-opening special case, so every REXElement here comes from the same
            // settings.
            m_RexProfilesAnalize = new REXAnalyseElement(m_commandData, true);
        }
        /// <summary>
        /// Тип элемента
        /// </summary>
        public REXObjectType ElementType
        {
            get { return m_ElementType; }
        }

        /// <summary>
        /// Очитска данных
        /// </summary>
        public void Clear()
        {
            // Drops the analysed elements, errors and candidate supports but keeps the material
            // and cover caches and the box model. The same manager can then take a new set of
            // elements; the caches are refilled by the next Analize anyway.
            if (m_GroupElement != null)
                m_GroupElement.Clear();
            if (m_Error != null)
                m_Error.Clear();
            if (m_GroupElementSupp != null)
                m_GroupElementSupp.Clear();
        }
        /// <summary>
        /// Закрытие объекта
        /// </summary>
        public void Close()
        {
            // Clear runs first so the element list is empty before the caches go. Afterwards
            // BoxModel returns null until the next Analize stores a model again.
            Clear();
            if (m_mateTypes != null)
                m_mateTypes.Clear();
            if (m_coverTypes != null)
                m_coverTypes.Clear();
            m_BoxModel = null;
        }

        /// <summary>
        /// Колличество объектов
        /// </summary>
        public int Count
        {
            // A null list counts as empty; the index-based accessors use the same bound through
            // CheckIteratorGroup.
            get { return (null != m_GroupElement) ? m_GroupElement.Count : 0; }
        }

        /// <summary>
        /// Добавить объект revit
        /// </summary>
        /// <param name="familyInst">FamilyInstance</param>
        public bool Add(Element familyInst)
        {
            // Only an element whose analysed shape passes the section rule for this manager's
            // ElementType is stored. A false result means nothing was added and Count is
            // unchanged.
            return AddFamily(familyInst);
        }

        /// <summary>
        /// Тестовая информация в модуле определения опор
        /// </summary>
        public string Information { get; set; } = "";

        /// <summary>
        /// Анализ
        /// </summary>
        public virtual bool Analize(bool suppAnalize, REXPlaceSupport placeSupport)
        {
            // Passing null neighbours makes the support search build its own bounding-box model
            // from the whole document.
            return Analize(suppAnalize, placeSupport, null);
        }

        /// <summary>
        /// Анализ
        /// </summary>
        public virtual bool Analize(bool suppAnalize, REXPlaceSupport placeSupport, Dictionary<long, REXBoundBoxRevitElement> neighbours)
        {
            // The given dictionary, possibly null, becomes BoxModel at once. SearchElementSupp
            // replaces it with a freshly built model when null. GetSupportTypeBeamNew later
            // indexes it by element id, so beam support typing needs every analysed element and
            // every candidate to have an entry.
            this.m_BoxModel = neighbours;
            // Errors and the reference element from a previous run are reset, so CheckParamElement
            // takes the first element of this run as the model all others are compared against.
            this.m_Error.Clear();
            m_GroupCommon = null;
            int count = m_GroupElement.Count;

            // Material and cover type lists are reloaded from the document on every analysis, so
            // types created since the last run are included.
            GetMaterialCoverTypes();
            // When suppAnalize is false, m_GroupElementSupp is left as it is. The support geometry
            // below then uses whatever candidates an earlier search produced, or none after Clear,
            // in which case every element gets supports only at its own ends.
            if (suppAnalize)
            {
                if (neighbours == null)
                    SearchElementSupp();
                else
                    SearchElementSupp(neighbours);
            }

            // Only straight beams are adjusted here. A nonzero base or top level offset lengthens
            // or shortens the beam axis before the supports are placed, so spans are measured on
            // the adjusted length.
            for (int i = 0; i <= count - 1; i++)//родной элемент ищем в списке объектов из плейсмента
            {
                REXElement groupMain = m_GroupElement[i].GroupMain;
                Element familyInstM = groupMain.familyInst;
                if (groupMain.typeElement == REXElementType.BEAM && groupMain.typeCurveObj == REXCurveType.CURVE_LINE)
                {
                    Parameter offsetBase = familyInstM.get_Parameter(BuiltInParameter.SCHEDULE_BASE_LEVEL_OFFSET_PARAM);
                    if (offsetBase != null)
                    {
                        double offsetBaseRvt = 0.0; ;
                        // The parameter is in feet; multiplying by 0.3048 gives metres. Example:
                        // 0.5 ft becomes 0.1524 m, so a start at X = 0 moves to X = -0.1524 and a
                        // 6 m length becomes 6.1524.
                        offsetBaseRvt = offsetBase.AsDouble() * 0.3048;//(Fт)
                        // Offsets within REXGeometry.EpsilonDouble of zero leave the beam
                        // untouched, so a start point is never rewritten for a rounding residue.
                        if (Math.Abs(offsetBaseRvt) > REXGeometry.EpsilonDouble)
                        {
                            XYZ newPntStart = new XYZ(groupMain.rvtStartPoint.X - offsetBaseRvt, groupMain.rvtStartPoint.Y, groupMain.rvtStartPoint.Z);
                            // The base section's face origin is moved to the new start X, so the
                            // section stays attached to the start of the axis.
                            XYZ sectionOrgX = groupMain.sectionBase.transformFace.Origin.Clone(); groupMain.sectionBase.transformFace.Origin = new XYZ(newPntStart.X, sectionOrgX.Y, sectionOrgX.Z);
                            groupMain.Set_StartPoint = newPntStart;
                            // Length grows by the signed offset. A negative offset moves the start
                            // toward +X and shortens the beam by the same amount.
                            groupMain.Length = groupMain.Length + offsetBaseRvt;
                        }
                    }

                    Parameter offsetTop = familyInstM.get_Parameter(BuiltInParameter.SCHEDULE_TOP_LEVEL_OFFSET_PARAM);
                    if (offsetTop != null)
                    {
                        double offsetTopRvt = 0.0;//(Fт)
                        offsetTopRvt = offsetTop.AsDouble() * 0.3048;//(Fт)
                        if (Math.Abs(offsetTopRvt) > REXGeometry.EpsilonDouble)
                        {
                            // The top offset moves the end point along X by +offset, mirroring the
                            // base case, and the length changes by the same amount.
                            groupMain.Set_EndPoint = new XYZ(groupMain.rvtEndPoint.X + offsetTopRvt, groupMain.rvtEndPoint.Y, groupMain.rvtEndPoint.Z);
                            groupMain.Length = groupMain.Length + offsetTopRvt;
                        }
                    }
                }
            }

            // Each element gets its support layout. A false result means no span between supports
            // was found, which is reported as SPAN_NOT_EXIST; the loop goes on with the remaining
            // elements.
            for (int i = 0; i <= count - 1; i++)//определяет координаты начала и конца сегментов опор
            {
                Element familyInst = m_GroupElement[i].GroupMain.familyInst;
                if (!GetGeomParamSupport(m_GroupElement[i], placeSupport))
                    m_Error.Add(new REXRevitException(familyInst.Name, REXError.SPAN_NOT_EXIST));//сегмент не существует
            }

            //Получить данные секций
            for (int i = 0; i <= m_GroupElement.Count - 1; i++)//проверяет и определяет тип сегментов
            {
                Element instFamMain = m_GroupElement[i].GroupMain.familyInst;
                // The first element that reaches CheckParamElement becomes the reference. Every
                // later one must match it in length, sections and support layout, otherwise a
                // DIFFERENT_SECT error names that element.
                if (!CheckParamElement(m_GroupElement[i]))
                    m_Error.Add(new REXRevitException(instFamMain.Name, REXError.DIFFERENT_SECT));//разное сечение
            }


            // True only if neither pass recorded an error; the errors stay readable through
            // REXException until the next run or Clear.
            if (m_Error.Count > 0)
                return false;

            return true;
        }

        /// <summary>
        /// Анализ
        /// </summary>
        public virtual bool AnalizeWall(REXWallAdvanced wallAdv)
        {
            // Wall variant: instead of searching the model, the openings of the given
            // REXWallAdvanced become CENTER supports of every stored element. No candidate search
            // and no span check happen, so only section mismatches can produce errors.
            this.m_Error.Clear();
            m_GroupCommon = null;
            int count = m_GroupElement.Count;

            GetMaterialCoverTypes();

            for (int i = 0; i <= count - 1; i++)//родной элемент ищем в списке объектов из плейсмента
            {
                // The wall overload returns nothing, so no SPAN_NOT_EXIST error can come from this
                // pass.
                GetGeomParamSupport(m_GroupElement[i], wallAdv);//определяет координаты начала и конца сегментов опор
            }

            //Получить данные секций
            for (int i = 0; i <= count - 1; i++)//проверяет и определяет тип сегментов
            {
                Element instFamMain = m_GroupElement[i].GroupMain.familyInst;
                if (!CheckParamElement(m_GroupElement[i]))
                    m_Error.Add(new REXRevitException(instFamMain.Name, REXError.DIFFERENT_SECT));//разное сечение
            }


            if (m_Error.Count > 0)
                return false;

            return true;
        }

        /// <summary>
        /// Установить защитные слои
        /// </summary>
        public bool SetCover(REXCover coverOther,
                             REXCover coverTop, REXCover coverBot, REXCover coverExt, REXCover coverInt)
        {
            // Per-element results are ignored, so this overload returns true even when some
            // elements were not updated.
            int count = m_GroupElement.Count;
            for (int index = 0; index < count; index++)
            {
                SetCover(index, coverOther, coverTop, coverBot, coverExt, coverInt);
            }
            return true;
        }

        /// <summary>
        /// Установить защитные слои для iter объекта
        /// </summary>
        public bool SetCover(
                int indexElement,
                REXCover coverOther, REXCover coverTop, REXCover coverBot, REXCover coverExt, REXCover coverInt)
        {
            // An invalid index returns false before any cover type is searched or created.
            if (CheckIteratorGroup(indexElement))
            {
                Element family = m_GroupElement[indexElement].GroupMain.familyInst;
                // The five covers are resolved independently; SearchCoverObject may create a new
                // RebarCoverType in the document for each one that has no match by name and
                // distance.
                RebarCoverType revCoverOther = SearchCoverObject(coverOther);
                RebarCoverType revCoverTop = SearchCoverObject(coverTop);
                RebarCoverType revCoverBot = SearchCoverObject(coverBot);
                RebarCoverType revCoverExt = SearchCoverObject(coverExt);
                RebarCoverType revCoverInt = SearchCoverObject(coverInt);
                return REXUtilities.SetCover(family, revCoverOther, revCoverTop, revCoverBot, revCoverExt, revCoverInt);
            }
            return false;
        }

        /// <summary>
        /// Установить защитные слои
        /// </summary>
        public bool SetCover(
                Element family,
                REXCover coverOther, REXCover coverTop, REXCover coverBot, REXCover coverExt, REXCover coverInt)
        {
            // A null element returns false; otherwise the element does not have to be one of the
            // stored ones.
            if (null != family)
            {
                RebarCoverType revCoverOther = SearchCoverObject(coverOther);
                RebarCoverType revCoverTop = SearchCoverObject(coverTop);
                RebarCoverType revCoverBot = SearchCoverObject(coverBot);
                RebarCoverType revCoverExt = SearchCoverObject(coverExt);
                RebarCoverType revCoverInt = SearchCoverObject(coverInt);
                return REXUtilities.SetCover(family, revCoverOther, revCoverTop, revCoverBot, revCoverExt, revCoverInt);
            }
            return false;
        }

        /// <summary>
        /// Установить основные данные материала
        /// </summary>
        /// <param name="myMaterial">PhysicalMaterial</param>
        public bool SetMaterial(REXMaterialConcrete myMaterial)
        {
            // Per-element results are ignored and true is returned, as in the SetCover loop.
            int count = m_GroupElement.Count;
            for (int index = 0; index < count; index++)
            {
                SetMaterial(index, myMaterial);
            }
            return true;
        }

        /// <summary>
        /// установить материал для заданного objectfem
        /// </summary>
        /// <param name="myMaterial">PhysicalMaterial</param>
        public bool SetMaterial(int indexElement, REXMaterialConcrete myMaterial)
        {
            // An invalid index or a null material returns false; otherwise the material is found
            // or created by SearchMaterialObject before being assigned.
            if (CheckIteratorGroup(indexElement))
            {
                if (null != myMaterial)
                {
                    Element family = m_GroupElement[indexElement].GroupMain.familyInst;
                    Material revMaterial = SearchMaterialObject(myMaterial);
                    return REXUtilities.SetMaterial(family, revMaterial);
                }
            }
            return false;
        }

        /// <summary>
        /// список защитных слоев
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<RebarCoverType> FamilyCover
        {
            // ReadOnlyCollection wraps the live list instead of copying it, so a collection held
            // by a caller shows the reload that each Analize performs.
            get { return new System.Collections.ObjectModel.ReadOnlyCollection<RebarCoverType>(this.m_coverTypes); }
        }

        /// <summary>
        /// список материалов элементов
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<Material> FamilyMaterial
        {
            // Same wrapping as FamilyCover: only concrete and precast concrete materials, plus any
            // created here, appear in it.
            get { return new System.Collections.ObjectModel.ReadOnlyCollection<Material>(this.m_mateTypes); }
        }

        /// <summary>
        /// ошибки анализа
        /// </summary>
        public List<REXRevitException> REXException
        {
            // The live error list is returned; the next Analize, AnalizeWall or Clear empties it.
            get { return this.m_Error; }
        }

        /// <summary>
        /// Базовый объект
        /// </summary>
        public REXElement REXElement()
        {
            // Parameterless overloads throughout read element 0 and give null, 0 or an empty value
            // when nothing was added.
            return this.REXElement(0);
        }

        /// <summary>
        /// Базовый объект
        /// </summary>
        public REXElement REXElement(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                return m_GroupElement[indexElement].GroupMain;
            }
            return null;
        }

        /// <summary>
        /// Данные плейсмента для родного объекта
        /// </summary>
        public REXSupport REXSupport()
        {
            return this.REXSupport(0);
        }

        /// <summary>
        /// Данные плейсмента для родного объекта
        /// </summary>
        public REXSupport REXSupport(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                // Before an analysis this is the empty REXSupport made in AddFamily; afterwards it
                // is the point or span support built for the element.
                return m_GroupElement[indexElement].GroupSupp;
            }
            return null;
        }

        /// <summary>
        /// Материал
        /// </summary>
        public REXMaterialConcrete REXMaterial()
        {
            return REXMaterial(0);
        }

        /// <summary>
        /// Материал
        /// </summary>
        public REXMaterialConcrete REXMaterial(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                Element family = m_GroupElement[indexElement].GroupMain.familyInst;
                // Anything GetREXMaterial returns that is not a REXMaterialConcrete, including
                // null, makes this method return null.
                REXMaterialConcrete materialConcrete = REXUtilities.GetREXMaterial(m_activeDocument, family) as REXMaterialConcrete;
                if (null != materialConcrete)
                {
                    // Values read from Revit are converted to REX units in place before the object
                    // is handed out.
                    ConvertMaterialToRexUnit(materialConcrete);
                    return materialConcrete;
                }
            }
            return null;
        }

        /// <summary>
        /// Параметры секции колонны
        /// </summary>
        public ParamSection SectionParam(REXSectionTypeCut SectCut)
        {
            return SectionParam(0, SectCut);
        }

        /// <summary>
        /// Параметры секции колонны
        /// </summary>
        public ParamSection SectionParam(int indexElement, REXSectionTypeCut SectCut)
        {
            if (CheckIteratorGroup(indexElement))//проверяет позицию эл в листе
            {
                // Cut types other than the four listed, and invalid indexes, give an empty
                // ParamSection instead of null.
                if (SectCut == REXSectionTypeCut.BASE)
                    return m_GroupElement[indexElement].GroupMain.sectionBase;
                else if (SectCut == REXSectionTypeCut.TOP)
                    return m_GroupElement[indexElement].GroupMain.sectionTop;
                else if (SectCut == REXSectionTypeCut.LONG)
                    return m_GroupElement[indexElement].GroupMain.sectionLong;
                else if (SectCut == REXSectionTypeCut.WIDTH)
                    return m_GroupElement[indexElement].GroupMain.sectionWidth;
            }
            return new ParamSection();
        }

        /// <summary>
        /// Объект revit
        /// </summary>
        public Element FamilyObj()
        {
            return this.FamilyObj(0);
        }

        /// <summary>
        /// Объект revit
        /// </summary>
        public Element FamilyObj(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                return m_GroupElement[indexElement].GroupMain.familyInst;
            }
            return null;
        }

        /// <summary>
        /// Геометрическая длина
        /// </summary>
        public double Length()
        {
            return Length(0);
        }

        /// <summary>
        /// Геометрическая длина
        /// </summary>
        public double Length(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                // The result adds half of each end support's width to the element length, except
                // when that end's connection flags include any of the three separate kinds, which
                // count as zero width. Example: length 6.0, start support 0.3 wide, end 0.4 wide
                // gives 6.0 + 0.15 + 0.2 = 6.35; with DOWN_SEPERATE at the start it is 6.2.
                double length = m_GroupElement[indexElement].GroupMain.Length;
                // Only span supports add widths; a point support or an element analysed without
                // spans returns the stored length unchanged.
                REXSupportSpan suppSpan = this.REXSupport(indexElement) as REXSupportSpan;
                if (suppSpan != null)
                {
                    int iStart = 0;
                    double suppWidth = suppSpan.Get_WidthSupp(iStart);
                    REXTypeSupportConnect TypeSuppConnectStart = suppSpan.Get_TypeSuppConnect(iStart);
                    if ((TypeSuppConnectStart & REXTypeSupportConnect.DOWN_SEPERATE) != 0)
                        suppWidth = 0;
                    if ((TypeSuppConnectStart & REXTypeSupportConnect.CENTER_SEPRATE) != 0)
                        suppWidth = 0;
                    if ((TypeSuppConnectStart & REXTypeSupportConnect.UP_SEPERATE) != 0)
                        suppWidth = 0;
                    length = length + suppWidth / 2;

                    int iEnd = suppSpan.Get_CountSupp - 1;
                    suppWidth = suppSpan.Get_WidthSupp(iEnd);
                    REXTypeSupportConnect TypeSuppConnectEnd = suppSpan.Get_TypeSuppConnect(iEnd);
                    if ((TypeSuppConnectEnd & REXTypeSupportConnect.DOWN_SEPERATE) != 0)
                        suppWidth = 0;
                    if ((TypeSuppConnectEnd & REXTypeSupportConnect.CENTER_SEPRATE) != 0)
                        suppWidth = 0;
                    if ((TypeSuppConnectEnd & REXTypeSupportConnect.UP_SEPERATE) != 0)
                        suppWidth = 0;
                    length = length + suppWidth / 2;
                }
                return length;
            }
            return 0;
        }

        /// <summary>
        /// Есть ли опоры по геометрии данного элемента
        /// </summary>
        public bool ExistSupport()
        {
            return ExistSupport(0);
        }

        /// <summary>
        /// Есть ли опоры по геометрии данного элемента
        /// </summary>
        public bool ExistSupport(int indexElement)
        {
            REXSupport suppObj = this.REXSupport(indexElement);
            if (suppObj != null)
            {
                // True as soon as one support both exists and has a type other than NULL; span
                // ends that carry no element do not count.
                for (int i = 0; i < suppObj.Get_CountSupp; i++)
                {
                    if (suppObj.Get_ExistSupp(i))
                        if (suppObj.Get_TypeSupp(i) != REXTypeSupport.NULL)
                            return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Получить материал семейства
        /// </summary>
        /// <param name="family">Family</param>
        ///<returns>материал класса Material или ошибка Null если семейство не имеет материала</returns>
        public Material GetMaterial(Element family)
        {
            if (null != family)
            {
                // Reads the material through REXUtilities in the active document; a null element
                // gives null without a lookup.
                return REXUtilities.GetMaterial(m_activeDocument, family);
            }
            return null;
        }

        /// <summary>
        /// Есть ли смещения в элементах
        /// </summary>
        public bool GetCheckOffsetParam()
        {
            // Both offsets of every element are compared with element 0 within m_Eps; any
            // difference makes the result false. With no elements the index-0 reads return 0, the
            // loops do not run and the result is true.
            double offset = GetOffset1(0);
            for (int index = 1; index < m_GroupElement.Count; index++)
            {
                if (Math.Abs(offset - GetOffset1(index)) > m_Eps)
                    return false;
            }
            offset = GetOffset2(0);
            for (int index = 0; index < m_GroupElement.Count; index++)
            {
                if (Math.Abs(offset - GetOffset2(index)) > m_Eps)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Есть ли смещения в элементах
        /// </summary>
        public bool GetCheckLevelParam()
        {
            // Level names are compared as exact strings; with no elements the result is true.
            string level = GetLevel1(0);
            for (int index = 1; index < m_GroupElement.Count; index++)
            {
                if (level != GetLevel1(index))
                    return false;
            }
            level = GetLevel2(0);
            for (int index = 1; index < m_GroupElement.Count; index++)
            {
                if (level != GetLevel2(index))
                    return false;
            }
            return true;
        }

        public string GetLevel1()
        {
            // Returns the level name shared by all elements, or an empty string as soon as one
            // element differs from element 0.
            string level = GetLevel1(0);
            for (int index = 1; index < m_GroupElement.Count; index++)
            {
                if (level != GetLevel1(index))
                    return "";
            }
            return level;
        }

        public string GetLevel1(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                return GetLevel1(m_GroupElement[indexElement].GroupMain);
            }
            return "";
        }

        public string GetLevel1(REXElement elemObj)
        {
            // The first level depends on the manager's type: beams use the reference level,
            // columns the base level, walls and openings the wall base constraint, footings,
            // piles, pile caps and retaining walls the family level. Floors and unlisted types
            // have no level and give an empty string.
            switch (m_ElementType)
            {
                case REXObjectType.BEAM:
                    return GetLevelReferences(elemObj.familyInst);
                case REXObjectType.COLUMN:
                    return GetLevelBase(elemObj.familyInst);
                case REXObjectType.CONT_FOOTING:
                    return GetLevel(elemObj.familyInst);
                case REXObjectType.FLOOR:
                    return "";
                case REXObjectType.FOOTING:
                    return GetLevel(elemObj.familyInst);
                case REXObjectType.OPENING:
                    return GetLevelBaseWall(elemObj.familyInst);
                case REXObjectType.PILE:
                    return GetLevel(elemObj.familyInst);
                case REXObjectType.PILE_CAP:
                    return GetLevel(elemObj.familyInst);
                case REXObjectType.WALL:
                    return GetLevelBaseWall(elemObj.familyInst);
                case REXObjectType.RETAINING_WALL:
                    if (elemObj.typeElement == REXElementType.WALL)
                        return GetLevel(elemObj.familyInst);
                    else
                        return GetLevel(elemObj.familyInst);
                default:
                    return "";
            }
        }

        public double GetRealLevel1(REXElement elemObj)
        {
            // Only columns report a numeric base elevation; every other type returns 0.
            if (this.m_ElementType == REXObjectType.COLUMN)
            {
                return GetRealLevelBase(elemObj.familyInst);
            }
            return 0;
        }

        public string GetLevel2()
        {
            string level = GetLevel2(0);
            for (int index = 1; index < m_GroupElement.Count; index++)
            {
                if (level != GetLevel2(index))
                    return "";
            }
            return level;
        }

        public string GetLevel2(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                return GetLevel2(m_GroupElement[indexElement].GroupMain);
            }
            return "";
        }

        public string GetLevel2(REXElement elemObj)
        {
            // Mirrors GetLevel1 except that columns use the top level and walls and openings the
            // wall top constraint; beams and foundation types return the same level as the first
            // one.
            switch (this.m_ElementType)
            {
                case REXObjectType.BEAM:
                    return GetLevelReferences(elemObj.familyInst);
                case REXObjectType.COLUMN:
                    return GetLevelTop(elemObj.familyInst);
                case REXObjectType.CONT_FOOTING:
                    return GetLevel(elemObj.familyInst);
                case REXObjectType.FLOOR:
                    return "";
                case REXObjectType.FOOTING:
                    return GetLevel(elemObj.familyInst);
                case REXObjectType.OPENING:
                    return GetLevelTopWall(elemObj.familyInst);
                case REXObjectType.PILE:
                    return GetLevel(elemObj.familyInst);
                case REXObjectType.PILE_CAP:
                    return GetLevel(elemObj.familyInst);
                case REXObjectType.WALL:
                    return GetLevelTopWall(elemObj.familyInst);
                case REXObjectType.RETAINING_WALL:
                    if (elemObj.typeElement == REXElementType.WALL)
                        return GetLevel(elemObj.familyInst);
                    else
                        return GetLevel(elemObj.familyInst);
                default:
                    return "";
            }
        }

        public double GetRealLevel2(REXElement elemObj)
        {
            if (this.m_ElementType == REXObjectType.COLUMN)
            {
                return GetRealLevelTop(elemObj.familyInst);
            }
            return 0;
        }

        public double GetOffset1()
        {
            // Returns the shared first offset, or 0 when any element differs from element 0 by
            // more than m_Eps; a mixed group and a common zero offset therefore look the same.
            double offset = GetOffset1(0);
            for (int index = 1; index < m_GroupElement.Count; index++)
            {
                if (Math.Abs(offset - GetOffset1(index)) > m_Eps)
                    return 0;
            }
            return offset;
        }

        public double GetOffset1(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                return GetOffset1(m_GroupElement[indexElement].GroupMain);
            }
            return 0;
        }

        public double GetOffset1(REXElement elemObj)
        {
            // Beams use the start elevation, columns the base offset, walls and openings the wall
            // base offset, foundation types the foundation elevation; floors and unlisted types
            // give 0.
            switch (this.m_ElementType)
            {
                case REXObjectType.BEAM:
                    return GetOffsetStart(elemObj.familyInst);
                case REXObjectType.COLUMN:
                    return GetOffsetBase(elemObj.familyInst);
                case REXObjectType.CONT_FOOTING:
                    return GetOffset(elemObj.familyInst);
                case REXObjectType.FLOOR:
                    return 0;
                case REXObjectType.FOOTING:
                    return GetOffset(elemObj.familyInst);
                case REXObjectType.OPENING:
                    return GetOffsetBaseWall(elemObj.familyInst);
                case REXObjectType.PILE:
                    return GetOffset(elemObj.familyInst);
                case REXObjectType.PILE_CAP:
                    return GetOffset(elemObj.familyInst);
                case REXObjectType.WALL:
                    return GetOffsetBaseWall(elemObj.familyInst);
                case REXObjectType.RETAINING_WALL:
                    if (elemObj.typeElement == REXElementType.WALL)
                        return GetOffset(elemObj.familyInst);
                    else
                        return GetOffset(elemObj.familyInst);
                default:
                    return 0;
            }
        }

        public double GetOffset2()
        {
            double offset = GetOffset2(0);
            for (int index = 1; index < m_GroupElement.Count; index++)
            {
                if (Math.Abs(offset - GetOffset2(index)) > m_Eps)
                    return 0;
            }
            return offset;
        }

        public double GetOffset2(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                return GetOffset2(m_GroupElement[indexElement].GroupMain);
            }
            return 0;
        }

        public double GetOffset2(REXElement elemObj)
        {
            // Beams use the end elevation, columns the top offset, walls and openings the wall top
            // offset; foundation types return the same elevation as the first offset.
            switch (this.m_ElementType)
            {
                case REXObjectType.BEAM:
                    return GetOffsetEnd(elemObj.familyInst);
                case REXObjectType.COLUMN:
                    return GetOffsetTop(elemObj.familyInst);
                case REXObjectType.CONT_FOOTING:
                    return GetOffset(elemObj.familyInst);
                case REXObjectType.FLOOR:
                    return 0;
                case REXObjectType.FOOTING:
                    return GetOffset(elemObj.familyInst);
                case REXObjectType.OPENING:
                    return GetOffsetTopWall(elemObj.familyInst);
                case REXObjectType.PILE:
                    return GetOffset(elemObj.familyInst);
                case REXObjectType.PILE_CAP:
                    return GetOffset(elemObj.familyInst);
                case REXObjectType.WALL:
                    return GetOffsetTopWall(elemObj.familyInst);
                case REXObjectType.RETAINING_WALL:
                    if (elemObj.typeElement == REXElementType.WALL)
                        return GetOffset(elemObj.familyInst);
                    else
                        return GetOffset(elemObj.familyInst);
                default:
                    return 0;
            }
        }

        public string GetCover(REXElement elemObj)
        {
            if (elemObj != null)
            {
                // Every listed type reads the 'other' cover parameter. Unlisted types and a null
                // element give an empty name.
                switch (this.m_ElementType)
                {
                    case REXObjectType.FOUNDATION:
                    case REXObjectType.BEAM:
                    case REXObjectType.BRACE:
                    case REXObjectType.CONT_FOOTING:
                    case REXObjectType.FLOOR:
                    case REXObjectType.FOOTING:
                    case REXObjectType.OPENING:
                    case REXObjectType.PARAPET:
                    case REXObjectType.PILE:
                    case REXObjectType.PILE_CAP:
                    case REXObjectType.RETAINING_WALL:
                    case REXObjectType.WALL:
                    case REXObjectType.COLUMN:
                        {
                            return GetElementCover(elemObj.familyInst, REXTypeCover.COVER_OTHER);
                        }
                    default:
                        return "";
                }
            }
            return "";
        }

        public string GetCover(REXElement elemObj, REXTypeCover coverType)
        {
            if (elemObj != null)
            {
                // Same type list as the single-argument overload, but the caller chooses which of
                // the cover parameters is read.
                switch (this.m_ElementType)
                {
                    case REXObjectType.FOUNDATION:
                    case REXObjectType.BEAM:
                    case REXObjectType.BRACE:
                    case REXObjectType.CONT_FOOTING:
                    case REXObjectType.FLOOR:
                    case REXObjectType.FOOTING:
                    case REXObjectType.OPENING:
                    case REXObjectType.PARAPET:
                    case REXObjectType.PILE:
                    case REXObjectType.PILE_CAP:
                    case REXObjectType.RETAINING_WALL:
                    case REXObjectType.WALL:
                    case REXObjectType.COLUMN:
                        {
                            return GetElementCover(elemObj.familyInst, coverType);
                        }
                    default:
                        return "";
                }
            }
            return "";
        }

        public int[] GetCutSectHeight(double[] section)
        {
            // The flat double array is turned into points first; the XYZArray overload does the
            // work.
            XYZArray sectionConvert = REXGeometryRvt.DoubleArrayToXYZArray(section);
            return GetCutSectHeight(sectionConvert);
        }

        public int[] GetCutSectHeight(XYZArray section)
        {
            int indexAngleSideMin = 0, indexAngleSideMax = 0;
            // GetAngleSection fills the indexes of the minimum- and maximum-angle corners. The
            // height cut runs from the minimum corner to the corner two positions after it, with
            // that offset index passed to REXGeometry.GetIndex together with the point count.
            // Example: a four-corner section whose minimum corner is 1 gives the pair 1 and 3.
            REXGeometryRvt.GetAngleSection(section, ref indexAngleSideMin, ref indexAngleSideMax);
            int index1 = indexAngleSideMin + 2;
            int index2 = REXGeometry.GetIndex(section.Size, index1);

            int[] result = { indexAngleSideMin, index2 };
            return result;
        }

        public int[] GetCutSectWidth(double[] section)
        {
            XYZArray sectionConvert = REXGeometryRvt.DoubleArrayToXYZArray(section);
            return GetCutSectWidth(sectionConvert);
        }

        public int[] GetCutSectWidth(XYZArray section)
        {
            int indexAngleSideMin = 0, indexAngleSideMax = 0;
            // The width cut uses the two neighbours of the minimum-angle corner, one before and
            // one after it. Both offsets go through GetIndex with the point count, which is how
            // index 0 gets a predecessor.
            REXGeometryRvt.GetAngleSection(section, ref indexAngleSideMin, ref indexAngleSideMax);
            int index1 = indexAngleSideMin - 1;
            int index2 = indexAngleSideMin + 1;
            index1 = REXGeometry.GetIndex(section.Size, index1);
            index2 = REXGeometry.GetIndex(section.Size, index2);

            int[] result = { index1, index2 };
            return result;
        }

        public int[] GetTopBottom(double[] section)
        {
            XYZArray sectionConvert = REXGeometryRvt.DoubleArrayToXYZArray(section);
            return GetTopBottom(sectionConvert);
        }

        public int[] GetTopBottom(XYZArray section)
        {
            // Takes the width-cut pair and orders it so the first index has the lower or equal Y.
            // Sections with fewer than four points are returned in the width-cut order without the
            // Y test.
            int[] intArray = GetCutSectWidth(section);
            if (section.Size >= 4)
            {
                XYZ pnt1 = section[intArray[0]];
                XYZ pnt2 = section[intArray[1]];
                if (pnt1.Y > pnt2.Y)
                {
                    int tmpIndex = intArray[0]; intArray[0] = intArray[1]; intArray[1] = tmpIndex;
                }
            }
            return intArray;
        }
        /// <summary>
        /// Категория семейства
        /// </summary>
        public string GetCategoryName()
        {
            return GetCategoryName(0);
        }

        /// <summary>
        /// Категория семейства
        /// </summary>
        public string GetCategoryName(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                return m_GroupElement[indexElement].GroupMain.familyInst.Category.Name;
            }
            return "";
        }

        /// <summary>
        /// Имя семейства
        /// </summary>
        public string GetFamilyName()
        {
            return GetFamilyName(0);
        }

        /// <summary>
        /// Имя семейства
        /// </summary>
        public string GetFamilyName(int indexElement)
        {
            string famName = "";
            if (CheckIteratorGroup(indexElement))
            {
                Element elem = m_GroupElement[indexElement].GroupMain.familyInst;
                // The name comes from the element's type: a FamilySymbol gives its family's name,
                // a WallType gives its family-name parameter, and any other type or an invalid
                // index gives an empty string.
                Element docElem = m_activeDocument.GetElement(elem.GetTypeId());
                FamilySymbol symbol = docElem as FamilySymbol;

                if (symbol != null)
                {
                    return symbol.Family.Name;
                }
                WallType wallType = docElem as WallType;
                if (wallType != null)
                {
                    return REXGeometryRvt.GetParameterStr(wallType, BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM);
                }
                
            }
            return famName;
        }

        /// <summary>
        /// Имя типоразмера семейства
        /// </summary>
        public string GetSectionName()
        {
            return GetSectionName(0);
        }

        /// <summary>
        /// Имя типоразмера семейства
        /// </summary>
        public string GetSectionName(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                return m_GroupElement[indexElement].GroupMain.familyInst.Name;
            }
            return "";
        }

        public string GetFamilyNameComplete()
        {
            return GetFamilyNameComplete(0);
        }

        public string GetFamilyNameComplete(int indexElement)
        {
            // Joins family and section names with ' : '. Example: 'Beam' and '300x600' give 'Beam
            // : 300x600'; an invalid index gives just ' : '.
            string nameObj = GetFamilyName(indexElement);
            nameObj += " : ";
            nameObj += GetSectionName(indexElement);
            return nameObj;
        }

        /// <summary>
        /// Маркировка (Значение Mark)
        /// </summary>
        public string GetMark()
        {
            return GetMark(0);
        }

        /// <summary>
        /// Маркировка (Значение Mark)
        /// </summary>
        public string GetMark(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                Element family = m_GroupElement[indexElement].GroupMain.familyInst;
                if (family != null)
                {
                    // A missing mark parameter and an empty mark text both give an empty string.
                    Parameter param = family.get_Parameter(BuiltInParameter.ALL_MODEL_MARK);
                    if (param != null)
                    {
                        string rvtStr = param.AsString();
                        if (!String.IsNullOrEmpty(rvtStr))
                        {
                            return rvtStr;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Перерасчётный объём бетона коробки (Fт3)
        /// </summary>
        public double GetReinforcementVolume()
        {
            return GetReinforcementVolume(0);
        }

        /// <summary>
        /// Перерасчётный объём бетона коробки (Fт3)
        /// </summary>
        public double GetReinforcementVolume(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                Element family = m_GroupElement[indexElement].GroupMain.familyInst;
                if (family != null)
                {
                    // The computed host volume is read in Revit's internal units and converted to
                    // the extension's base volume unit; a missing parameter gives 0.
                    Parameter param = family.get_Parameter(BuiltInParameter.HOST_VOLUME_COMPUTED);
                    if (param != null)
                    {
                        double rvtDbl = param.AsDouble();
                        double rexDbl = ThisExtension.Units.BaseFromInterface(rvtDbl, EUnitType.VOLUME);
                        return rexDbl;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Угол поворота семейства (Граллусы)
        /// </summary>
        public double GetCrossSectionRotation()
        {
            return GetCrossSectionRotation(0);
        }

        /// <summary>
        /// Угол поворота семейства (Граллусы)
        /// </summary>
        public double GetCrossSectionRotation(int indexElement)
        {
            if (CheckIteratorGroup(indexElement))
            {
                Element family = m_GroupElement[indexElement].GroupMain.familyInst;
                if (family != null)
                {
                    // The cross-section rotation parameter is converted with the ANGLE unit type;
                    // an element without it gives 0.
                    Parameter param = family.get_Parameter(BuiltInParameter.STRUCTURAL_BEND_DIR_ANGLE);
                    if (param != null)
                    {
                        double rvtDbl = param.AsDouble();
                        double rexDbl = ThisExtension.Units.BaseFromInterface(rvtDbl, EUnitType.ANGLE);
                        return rexDbl;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Метки для дополнительных объектов
        /// </summary>
        public Dictionary<long, REXBoundBoxRevitElement> BoxModel
        {
            get { return m_BoxModel; }
        }
       
        /// <summary>
        /// Книга ревита
        /// </summary>
        public Document ActiveDocument
        {
            get { return m_activeDocument; }
        }

        public REXExtension Extension
        {
            // Exposes the extension passed to the constructor, the same object whose unit
            // converter is used throughout this class.
            get { return this.ThisExtension; }
        }

        /// <summary>
        /// Получить начальную и конечную точку с исходного тела для опоры
        /// </summary>
        public bool GetEdgePoints(REXElement groupMain, REXElement groupAdd,
            REXBoundBoxRevitElement main, REXBoundBoxRevitElement support, EBoundBoxLine lineType, 
            ref XYZ start, ref XYZ end)
        {
            // Both outputs are cleared first, so a false return always leaves start and end null.
            // GetSupportTypeBeamNew relies on this when it collects only the non-null points.
            start = null;
            end = null;

            REXxyz[] line;
            // Height lines come from the main element's plain bounding box; width lines use the
            // location-adjusted box, which needs the document.
            if (lineType == EBoundBoxLine.HEIGHT_MIN ||
                lineType == EBoundBoxLine.HEIGHT_MAX)
            {
                line = main.GetBoundingBoxLine(new BoundBoxAnalysisSetting(0), lineType);
            }
            else
                line = main.GetBoundingBoxLineFixedDueToLocation(new BoundBoxAnalysisSetting(0), lineType, m_activeDocument);

            // Only the first common edge found between the chosen line of the main box and the
            // support box is used; a null or empty result returns false.
            List<REXxyz[]> listLines = support.GetCommonEdgesWithIntersectionLine(line[0], line[1], true);
            if (listLines != null)
                if (listLines.Count > 0)
                {
                    REXxyz[] setLineFt = listLines[0];
                    if (lineType == EBoundBoxLine.HEIGHT_MIN ||
                        lineType == EBoundBoxLine.HEIGHT_MAX)
                    {
                        // Edge coordinates are converted from interface to base length units and
                        // then moved into the main element's local frame, so they can be compared
                        // with rvtStartPoint and rvtEndPoint.
                        start = new XYZ(ThisExtension.Units.BaseFromInterface(setLineFt[0].x, EUnitType.LENGTH),
                                        ThisExtension.Units.BaseFromInterface(setLineFt[0].y, EUnitType.LENGTH),
                                        ThisExtension.Units.BaseFromInterface(setLineFt[0].z, EUnitType.LENGTH));
                        start = REXGeometryRvt.TransformSinglePt2Local(start, groupMain.rvtTransform);
                        // For height lines only Z is kept from the edge; X and Y come from the
                        // main element's start and end points, giving vertical levels at the
                        // element's ends.
                        start = new XYZ(groupMain.rvtStartPoint.X, groupMain.rvtStartPoint.Y, start.Z);

                        end = new XYZ(ThisExtension.Units.BaseFromInterface(setLineFt[1].x, EUnitType.LENGTH),
                                      ThisExtension.Units.BaseFromInterface(setLineFt[1].y, EUnitType.LENGTH),
                                      ThisExtension.Units.BaseFromInterface(setLineFt[1].z, EUnitType.LENGTH));
                        end = REXGeometryRvt.TransformSinglePt2Local(end, groupMain.rvtTransform);
                        end = new XYZ(groupMain.rvtEndPoint.X, groupMain.rvtEndPoint.Y, end.Z);
                    }
                    else
                    {
                        start = new XYZ(ThisExtension.Units.BaseFromInterface(setLineFt[0].x, EUnitType.LENGTH),
                                                    ThisExtension.Units.BaseFromInterface(setLineFt[0].y, EUnitType.LENGTH),
                                                    ThisExtension.Units.BaseFromInterface(setLineFt[0].z, EUnitType.LENGTH));
                        start = REXGeometryRvt.TransformSinglePt2Local(start, groupMain.rvtTransform);
                        // For width lines only X is kept; Y and Z come from the main axis, giving
                        // positions along the element's length.
                        start = new XYZ(start.X, groupMain.rvtStartPoint.Y, groupMain.rvtStartPoint.Z);

                        end = new XYZ(ThisExtension.Units.BaseFromInterface(setLineFt[1].x, EUnitType.LENGTH),
                                      ThisExtension.Units.BaseFromInterface(setLineFt[1].y, EUnitType.LENGTH),
                                      ThisExtension.Units.BaseFromInterface(setLineFt[1].z, EUnitType.LENGTH));
                        end = REXGeometryRvt.TransformSinglePt2Local(end, groupMain.rvtTransform);
                        end = new XYZ(end.X, groupMain.rvtEndPoint.Y, groupMain.rvtEndPoint.Z);
                    }//по координатам высоты родного объекта
                    return true;
                }
            return false;
        }

        #region Функции - вспомогательные методы 

        /// <summary>
        /// Проверяет тип сечения у родного объекта по названию функции
        /// </summary>
        private bool CheckSection(REXElement RexElem)
        {
            // Chooses the shape rule for the manager's type. Types with no rule listed here, such
            // as OPENING, BRACE or FOUNDATION, reject every element, so AddFamily refuses them.
            if (this.m_ElementType == REXObjectType.BEAM) { return CheckBeam(RexElem); }
            else if (this.m_ElementType == REXObjectType.COLUMN) { return CheckColumn(RexElem); }
            else if (this.m_ElementType == REXObjectType.CONT_FOOTING) { return CheckWallFoundation(RexElem); }
            else if (this.m_ElementType == REXObjectType.FOOTING) { return CheckFooting(RexElem); }
            else if (this.m_ElementType == REXObjectType.WALL) { return CheckWall(RexElem); }
            else if (this.m_ElementType == REXObjectType.PILE_CAP) { return CheckPileCap(RexElem); }
            else if (this.m_ElementType == REXObjectType.PILE) { return CheckPile(RexElem); }
            else if (this.m_ElementType == REXObjectType.RETAINING_WALL) { return CheckRetainingWall(RexElem); }
            else if (this.m_ElementType == REXObjectType.PARAPET) { return CheckParapet(RexElem); }
            else if (this.m_ElementType == REXObjectType.FLOOR) { return CheckFloor(RexElem); }

            return false;
        }

        private bool CheckBeam(REXElement RexElem)
        {
            // Beams must be straight, analysed as BEAM and have a rectangular base section.
            if (RexElem.typeCurveObj == REXCurveType.CURVE_LINE &&
                RexElem.typeElement == REXElementType.BEAM &&
                RexElem.sectionBase != null && RexElem.sectionBase.type == REXSectionType.RECTANGLE)
            {
                return true;
            }
            return false;
        }

        private bool CheckColumn(REXElement RexElem)
        {
            // Columns must be straight, analysed as COLUMN, with a base section that is
            // rectangular, circular, free form or elliptical; any other section type is refused.
            if (RexElem.typeCurveObj == REXCurveType.CURVE_LINE &&
                RexElem.typeElement == REXElementType.COLUMN &&
                RexElem.sectionBase != null)
            {
                if (RexElem.sectionBase.type == REXSectionType.RECTANGLE)
                {
                    return true;
                }
                else if (RexElem.sectionBase.type == REXSectionType.CIRCLE)
                {
                    return true;
                }
                else if (RexElem.sectionBase.type == REXSectionType.FREE_FORM)
                {
                    return true;
                }
                else if (RexElem.sectionBase.type == REXSectionType.ELLIPS)
                {
                    return true;
                }
            }
            return false;
        }

        private bool CheckFooting(REXElement RexElem)
        {
            // All four sections must be present and of an accepted kind. Long and width sections
            // accept rectangle, free form, ellipse, or a trapezoid whose hadd and hadd2 agree
            // within m_Eps; base and top must be rectangles.
            bool checkBase = false;
            bool checkTop = false;
            bool checkLong = false;
            bool checkWidth = false;
            double angleBase = 0;
            double angleTop = 0;
            if (RexElem.typeCurveObj == REXCurveType.CURVE_LINE &&
                RexElem.typeElement == REXElementType.FOOTING)
            {
                if (RexElem.sectionBase != null)
                {
                    angleBase = RexElem.sectionBase.angle;
                    if (RexElem.sectionBase.type == REXSectionType.RECTANGLE)
                    {
                        checkBase = true;
                    }
                }

                if (RexElem.sectionTop != null)
                {
                    angleTop = RexElem.sectionTop.angle;
                    if (RexElem.sectionTop.type == REXSectionType.RECTANGLE)
                    {
                        checkTop = true;
                    }
                }

                if (RexElem.sectionLong != null)
                {
                    if (RexElem.sectionLong.type == REXSectionType.RECTANGLE)
                    {
                        checkLong = true;
                    }
                    if (RexElem.sectionLong.type == REXSectionType.FREE_FORM)
                    {
                        checkLong = true;
                    }
                    if (RexElem.sectionLong.type == REXSectionType.TRAP && Math.Abs(RexElem.sectionLong.Dimens.hadd - RexElem.sectionLong.Dimens.hadd2) < m_Eps)
                    {
                        checkLong = true;
                    }
                    if (RexElem.sectionLong.type == REXSectionType.ELLIPS)
                    {
                        checkLong = true;
                    }
                }
                if (RexElem.sectionWidth != null)
                {
                    if (RexElem.sectionWidth.type == REXSectionType.RECTANGLE)
                    {
                        checkWidth = true;
                    }
                    if (RexElem.sectionWidth.type == REXSectionType.FREE_FORM)
                    {
                        checkWidth = true;
                    }
                    if (RexElem.sectionWidth.type == REXSectionType.TRAP && Math.Abs(RexElem.sectionWidth.Dimens.hadd - RexElem.sectionWidth.Dimens.hadd2) < m_Eps)
                    {
                        checkWidth = true;
                    }
                    if (RexElem.sectionWidth.type == REXSectionType.ELLIPS)
                    {
                        checkWidth = true;
                    }
                }
            }
            // A rotation difference between base and top fails the base check even when both are
            // rectangles. Example: base angle 0 and top angle 0.1 rad fail.
            if (Math.Abs(angleBase - angleTop) > m_Eps)
            {
                checkBase = false;
            }
            return checkBase && checkTop && checkLong && checkWidth;
        }

        private bool CheckWallFoundation(REXElement RexElem)
        {
            // Continuous footings may follow any curve kind except double line and circular. Base
            // and top must be rectangle or TRAP_OLD, the width section rectangle, free form,
            // ellipse or a trapezoid with equal hadd values, and the axis must have horizontal
            // extent.
            bool checkBase = false;
            bool checkTop = false;
            bool checkTopLevel = true;
            bool checkWidth = false;
            bool checkPnt = false;
            if (RexElem.typeCurveObj != REXCurveType.CURVE_DOUBLE_LINE &&
                RexElem.typeCurveObj != REXCurveType.CURVE_CIRCUL &&
                RexElem.typeElement == REXElementType.FOOTING)
            {
                if (RexElem.sectionBase != null)
                {
                    if (RexElem.sectionBase.type == REXSectionType.RECTANGLE || RexElem.sectionBase.type == REXSectionType.TRAP_OLD)
                    {
                        checkBase = true;
                    }
                }
                if (RexElem.sectionTop != null)
                {
                    if (RexElem.sectionTop.type == REXSectionType.RECTANGLE || RexElem.sectionTop.type == REXSectionType.TRAP_OLD)
                    {
                        checkTop = true;
                    }
                }
                if (RexElem.sectionWidth != null)
                {
                    if (RexElem.sectionWidth.type == REXSectionType.RECTANGLE)
                    {
                        checkWidth = true;
                    }
                    if (RexElem.sectionWidth.type == REXSectionType.FREE_FORM)
                    {
                        checkWidth = true;
                    }
                    if (RexElem.sectionWidth.type == REXSectionType.TRAP && Math.Abs(RexElem.sectionWidth.Dimens.hadd - RexElem.sectionWidth.Dimens.hadd2) < m_Eps)
                    {
                        checkWidth = true;
                    }
                    if (RexElem.sectionWidth.type == REXSectionType.ELLIPS)
                    {
                        checkWidth = true;
                    }
                }
                // Start and end equal in both X and Y leave checkPnt false, so a footing whose
                // axis is vertical or a single point fails.
                if (!REXGeometry.IsEqual(RexElem.dblStartPoint[0], RexElem.dblEndPoint[0]) ||
                    !REXGeometry.IsEqual(RexElem.dblStartPoint[1], RexElem.dblEndPoint[1]))
                {
                    checkPnt = true;
                }
            }
            return checkBase && checkTop && checkTopLevel && checkWidth && checkPnt;
        }

        private bool CheckPileCap(REXElement RexElem)
        {
            // Pile caps need rectangular long and width sections. Base and top must be rectangles,
            // or trapezoids with w equal to w2, nonzero w and equal hadd values, and the two must
            // share type and angle.
            double angleBaseLow = 0.0;
            double angleTopLow = 0.0;
            bool checkBaseResult = false;
            bool checkTopResult = false;
            bool checkLongResult = false;
            bool checkWidthResult = false;
            REXSectionType typeSectionBaseLow = REXSectionType.NULL;
            REXSectionType typeSectionTopLow = REXSectionType.NULL;
            if (RexElem.typeCurveObj == REXCurveType.CURVE_LINE &&
                RexElem.typeElement == REXElementType.FOOTING)
            {
                if (RexElem.sectionBase != null)
                {
                    angleBaseLow = RexElem.sectionBase.angle;
                    typeSectionBaseLow = RexElem.sectionBase.type;
                    if (typeSectionBaseLow == REXSectionType.TRAP)
                    {
                        REXSectionDimens dimens = RexElem.sectionBase.Dimens;
                        // Example: a trapezoid with w = w2 = 1.2 and hadd = hadd2 passes, while w
                        // = 1.2 with w2 = 1.0 fails, as does w = w2 = 0.
                        if (Math.Abs(dimens.w - dimens.w2) < m_Eps &&
                            Math.Abs(dimens.w) > m_Eps &&
                            Math.Abs(dimens.hadd - dimens.hadd2) < m_Eps)
                            checkBaseResult = true;
                    }
                    if (typeSectionBaseLow == REXSectionType.RECTANGLE)
                    {
                        checkBaseResult = true;
                    }
                }

                if (RexElem.sectionTop != null)
                {
                    angleTopLow = RexElem.sectionTop.angle;
                    typeSectionTopLow = RexElem.sectionTop.type;
                    if (typeSectionTopLow == REXSectionType.TRAP)
                    {
                        REXSectionDimens dimens = RexElem.sectionTop.Dimens;
                        if (Math.Abs(dimens.w - dimens.w2) < m_Eps &&
                            Math.Abs(dimens.w) > m_Eps &&
                            Math.Abs(dimens.hadd - dimens.hadd2) < m_Eps)
                            checkTopResult = true;
                    }
                    if (typeSectionTopLow == REXSectionType.RECTANGLE)
                    {
                        checkTopResult = true;
                    }
                }

                if (RexElem.sectionLong != null)
                {
                    if (RexElem.sectionLong.type == REXSectionType.RECTANGLE)
                    {
                        checkLongResult = true;
                    }
                }
                if (RexElem.sectionWidth != null)
                {
                    if (RexElem.sectionWidth.type == REXSectionType.RECTANGLE)
                    {
                        checkWidthResult = true;
                    }
                }
                if (typeSectionBaseLow != typeSectionTopLow) checkBaseResult = false;
                if (Math.Abs(angleBaseLow - angleTopLow) > m_Eps) checkBaseResult = false;
            }
            return checkBaseResult && checkTopResult && checkLongResult && checkWidthResult;
        }

        private bool CheckPile(REXElement RexElem)
        {
            // Piles must be straight and have circular base and top sections. Long and width
            // sections may be absent, but when present they must be rectangles.
            bool checkBase = false;
            bool checkTop = false;
            bool checkLong = false;
            bool checkWidth = false;
            if (RexElem.typeCurveObj == REXCurveType.CURVE_LINE &&
                RexElem.typeElement == REXElementType.FOOTING)
            {
                if (RexElem.sectionBase != null)
                {
                    if (RexElem.sectionBase.type == REXSectionType.CIRCLE)
                    {
                        checkBase = true;
                    }
                }
                if (RexElem.sectionTop != null)
                {
                    if (RexElem.sectionTop.type == REXSectionType.CIRCLE)
                    {
                        checkTop = true;
                    }
                }
                if (RexElem.sectionLong != null)
                {
                    if (RexElem.sectionLong.type == REXSectionType.RECTANGLE)
                    {
                        checkLong = true;
                    }
                }
                else if (RexElem.sectionLong == null)
                {
                    checkLong = true;
                }
                if (RexElem.sectionWidth != null)
                {
                    if (RexElem.sectionWidth.type == REXSectionType.RECTANGLE)
                    {
                        checkWidth = true;
                    }
                }
                else if (RexElem.sectionWidth == null)
                {
                    checkWidth = true;
                }
            }
            return checkBase && checkTop && checkLong && checkWidth;
        }

        private bool CheckOpening(REXElement RexElem)
        {
            bool check = false;
            bool checkTop = true;
            bool checkTopLevel = true;
            bool checkWidth = true;
            if (RexElem.sectionLong != null &&
                RexElem.typeCurveObj == REXCurveType.CURVE_DOUBLE_LINE &&
                RexElem.typeElement == REXElementType.OPENING)
            {
                if (RexElem.sectionLong.type == REXSectionType.RECTANGLE)
                {
                    check = true;
                }
                if (RexElem.sectionLong.type == REXSectionType.CIRCLE)
                {
                    check = true;
                }
            }
            return check && checkTop && checkTopLevel && checkWidth;
        }

        private bool CheckWall(REXElement RexElem)
        {
            // Walls must be straight and have all four sections, each rectangular.
            bool checkBase = false;
            bool checkTop = false;
            bool checkLong = false;
            bool checkWidth = false;

            if (RexElem.typeCurveObj == REXCurveType.CURVE_LINE &&
                RexElem.typeElement == REXElementType.WALL)
            {
                if (RexElem.sectionBase != null && RexElem.sectionBase.type == REXSectionType.RECTANGLE)
                {
                    checkBase = true;
                }
                if (RexElem.sectionTop != null && RexElem.sectionTop.type == REXSectionType.RECTANGLE)
                {
                    checkTop = true;
                }
                if (RexElem.sectionLong != null && RexElem.sectionLong.type == REXSectionType.RECTANGLE)
                {
                    checkLong = true;
                }
                if (RexElem.sectionWidth != null && RexElem.sectionWidth.type == REXSectionType.RECTANGLE)
                {
                    checkWidth = true;
                }
            }
            return checkBase && checkTop && checkLong && checkWidth;
        }

        private bool CheckRetainingWall(REXElement RexElem)
        {
            // Retaining walls are analysed as FOOTING elements. Base and top must be rectangle or
            // TRAP_OLD. The width section must be rectangle, TRAP or TRAP_OLD; without a width
            // section the long section is checked against the same list.
            bool checkBase = false;
            bool checkTop = false;
            bool checkTopLevel = true;
            bool checkWidth = false;

            if (RexElem.typeCurveObj != REXCurveType.CURVE_DOUBLE_LINE &&
                RexElem.typeCurveObj != REXCurveType.CURVE_CIRCUL &&
                RexElem.typeElement == REXElementType.FOOTING &&
                RexElem.typeElement == REXElementType.FOOTING)
            {
                if (RexElem.sectionBase != null)
                {
                    if (RexElem.sectionBase.type == REXSectionType.RECTANGLE || RexElem.sectionBase.type == REXSectionType.TRAP_OLD)
                    {
                        checkBase = true;
                    }
                }
                if (RexElem.sectionTop != null)
                {
                    if (RexElem.sectionTop.type == REXSectionType.RECTANGLE || RexElem.sectionTop.type == REXSectionType.TRAP_OLD)
                    {
                        checkTop = true;
                    }
                }
                if (RexElem.sectionWidth != null)
                {
                    if (RexElem.sectionWidth.type == REXSectionType.RECTANGLE)
                    {
                        checkWidth = true;
                    }
                    if (RexElem.sectionWidth.type == REXSectionType.TRAP)
                    {
                        checkWidth = true;
                    }
                    if (RexElem.sectionWidth.type == REXSectionType.TRAP_OLD)
                    {
                        checkWidth = true;
                    }
                }
                if (RexElem.sectionWidth == null && RexElem.sectionLong != null)
                {
                    if (RexElem.sectionLong.type == REXSectionType.RECTANGLE)
                    {
                        checkWidth = true;
                    }
                    if (RexElem.sectionLong.type == REXSectionType.TRAP)
                    {
                        checkWidth = true;
                    }
                    if (RexElem.sectionLong.type == REXSectionType.TRAP_OLD)
                    {
                        checkWidth = true;
                    }
                }
            }
            return checkBase && checkTop && checkTopLevel && checkWidth;
        }

        private bool CheckParapet(REXElement RexElem)
        {
            // A straight element passes as a parapet when it is a beam with any base section or a
            // wall with a rectangular base section; other element kinds fail.
            bool checkBase = false;
            bool checkTop = true;
            bool checkTopLevel = true;
            bool checkWidth = true;
            if (RexElem.typeCurveObj == REXCurveType.CURVE_LINE)
            {
                if (RexElem.typeElement == REXElementType.BEAM)
                {
                    if (RexElem.sectionBase != null)
                    {
                        checkBase = true;
                    }
                }
                else if (RexElem.typeElement == REXElementType.WALL)
                {
                    if (RexElem.sectionBase != null && RexElem.sectionBase.type == REXSectionType.RECTANGLE)
                    {
                        checkBase = true;
                    }
                }
            }
            return checkBase && checkTop && checkTopLevel && checkWidth;
        }

        private bool CheckFloor(REXElement RexElem)
        {
            // Floors must be analysed as FLOOR with a double-line curve and have a base section.
            if (RexElem.typeCurveObj == REXCurveType.CURVE_DOUBLE_LINE &&
                RexElem.typeElement == REXElementType.FLOOR)
            {
                if (RexElem.sectionBase != null)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Находит остальные элементы в модели или те, на которые была реакция
        /// </summary>
        private void SearchElementSupp()
        {
            SearchElementSupp(null);
        }

        /// <summary>
        /// Находит остальные элементы в модели или те, на которые была реакция
        /// </summary>
        private void SearchElementSupp(Dictionary<long, REXBoundBoxRevitElement> boxModel)
        {
            // Rebuilds the candidate support list from scratch. Neighbours of every analysed
            // element are collected without duplicates, the analysed elements themselves are
            // skipped, and each remaining element is kept only if its kind suits this manager's
            // type.
            this.m_GroupElementSupp.Clear();
            Element tmp = null;
            if (boxModel == null)
            {
                // Without a supplied model, bounding boxes are built for all family instances,
                // walls, openings, floors and wall foundations in the document. The result is
                // stored in m_BoxModel so later box lookups, including the beam edge tests, use
                // it.
                Type[] filters = new Type[]
                {
                    typeof(FamilyInstance),
                    typeof(Wall),
                    typeof(Opening),
                    typeof(Floor),
                    typeof(WallFoundation)
                };
                IList<Element> arrayElem = REXGeometryRvt.FilterElements(m_activeDocument, filters);
                ViewDetailLevel detailLevel = ViewDetailLevel.Fine;
                // These fixed settings are passed unchanged to BuildElementsBoundingBox;
                // offsetRange is always a quarter of zFoot, which gives 0.5.
                double zFoot = 2;
                double offsetRange = zFoot * 0.25;
                int rangeArray = 20;
                REXBoundBoxExtended.BuildElementsBoundingBox(arrayElem, rangeArray, zFoot, offsetRange, detailLevel, ref boxModel);
                m_BoxModel = boxModel;
            }

            List<ElementId> idElements = new List<ElementId>();
            //Собрать список элементов для которых назначен прочий класс
            for (int indexE = 0; indexE <= m_GroupElement.Count - 1; indexE++)//проход по списку объектов из плейсмента
            {
                Element family = m_GroupElement[indexE].GroupMain.familyInst;
                // Every analysed element must have an entry in the box model; the dictionary
                // indexer throws KeyNotFoundException otherwise.
                REXBoundBoxRevitElement box = boxModel[family.Id.Value];
                IEnumerable<ElementId> tmpIdElem = box.GetPotentialNeighborsIds();
                foreach (ElementId it in tmpIdElem)//все потенциальные соседи для текущего объекта списка
                {
                    bool check = false;
                    // Ids are compared by Value, so an element reached from several analysed
                    // elements is listed once.
                    foreach (ElementId itSupl in idElements)
                    {
                        if (it.Value == itSupl.Value)
                        { check = true; break; }
                    }
                    if (!check)
                        idElements.Add(it);
                }
            }

            //добавить в список элементов вспомогательные объекты
            foreach (ElementId it in idElements)
            {
                tmp = this.m_activeDocument.GetElement(it);
                // Analysed elements never become supports of each other.
                if (!CompareObject(tmp))
                {
                    //FamilyInstance section 
                    FamilyInstance tmpFamily = tmp as FamilyInstance;
                    if (tmpFamily != null)
                    {
                        // Family instances are kept by structural type: beams take columns and
                        // footings, footings take columns, pile caps take footings, and columns
                        // take footings and beams. Other manager types take no family instances.
                        if (this.m_ElementType == REXObjectType.BEAM)
                        {
                            if (tmpFamily.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Column ||
                                tmpFamily.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Footing)
                                m_GroupElementSupp.Add(tmpFamily);
                        }
                        else if (this.m_ElementType == REXObjectType.FOOTING)
                        {
                            if (tmpFamily.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Column)
                                m_GroupElementSupp.Add(tmpFamily);
                        }
                        else if (this.m_ElementType == REXObjectType.PILE_CAP)
                        {
                            if (tmpFamily.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Footing)
                                m_GroupElementSupp.Add(tmpFamily);
                        }
                        else if (this.m_ElementType == REXObjectType.COLUMN)
                        {
                            if (tmpFamily.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Footing ||
                                tmpFamily.StructuralType == Autodesk.Revit.DB.Structure.StructuralType.Beam)
                                m_GroupElementSupp.Add(tmpFamily);
                        }
                    }
                    //Wall section
                    Wall tmpWall = tmp as Wall;
                    if (tmpWall != null)
                    {
                        // Walls are candidates only for beams, continuous footings and retaining
                        // walls; openings only for walls; floors for columns, parapets and beams.
                        // One element can match at most one of these casts.
                        if (this.m_ElementType == REXObjectType.BEAM)
                        {
                            m_GroupElementSupp.Add(tmpWall);
                        }
                        else if (this.m_ElementType == REXObjectType.CONT_FOOTING)
                        {
                            m_GroupElementSupp.Add(tmpWall);
                        }
                        else if (this.m_ElementType == REXObjectType.RETAINING_WALL)
                        {
                            m_GroupElementSupp.Add(tmpWall);
                        }
                    }
                    //Opening section
                    Opening tmpOpening = tmp as Opening;
                    if (tmpOpening != null)
                    {
                        if (this.m_ElementType == REXObjectType.WALL)
                        {
                            m_GroupElementSupp.Add(tmpOpening);//проём стены
                        }
                    }
                    //Floor section
                    Floor tmpFloor = tmp as Floor;
                    if (tmpFloor != null)
                    {
                        if (this.m_ElementType == REXObjectType.COLUMN)
                        {
                            m_GroupElementSupp.Add(tmpFloor);//плита перекрытия
                        }
                        if (this.m_ElementType == REXObjectType.PARAPET)
                        {
                            m_GroupElementSupp.Add(tmpFloor);//плита перекрытия
                        }
                        if (this.m_ElementType == REXObjectType.BEAM)
                        {
                            m_GroupElementSupp.Add(tmpFloor);//плита перекрытия для балки
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Сравнение родных объектов
        /// </summary>
        /// <param name="family">Объект revit</param>
        private bool CompareObject(Element family)
        {
            // Matches by element id value against every analysed element.
            for (int i = 0; i < m_GroupElement.Count; i++)
            {
                if (family.Id.Value == m_GroupElement[i].GroupMain.familyInst.Id.Value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Параметры направляющей для секции
        /// </summary>
        private bool GetGeomParamSupport(GroupElement data, REXPlaceSupport placeSupport)
        {
            // Three parallel lists are built, one entry per accepted candidate: the crossing point
            // on the main axis, the candidate's transformed REXElement and its support type. The
            // same index in each list always refers to the same support.
            List<XYZ> listData = new List<XYZ>();
            List<REXElement> listParam = new List<REXElement>();
            List<REXTypeSupport> listTypeSupp = new List<REXTypeSupport>();

            REXElement groupMain = data.GroupMain;
            for (int index = 0; index < m_GroupElementSupp.Count; index++)//проход по списку объектов, предположительно - опор
            {
                // Each candidate is analysed again and moved into the main element's local frame,
                // so every comparison below uses main-local coordinates. Candidates that cannot be
                // analysed or transformed are skipped.
                REXElement groupAdd = m_RexProfilesAnalize.GetElemConcrete(m_GroupElementSupp[index], true);
                if (groupAdd != null)
                {
                    groupAdd = m_RexProfilesAnalize.TransformElem(groupAdd, groupMain.rvtTransform);//перевести объект в локальную СК коробки
                    if (groupAdd != null)
                    {
                        XYZ PtCross = new XYZ();
                        REXTypeSupport TypeSupp = REXTypeSupport.NULL;
                        if (this.m_ElementType == REXObjectType.BEAM)
                        {
                            bool check = false;
                            // Special case for a beam resting on a single wall with openings: the
                            // wall is split into the solid pieces on either side of an opening
                            // under the beam, and each piece becomes its own DOWN support.
                            if (placeSupport == REXPlaceSupport.DOWN && m_GroupElementSupp.Count == 1 && groupAdd.typeElement == REXElementType.WALL)
                            {
                                Wall wall = groupAdd.familyInst as Wall;
                                if (wall != null)
                                {
                                    REXWallAdvanced wallAdvanced = new REXWallAdvanced(m_commandData, wall,
                                                                                       REXWallAdvancedAlignment.WALL_ALIGNMENT_CENTER_AXIS);
                                    if (wallAdvanced.Openings.Count > 0)
                                    {
                                        //Координаты начала/конца полученные с wallAdvanced из футов
                                        wallAdvanced.TransformToGCS();
                                        // The wall's bottom connection points are converted from
                                        // feet to metres and moved into the beam's local frame.
                                        XYZ widthLineS = new XYZ(wallAdvanced.Shape.LeftBottomConnPnt.X * 0.3048,
                                                                 wallAdvanced.Shape.LeftBottomConnPnt.Y * 0.3048,
                                                                 wallAdvanced.Shape.LeftBottomConnPnt.Z * 0.3048);
                                        widthLineS = REXGeometryRvt.TransformSinglePt2Local(widthLineS, groupMain.rvtTransform);//координаты начала

                                        XYZ widthLineE = new XYZ(wallAdvanced.Shape.RightBottomConnPnt.X * 0.3048,
                                                                 wallAdvanced.Shape.RightBottomConnPnt.Y * 0.3048,
                                                                 wallAdvanced.Shape.RightBottomConnPnt.Z * 0.3048);
                                        widthLineE = REXGeometryRvt.TransformSinglePt2Local(widthLineE, groupMain.rvtTransform);//координаты конца

                                        int edgeSearch = 0;
                                        // edgeSearch records whether the wall runs toward +X (1)
                                        // or -X (2) in the beam's frame; the Y offsets and which
                                        // connection point counts as the wall start both flip with
                                        // it.
                                        if (widthLineS.X < widthLineE.X)
                                            edgeSearch = 1;
                                        else
                                            edgeSearch = 2;

                                        //line
                                        double sectW = 0.0;
                                        // Beam width is the distance between base contour entries
                                        // 0 and 3; without a base section it is 0.
                                        if (groupMain.sectionBase != null)
                                            sectW = Math.Abs(groupMain.sectionBase.dblContour[0] - groupMain.sectionBase.dblContour[3]);
                                        //wall
                                        double wallW = wall.Width * 0.3048;

                                        double yL1 = 0.0;
                                        double yL2 = 0.0;
                                        bool bwYLS = false;
                                        // The wall face lines are shifted by the wall width and
                                        // must both fall in a band around the beam: from -sectW/2
                                        // to wallW + sectW/2 toward +X, or from -sectW/2 - wallW
                                        // to sectW/2 toward -X. Only then is the beam treated as
                                        // lying on the wall across its width.
                                        if (edgeSearch == 1)
                                        {
                                            yL1 = widthLineS.Y + wallW;
                                            yL2 = widthLineE.Y + wallW;
                                            //определить наложение по ширине
                                            bwYLS = ((yL1 >= (-1) * sectW / 2) && (yL1 <= (wallW + sectW / 2))) &&
                                                    ((yL2 >= (-1) * sectW / 2) && (yL2 <= (wallW + sectW / 2)));
                                        }//расчёт начала
                                        else
                                        {
                                            yL1 = widthLineS.Y - wallW;
                                            yL2 = widthLineE.Y - wallW;
                                            //определить наложение по ширине
                                            bwYLS = ((yL1 >= (-1) * sectW / 2 - wallW) && (yL1 <= (sectW / 2))) &&
                                                    ((yL2 >= (-1) * sectW / 2 - wallW) && (yL2 <= (sectW / 2)));
                                        }//расчёт конца

                                        if (bwYLS)//если линии перекрывают по ширине, то найти величину перекрытия по координатам оси
                                        {
                                            // The wall must also reach past both beam ends along X
                                            // before the openings are examined.
                                            if ((edgeSearch == 1 && widthLineS.X <= groupMain.rvtStartPoint.X && widthLineE.X > groupMain.rvtEndPoint.X) ||
                                               (edgeSearch == 2 && widthLineE.X <= groupMain.rvtStartPoint.X && widthLineS.X > groupMain.rvtEndPoint.X))
                                            {
                                                XYZ tmpS = new XYZ(0, 0, 0);
                                                List<XYZ> pntsWall = new List<XYZ>();
                                                List<XYZ> pntsOpen = new List<XYZ>();
                                                if (edgeSearch == 1)
                                                    tmpS = widthLineS;
                                                else
                                                    tmpS = widthLineE;

                                                bool trOpen = false;
                                                int openingIndex = -1;
                                                int openingIndexTmp = 0;
                                                // Walking the openings in list order, pntsWall
                                                // collects where each solid piece starts and
                                                // pntsOpen where it ends, at the next opening; the
                                                // wall's far end closes the last piece. Example
                                                // toward +X: wall from -1, one opening from 2 to 3,
                                                // beam from 0 to 5 gives pntsWall = [-1, 3] and
                                                // pntsOpen = [2, wall end].
                                                foreach (REXOpeningAdvanced it in wallAdvanced.Openings)
                                                {
                                                    XYZ setStart = new XYZ(it.Shape.LeftBottomConnPnt.X * 0.3048, it.Shape.LeftBottomConnPnt.Y * 0.3048, it.Shape.LeftBottomConnPnt.Z * 0.3048);
                                                    setStart = REXGeometryRvt.TransformSinglePt2Local(setStart, groupMain.rvtTransform);

                                                    XYZ setEnd = new XYZ(it.Shape.RightBottomConnPnt.X * 0.3048, it.Shape.RightBottomConnPnt.Y * 0.3048, it.Shape.RightBottomConnPnt.Z * 0.3048);
                                                    setEnd = REXGeometryRvt.TransformSinglePt2Local(setEnd, groupMain.rvtTransform);

                                                    pntsWall.Add(tmpS);
                                                    if (edgeSearch == 1)
                                                    {
                                                        pntsOpen.Add(setStart);
                                                        tmpS = setEnd;

                                                        // An opening lying strictly between the beam ends is
                                                        // the one the beam spans; when several do, the last
                                                        // one in the list is used.
                                                        if ((setStart.X > groupMain.rvtStartPoint.X) && (setEnd.X < groupMain.rvtEndPoint.X))
                                                        {
                                                            trOpen = true;
                                                            openingIndex = openingIndexTmp;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        pntsOpen.Add(setEnd);
                                                        tmpS = setStart;

                                                        if ((setEnd.X > groupMain.rvtStartPoint.X) && (setStart.X < groupMain.rvtEndPoint.X))
                                                        {
                                                            trOpen = true;
                                                            openingIndex = openingIndexTmp;
                                                        }
                                                    }
                                                    ++openingIndexTmp;
                                                }
                                                pntsWall.Add(tmpS);

                                                if (edgeSearch == 1)
                                                    pntsOpen.Add(widthLineE);
                                                else
                                                    pntsOpen.Add(widthLineS);

                                                // Continuing the example, the first support covers
                                                // beam start 0 to opening edge 2 with its crossing
                                                // at X = 1, and the second covers 3 to the beam end
                                                // 5 with its crossing at X = 4.
                                                if (trOpen)
                                                {
                                                    // The first piece is a fresh analysis of the wall
                                                    // with its end points cut to the beam start and the
                                                    // opening edge; it is added to the three lists here
                                                    // directly.
                                                    REXElement setGroupMain = m_RexProfilesAnalize.GetElemConcrete(groupAdd.familyInst, true);
                                                    setGroupMain.rvtStartPoint = groupMain.rvtStartPoint;
                                                    setGroupMain.rvtEndPoint = new XYZ(pntsOpen[openingIndex].X,
                                                                                       setGroupMain.rvtStartPoint.Y,
                                                                                       setGroupMain.rvtStartPoint.Z);
                                                    PtCross = new XYZ(0.5 * (pntsOpen[openingIndex].X + groupMain.rvtStartPoint.X),
                                                                      groupMain.rvtStartPoint.Y,
                                                                      groupMain.rvtStartPoint.Z);
                                                    TypeSupp = REXTypeSupport.DOWN;
                                                    listData.Add(PtCross);
                                                    listParam.Add(setGroupMain);
                                                    listTypeSupp.Add(TypeSupp);

                                                    // The second piece reuses groupAdd and keeps
                                                    // TypeSupp = DOWN, so the common code after the type
                                                    // dispatch adds it as a normal support.
                                                    PtCross = new XYZ(0.5 * (pntsWall[openingIndex + 1].X + groupMain.rvtEndPoint.X),
                                                                      groupMain.rvtEndPoint.Y,
                                                                      groupMain.rvtEndPoint.Z);
                                                    groupAdd.rvtStartPoint = new XYZ(pntsWall[openingIndex + 1].X,
                                                                                   groupMain.rvtEndPoint.Y, 
                                                                                   groupMain.rvtEndPoint.Z);
                                                    groupAdd.rvtEndPoint = groupMain.rvtEndPoint;

                                                    // The support's manager is this object, so the
                                                    // 'BeamInsideWall' text lands in this manager's
                                                    // Information property.
                                                    data.GroupSupp.ElementMngr = this;
                                                    data.GroupSupp.ElementMngr.Information = "BeamInsideWall";
                                                    check = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Beams not handled by the wall-opening case go through the
                            // bounding-box edge comparison.
                            if (!check)
                                TypeSupp = GetSupportTypeBeamNew(groupMain, groupAdd, placeSupport, ref PtCross);
                        }
                        else if (this.m_ElementType == REXObjectType.COLUMN)
                            TypeSupp = GetSupportTypeColumn(groupMain, groupAdd, ref PtCross);//типы опор
                        else if (this.m_ElementType == REXObjectType.FOOTING)
                        {
                            // Footing supports also pass CheckSupportFoundation, which may retype
                            // a non-concrete support or reject a concrete one with a TRAP_OLD
                            // base.
                            TypeSupp = GetSupportTypeFundationPoint(groupMain, groupAdd, ref PtCross);//типы опор
                            if (!CheckSupportFoundation(groupAdd))
                                TypeSupp = REXTypeSupport.NULL;
                        }
                        else if (this.m_ElementType == REXObjectType.CONT_FOOTING)
                        {
                            TypeSupp = GetSupportTypeFundationLine(groupMain, groupAdd, ref PtCross);//типы опор
                            if (!CheckSupportFoundation(groupAdd))
                                TypeSupp = REXTypeSupport.NULL;
                        }
                        else if (this.m_ElementType == REXObjectType.RETAINING_WALL)
                        {
                            TypeSupp = GetSupportTypeFundationLine(groupMain, groupAdd, ref PtCross);//типы опор
                            if (!CheckSupportFoundation(groupAdd))
                                TypeSupp = REXTypeSupport.NULL;
                        }
                        else if (this.m_ElementType == REXObjectType.PILE_CAP)
                        {
                            // Pile caps use the same level comparison as footings, filtered by
                            // CheckSupportPile instead.
                            TypeSupp = GetSupportTypeFundationPoint(groupMain, groupAdd, ref PtCross);//типы опор
                            if (!CheckSupportPile(groupAdd))
                                TypeSupp = REXTypeSupport.NULL;
                        }
                        else if (this.m_ElementType == REXObjectType.WALL)
                            TypeSupp = GetSupportTypeInsideOpening(groupMain, groupAdd);//типы опор
                        else if (this.m_ElementType == REXObjectType.PARAPET)
                            TypeSupp = GetSupportTypeParapet(groupMain, groupAdd);//типы опор

                        // A NULL type means the candidate does not support this element and
                        // nothing is recorded. Element types without a branch above, such as PILE
                        // or FLOOR, leave every type NULL and therefore get no candidate supports.
                        if (TypeSupp != REXTypeSupport.NULL)
                        {
                            listData.Add(PtCross);
                            listParam.Add(groupAdd);
                            listTypeSupp.Add(TypeSupp);
                        }
                    }
                }
            }

            // Footings, walls, piles, pile caps and parapets keep each support as a separate point
            // support; all other types build spans between supports along the element's axis.
            if (this.m_ElementType == REXObjectType.FOOTING || 
                this.m_ElementType == REXObjectType.WALL || 
                this.m_ElementType == REXObjectType.PILE ||
                this.m_ElementType == REXObjectType.PILE_CAP ||
                this.m_ElementType == REXObjectType.PARAPET)
                return GetGeomParamSupportPoint(data, listParam, listTypeSupp, placeSupport);
            else
                return GetGeomParamSupportSpan(data, listData, listParam, listTypeSupp, placeSupport);
        }

        /// <summary>
        /// Параметры направляющей для секции [стена - проёмы]
        /// </summary>
        private void GetGeomParamSupport(GroupElement data, REXWallAdvanced wallAdv)
        {
            List<REXElement> listParam = new List<REXElement>();
            List<REXTypeSupport> listTypeSupp = new List<REXTypeSupport>();

            REXElement groupMain = data.GroupMain;
            // Each opening's 2D bounding box is converted to base length units and moved into the
            // wall's local frame.
            foreach (REXOpeningAdvanced it in wallAdv.Openings)//проход по списку объектов
            {
                //Координаты начала/конца полученные с wallAdvanced из футов
                double x = ThisExtension.Units.BaseFromInterface(it.Shape.BBox2D.Start.X, EUnitType.LENGTH);
                double y = ThisExtension.Units.BaseFromInterface(it.Shape.BBox2D.Start.Y, EUnitType.LENGTH);
                double z = ThisExtension.Units.BaseFromInterface(it.Shape.BBox2D.Start.Z, EUnitType.LENGTH);
                XYZ bbStart = new XYZ(x, y, z);
                x = ThisExtension.Units.BaseFromInterface(it.Shape.BBox2D.End.X, EUnitType.LENGTH);
                y = ThisExtension.Units.BaseFromInterface(it.Shape.BBox2D.End.Y, EUnitType.LENGTH);
                z = ThisExtension.Units.BaseFromInterface(it.Shape.BBox2D.End.Z, EUnitType.LENGTH);
                XYZ bbEnd = new XYZ(x, y, z);
                XYZ BB2Start = REXGeometryRvt.TransformSinglePt2Local(bbStart, data.GroupMain.rvtTransform);
                XYZ BB2End = REXGeometryRvt.TransformSinglePt2Local(bbEnd, data.GroupMain.rvtTransform);

                // The box is laid out in the local XZ plane with Y = 0, the plane of the wall's
                // long section; newArr holds the same corners with Z moved into Y so the plan
                // inside test can be used.
                XYZArray boxRvt = new XYZArray();//для задания контура
                boxRvt.Append(new XYZ(BB2End.X, 0, BB2End.Z));
                boxRvt.Append(new XYZ(BB2End.X, 0, BB2Start.Z));
                boxRvt.Append(new XYZ(BB2Start.X, 0, BB2Start.Z));
                boxRvt.Append(new XYZ(BB2Start.X, 0, BB2End.Z));
                XYZArray newArr = new XYZArray();
                for (int i = 0; i < boxRvt.Size; i++)
                {
                    newArr.Append(new XYZ(boxRvt[i].X, boxRvt[i].Z, 0));
                }
                // An opening counts if any of its four corners lies inside the wall's long-section
                // outline; it then becomes a CENTER support built from the XZ rectangle as a LONG
                // cut.
                bool checkInside = false;
                checkInside |= REXGeometryRvt.InsideObjectXY(groupMain.sectionLong.rvtContour, newArr[0]);
                checkInside |= REXGeometryRvt.InsideObjectXY(groupMain.sectionLong.rvtContour, newArr[1]);
                checkInside |= REXGeometryRvt.InsideObjectXY(groupMain.sectionLong.rvtContour, newArr[2]);
                checkInside |= REXGeometryRvt.InsideObjectXY(groupMain.sectionLong.rvtContour, newArr[3]);

                if (checkInside)
                {
                    REXElement groupAdd = new REXElement(null, boxRvt, REXSectionTypeCut.LONG, m_commandData);
                    listParam.Add(groupAdd);
                    listTypeSupp.Add(REXTypeSupport.CENTER);
                }
            }

            // Openings are always stored as point supports with CENTER placement.
            GetGeomParamSupportPoint(data, listParam, listTypeSupp, REXPlaceSupport.CENTER);
        }

        private bool GetGeomParamSupportPoint(GroupElement data, List<REXElement> listParam, List<REXTypeSupport> listTypeSupp, REXPlaceSupport placeSupport)
        {
            // One support is added per candidate, in list order, so nothing is merged. The result
            // is always true, even with no supports.
            REXSupport suppObj = new REXSupport(data.GroupMain, this);
            suppObj.PlaceSupport = placeSupport;
            for (int i = 0; i < listParam.Count; i++)
            {
                AddToList(suppObj, listParam[i], listTypeSupp[i]);
            }

            data.GroupSupp = suppObj;
            return true;
        }

        private bool GetGeomParamSupportSpan(GroupElement data, List<XYZ> listData, List<REXElement> listParam, List<REXTypeSupport> listTypeSupp, REXPlaceSupport placeSupport)
        {
            double[,] dTmp;
            REXElement main = data.GroupMain;
            List<double> listYList = new List<double>();
            // dTmp has two rows. Row 0 holds the candidate's index in listParam, -1 for the
            // element's own start and end, or -2 for a rejected candidate; row 1 holds the
            // position along the element's main axis. The two extra columns are the element ends.
            dTmp = new double[2, listParam.Count + 2];//2 колонки с отмечеными концами + 2 доп. ячейки
            XYZ pntStart = main.rvtStartPoint;
            XYZ pntEnd = main.rvtEndPoint;
            // When start and end coincide, the box bottom and top Z are used instead, so the axis
            // runs vertically through the element's box.
            if (REXGeometryRvt.GetLength(REXGeometryRvt.Subtract(pntEnd, pntStart)) < m_Epsilon)
            {
                pntStart = new XYZ(pntStart.X, pntStart.Y, main.rvtBox[0].Z);
                pntEnd = new XYZ(pntEnd.X, pntEnd.Y, main.rvtBox[1].Z);
            }
            // GetLineDirection gives the axis (0 = X, 1 = Y, 2 = Z) along which positions are
            // compared; only that coordinate of each point is used afterwards.
            int indexDir = REXGeometryRvt.GetLineDirection(pntStart, pntEnd);

            dTmp[0, 0] = -1;
            dTmp[0, dTmp.GetUpperBound(1)] = -1;
            if (indexDir == 0)//коробка балки ориентирована по X
            {
                dTmp[1, 0] = pntStart.X;
                dTmp[1, dTmp.GetUpperBound(1)] = pntEnd.X;
            }
            else if (indexDir == 1)//коробка балки ориентирована по Y
            {
                dTmp[1, 0] = pntStart.Y;
                dTmp[1, dTmp.GetUpperBound(1)] = pntEnd.Y;
            }
            else if (indexDir == 2)//коробка балки ориентирована по Z
            {
                dTmp[1, 0] = pntStart.Z;
                dTmp[1, dTmp.GetUpperBound(1)] = pntEnd.Z;
            }

            for (int index = 0; index < listParam.Count; index++)//проход по списку объектов из плейсмента
            {
                REXElement tmpRexElem = listParam[index];
                XYZ PtCross = listData[index];
                // A candidate is kept only when its type is not NULL and its crossing point lies
                // between the end positions; otherwise it is marked -2 and ignored by every later
                // pass.
                if (tmpRexElem.typeElement != REXElementType.NULL && CheckEdgeSpan(PtCross, indexDir, dTmp))//если тип объекта не пустой 
                {
                    dTmp[0, index + 1] = index;
                    if (indexDir == 0)
                        dTmp[1, index + 1] = PtCross.X;
                    if (indexDir == 1)
                        dTmp[1, index + 1] = PtCross.Y;
                    if (indexDir == 2)
                        dTmp[1, index + 1] = PtCross.Z;
                }
                else
                {
                    dTmp[0, index + 1] = -2;//исключаем их обработки
                    dTmp[1, index + 1] = 0;
                }
            }

            // Columns are sorted with REXGeometry.SortByY; the passes below walk them in that
            // order, taking successive positions as span boundaries.
            REXGeometry.SortByY(ref dTmp);

            REXSupportSpan suppSpanObj = new REXSupportSpan(data.GroupMain, this);
            suppSpanObj.PlaceSupport = placeSupport;
            //добавить пролёты в заданном длиной считаной по опорам
            double lineLast = 0;
            // lineLast starts at the first column not marked -2.
            for (int index = 0; index <= dTmp.GetUpperBound(1); index++)
            {
                //проходим до первых опор
                if (dTmp[0, index] != -2)
                {
                    lineLast = dTmp[1, index];
                    break;
                }
            }

            // Each span is the distance between consecutive kept positions; distances within
            // m_Epsilon are skipped, so coincident supports add no zero span. Example: a beam from
            // 0 to 6 with supports at 0.15, 3.0 and 5.85 gives spans 0.15, 2.85, 2.85 and 0.15.
            for (int index = 1; index <= dTmp.GetUpperBound(1); index++)
            {
                //проходим по всему листу
                if (dTmp[0, index] != -2)
                {
                    double length = Math.Abs(lineLast - dTmp[1, index]);
                    lineLast = dTmp[1, index];
                    if (length > m_Epsilon)
                        suppSpanObj.AddSpan(length);
                }
            }

            // Positions within m_Epsilon of each other form one support. An end marker (-1) enters
            // a group only when it comes first, a real candidate after it replaces it, and a -1
            // after real candidates is dropped. Example: an end at 0 with candidate 0 also at 0
            // yields [0]; an end with nothing beside it yields [-1].
            for (int index = 0; index <= dTmp.GetUpperBound(1); index++)
            {
                //определим объекты находящиеся на одной линии
                if (dTmp[0, index] != -2)
                {
                    lineLast = dTmp[1, index];
                    listYList.Clear();
                    for (int i = index; i <= dTmp.GetUpperBound(1); i++)//в один список разместить опоры и отменить прочие опоры
                    {
                        if (dTmp[0, i] != -2)
                        {
                            if (Math.Abs(lineLast - dTmp[1, i]) < m_Epsilon)
                            {
                                if (dTmp[0, i] == -1 && listYList.Count == 0)
                                {
                                    listYList.Add(dTmp[0, i]);
                                }
                                else if (dTmp[0, i] != -1 && listYList.Count != 0)
                                {
                                    if (listYList[listYList.Count - 1] == -1)
                                    {
                                        listYList[listYList.Count - 1] = dTmp[0, i];
                                    }
                                    else
                                    {
                                        listYList.Add(dTmp[0, i]);
                                    }
                                }
                                else if (dTmp[0, i] != -1)
                                {
                                    listYList.Add(dTmp[0, i]);
                                }
                                // index jumps to the last merged column so the outer loop resumes
                                // after the group.
                                index = i;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    // A group holding only -1 is passed as well; AddToList drops the -1, so that
                    // end gets a support with no elements.
                    AddToList(suppSpanObj, listYList, listParam, listTypeSupp);
                }
            }

            data.GroupSupp = suppSpanObj;

            // False only when no kept positions differ by more than m_Epsilon along the chosen
            // axis.
            if (suppSpanObj.Get_CountSpan != 0)
                return true;

            return false;
        }

        private bool CheckEdgeSpan(XYZ PtCorss, int typeLine, double[,] d)
        {
            // Accepts a crossing position lying between the start and end positions of row 1, in
            // either order and inclusive within m_Eps. Example: ends at 6 and 0 with a crossing at
            // 2 fail the first test but pass the second.
            double eps = this.m_Eps;
            double crossPor = 0;
            double startL = d[1, 0];
            double endL = d[1, d.GetUpperBound(1)];

            if (typeLine == 0)//коробка балки ориентирована по X
                crossPor = PtCorss.X;
            else if (typeLine == 1)//коробка балки ориентирована по Y
                crossPor = PtCorss.Y;
            else//коробка балки ориентирована по Z
                crossPor = PtCorss.Z;

            if (startL < crossPor || Math.Abs(startL - crossPor) < eps)
                if (endL > crossPor || Math.Abs(endL - crossPor) < eps)
                    return true;
            if (startL > crossPor || Math.Abs(startL - crossPor) < eps)
                if (endL < crossPor || Math.Abs(endL - crossPor) < eps)
                    return true;

            return false;
        }
        /// <summary>
        /// Проверка входных данных при сравнении листов семейств по опорам для фундаментов столбчатых и ленты
        /// </summary>
        /// <param name="groupAdd">дополняемые</param>
        private bool CheckSupportFoundation(REXElement groupAdd)
        {
            FamilyInstance family = groupAdd.familyInst as FamilyInstance;
            if (family != null)
            {
                if (groupAdd.sectionBase != null)
                {
                    // A support whose family material is neither concrete nor precast concrete has
                    // its base section retyped to TRAP_OLD and is accepted; the changed type stays
                    // on the REXElement that is stored as the support. A concrete support already
                    // typed TRAP_OLD is rejected.
                    if (REXGeometryRvt.GetFamilyMaterial(family.Symbol) != Autodesk.Revit.DB.Structure.StructuralMaterialType.Concrete &&
                       REXGeometryRvt.GetFamilyMaterial(family.Symbol) != Autodesk.Revit.DB.Structure.StructuralMaterialType.PrecastConcrete)
                    {
                        groupAdd.sectionBase.type = REXSectionType.TRAP_OLD;//тип сегмента, если не бетон
                    }
                    else if (groupAdd.sectionBase.type == REXSectionType.TRAP_OLD)
                    {
                        return false;
                    }
                }
            }
            // Anything that is not a family instance, or has no base section, is accepted
            // unchanged.
            return true;
        }

        private bool CheckSupportPile(REXElement groupAdd)
        {
            FamilyInstance family = groupAdd.familyInst as FamilyInstance;
            if (family != null)
            {
                if (groupAdd.sectionBase != null)
                {
                    // Rejects a family instance support whose base or top section is TRAP_OLD;
                    // everything else passes.
                    if (groupAdd.sectionBase.type == REXSectionType.TRAP_OLD ||
                        (groupAdd.sectionTop != null && groupAdd.sectionTop.type == REXSectionType.TRAP_OLD))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Определение типа опоры для балки
        /// </summary>
        private REXTypeSupport GetSupportTypeBeamNew(REXElement groupMain, REXElement groupAdd, REXPlaceSupport placeSupport, ref XYZ PtCross)
        {
            // Both the beam and the candidate must be in m_BoxModel; the indexer throws for a
            // missing id.
            REXBoundBoxRevitElement BoxTmpMain = this.m_BoxModel[groupMain.familyInst.Id.Value];
            REXBoundBoxRevitElement BoxTmpSupport = this.m_BoxModel[groupAdd.familyInst.Id.Value];
            XYZ PtStart = new XYZ(), PtEnd = new XYZ();

            bool check = false;
            XYZ inP_1 = null;
            XYZ inP_2 = null;
            // With DOWN placement the candidate is tested against three width lines of the beam
            // box. With CENTER placement only floors are tested, against the minimum and maximum
            // height lines. Any other placement leaves check false and returns NULL.
            if (placeSupport == REXPlaceSupport.DOWN)
            {
                if (GetEdgePoints(groupMain, groupAdd, BoxTmpMain, BoxTmpSupport, EBoundBoxLine.WIDTH_MIN, ref inP_1, ref inP_2))
                {
                    check = true;
                }
            }

            XYZ inFP_1 = null;
            XYZ inFP_2 = null;
            if (placeSupport == REXPlaceSupport.DOWN)
            {
                if (GetEdgePoints(groupMain, groupAdd, BoxTmpMain, BoxTmpSupport, EBoundBoxLine.FIXED_DUE_LOCATION_WIDTH_MIN, ref inFP_1, ref inFP_2))
                {
                    check = true;
                }
            }

            XYZ supP_1 = null;
            XYZ supP_2 = null;
            if (placeSupport == REXPlaceSupport.DOWN)
            {
                if (GetEdgePoints(groupMain, groupAdd, BoxTmpMain, BoxTmpSupport, EBoundBoxLine.FIXED_DUE_LOCATION_WIDTH_MAX, ref supP_1, ref supP_2))
                {
                    check = true;
                }
            }

            XYZ inFW_1 = null;
            XYZ inFW_2 = null;
            if (placeSupport == REXPlaceSupport.CENTER &&
                groupAdd.typeElement == REXElementType.FLOOR)
            {
                if (GetEdgePoints(groupMain, groupAdd, BoxTmpMain, BoxTmpSupport, EBoundBoxLine.HEIGHT_MIN, ref inFW_1, ref inFW_2))
                {
                    check = true;
                }
            }

            XYZ inFW_1_t = null;
            XYZ inFW_2_t = null;
            if (placeSupport == REXPlaceSupport.CENTER &&
                groupAdd.typeElement == REXElementType.FLOOR)
            {
                if (GetEdgePoints(groupMain, groupAdd, BoxTmpMain, BoxTmpSupport, EBoundBoxLine.HEIGHT_MAX, ref inFW_1_t, ref inFW_2_t))
                {
                    check = true;
                }
            }

            if (check)
            {
                // For CENTER the found Z values are sorted and the support runs from the lowest,
                // at the beam start, to the highest, at the beam end; its midpoint becomes the
                // crossing point.
                if (placeSupport == REXPlaceSupport.CENTER)
                {
                    List<double> listZcr = new List<double>();
                    if (inFW_1 != null)
                        listZcr.Add(inFW_1.Z);
                    if (inFW_1_t != null)
                        listZcr.Add(inFW_1_t.Z);
                    if (inFW_2 != null)
                        listZcr.Add(inFW_2.Z);
                    if (inFW_2_t != null)
                        listZcr.Add(inFW_2_t.Z);
                    // A successful GetEdgePoints sets both ends, so at least two values are
                    // present whenever check is true.
                    if (listZcr.Count > 1)
                        listZcr.Sort();
                    PtStart = new XYZ(groupMain.rvtStartPoint.X, groupMain.rvtStartPoint.Y, listZcr[0]);
                    PtEnd = new XYZ(groupMain.rvtEndPoint.X, groupMain.rvtEndPoint.Y, listZcr[listZcr.Count - 1]);
                    PtCross = new XYZ((PtStart.X + PtEnd.X) / 2, (PtStart.Y + PtEnd.Y) / 2, (PtStart.Z + PtEnd.Z) / 2);
                    return REXTypeSupport.CENTER;
                }
                else if (placeSupport == REXPlaceSupport.DOWN)
                {
                    // For DOWN the found X values are sorted and the support occupies the X range
                    // from the smallest to the largest on the beam axis. Example: values 2.0, 2.1,
                    // 2.3 and 2.4 give a support from 2.0 to 2.4 with its crossing at X = 2.2.
                    List<double> listXcr = new List<double>();
                    if (inP_1 != null)
                        listXcr.Add(inP_1.X);
                    if (inFP_1 != null)
                        listXcr.Add(inFP_1.X);
                    if (supP_1 != null)
                        listXcr.Add(supP_1.X);
                    if (inP_2 != null)
                        listXcr.Add(inP_2.X);
                    if (inFP_2 != null)
                        listXcr.Add(inFP_2.X);
                    if (supP_2 != null)
                        listXcr.Add(supP_2.X);
                    if (listXcr.Count > 1)
                        listXcr.Sort();
                    PtStart = new XYZ(listXcr[0], groupMain.rvtStartPoint.Y, groupMain.rvtStartPoint.Z);
                    PtEnd = new XYZ(listXcr[listXcr.Count - 1], groupMain.rvtStartPoint.Y, groupMain.rvtStartPoint.Z);
                    PtCross = new XYZ((PtStart.X + PtEnd.X) / 2, (PtStart.Y + PtEnd.Y) / 2, (PtStart.Z + PtEnd.Z) / 2);

                    double angleX = 0;
                    double angleMainXmain = 0;
                    // For a wall support, the beam's direction minus the wall's is folded into the
                    // range -3π/4 to 3π/4 by adding or subtracting π. Example: a difference of 3.5
                    // rad becomes about 0.36 rad, below π/4, so the beam counts as running along
                    // the wall.
                    if (groupAdd.typeElement == REXElementType.WALL)
                    {
                        angleX = REXGeometryRvt.AngleBetweenX(groupAdd.rvtStartPoint, groupAdd.rvtEndPoint);//угол движения в плане вдоль оси X
                        angleMainXmain = REXGeometryRvt.AngleBetweenX(groupMain.rvtStartPoint, groupMain.rvtEndPoint) - angleX;//угол движения основного элемента
                        if (angleMainXmain <= -3 * Math.PI / 4)
                            angleMainXmain = angleMainXmain + Math.PI;
                        if (angleMainXmain >= 3 * Math.PI / 4)
                            angleMainXmain = angleMainXmain - Math.PI;
                    }

                    //Если точка центра расположена на балке
                    if (REXGeometry.IsPointOnLine(PtStart.getDblArray(), PtEnd.getDblArray(), groupMain.rvtStartPoint.getDblArray(), true))
                    {
                        // If the beam start lies within the support range, the start is moved:
                        // along a wall it stays where it is and the crossing moves halfway between
                        // it and the range end; across a wall it moves to the range start; on
                        // other supports it moves to the crossing. The base section origin follows
                        // the new start X.
                        XYZ newPnt;
                        if (groupAdd.typeElement == REXElementType.WALL)
                        {
                            if (Math.Abs(angleMainXmain) < Math.PI / 4)
                            {
                                newPnt = new XYZ(groupMain.rvtStartPoint.X, groupMain.rvtStartPoint.Y, groupMain.rvtStartPoint.Z);
                                PtCross = new XYZ(0.5 * (groupMain.rvtStartPoint.X + PtEnd.X), (PtStart.Y + PtEnd.Y) / 2, (PtStart.Z + PtEnd.Z) / 2);
                            }
                            else
                            {
                                newPnt = new XYZ(PtStart.X, PtStart.Y, groupMain.rvtStartPoint.Z);
                            }
                        }
                        else
                        {
                            newPnt = new XYZ(PtCross.X, PtCross.Y, groupMain.rvtStartPoint.Z);
                        }
                        //изменить ось основного объекта
                        XYZ sectionOrgX = groupMain.sectionBase.transformFace.Origin.Clone(); groupMain.sectionBase.transformFace.Origin = new XYZ(newPnt.X, sectionOrgX.Y, sectionOrgX.Z);
                        groupMain.Set_StartPoint = newPnt;
                    }
                    else if (REXGeometry.IsPointOnLine(PtStart.getDblArray(), PtEnd.getDblArray(), groupMain.rvtEndPoint.getDblArray(), true))
                    {
                        // The end case mirrors the start case but leaves the section origin alone.
                        XYZ newPnt;
                        if (groupAdd.typeElement == REXElementType.WALL)
                        {
                            if (Math.Abs(angleMainXmain) < Math.PI / 4)
                            {
                                newPnt = new XYZ(groupMain.rvtEndPoint.X, groupMain.rvtEndPoint.Y, groupMain.rvtEndPoint.Z);
                                PtCross = new XYZ(0.5 * (groupMain.rvtEndPoint.X + PtStart.X), (PtStart.Y + PtEnd.Y) / 2, (PtStart.Z + PtEnd.Z) / 2);
                            }
                            else
                            {
                                newPnt = new XYZ(PtEnd.X, PtEnd.Y, groupMain.rvtEndPoint.Z);
                            }
                        }
                        else
                        {
                            newPnt = new XYZ(PtCross.X, PtCross.Y, groupMain.rvtEndPoint.Z);
                        }
                        groupMain.Set_EndPoint = newPnt;
                    }
                }
                // Any DOWN search that found an edge returns DOWN, whether or not an end point was
                // moved.
                return REXTypeSupport.DOWN;
            }
            return REXTypeSupport.NULL;
        }
        /// <summary>
        /// Определение типа опоры для балки
        /// </summary>
        private REXTypeSupport GetSupportTypeBeam(REXElement groupMain, REXElement groupAdd, ref XYZ PtCross)
        {
            if (!(groupAdd.typeCurveObj == REXCurveType.CURVE_LINE || groupAdd.typeElement == REXElementType.FLOOR))
                return REXTypeSupport.NULL;

            XYZArray coorMain = REXGeometryRvt.GetBoundaryBox(groupMain.sectionBase.rvtContourFaceCoord);
            XYZ PtCrossPnt1 = new XYZ(), PtCrossPnt2 = new XYZ();
            XYZ _PtStart = groupAdd.rvtStartPoint.Clone();
            XYZ _PtEnd = groupAdd.rvtEndPoint.Clone();
            XYZ[] tmpPnts = new XYZ[2];
            XYZ[] tmpPntsRez = new XYZ[2];
            tmpPnts[0] = groupMain.rvtStartPoint.Clone(); tmpPnts[1] = groupMain.rvtEndPoint.Clone();//центры коробки оси X
            tmpPntsRez[0] = groupMain.rvtStartPoint.Clone(); tmpPntsRez[1] = groupMain.rvtEndPoint.Clone();
            XYZArray coorDomenFoot = REXGeometryRvt.GetBoundaryBox(groupAdd.sectionBase.rvtContourFaceCoord);
            double width = 0;
            {
                XYZ _minPnt = coorDomenFoot[0];
                XYZ _maxPnt = coorDomenFoot[1];
                XYZ centerAxis = new XYZ((_minPnt.X + _maxPnt.X) / 2, (_minPnt.Y + _maxPnt.Y) / 2, _minPnt.Z);
                _PtStart = new XYZ(centerAxis.X, centerAxis.Y, _PtStart.Z);
                _PtEnd = new XYZ(centerAxis.X, centerAxis.Y, _PtEnd.Z);
                width = Math.Abs(coorDomenFoot[1].X - coorDomenFoot[0].X);//ширина домена
                XYZ dirVectorForWidth = REXGeometryRvt.GetUnitVector(REXGeometryRvt.Subtract(tmpPnts[0], tmpPnts[1]));
                XYZ dirBackVectorForWidth = REXGeometryRvt.GetUnitVector(REXGeometryRvt.Subtract(tmpPnts[1], tmpPnts[0]));
                dirVectorForWidth = REXGeometryRvt.Multiply(dirVectorForWidth, width * 0.5);//вектор направления объекта умноженышй на его ширину
                dirBackVectorForWidth = REXGeometryRvt.Multiply(dirBackVectorForWidth, width * 0.5);//вектор направления объекта умноженышй на его ширину
                tmpPnts[0] = REXGeometryRvt.Add(tmpPnts[0], dirVectorForWidth);
                tmpPnts[1] = REXGeometryRvt.Add(tmpPnts[1], dirBackVectorForWidth);
                tmpPntsRez[0] = REXGeometryRvt.Add(tmpPntsRez[0], dirVectorForWidth);//изменяется расчетная точка
                tmpPntsRez[1] = REXGeometryRvt.Add(tmpPntsRez[1], dirBackVectorForWidth);//изменяется расчетная точка
                tmpPnts[0] = REXGeometryRvt.Subtract(tmpPnts[0], new XYZ(0, 0, tmpPnts[0].Z - coorMain[0].Z));//изменяется расчетная точка
                tmpPnts[1] = REXGeometryRvt.Subtract(tmpPnts[1], new XYZ(0, 0, tmpPnts[1].Z - coorMain[0].Z));//изменяется расчетная точка
                tmpPntsRez[0] = REXGeometryRvt.Subtract(tmpPntsRez[0], new XYZ(0, 0, tmpPntsRez[0].Z - coorMain[1].Z));//изменяется расчетная точка
                tmpPntsRez[1] = REXGeometryRvt.Subtract(tmpPntsRez[1], new XYZ(0, 0, tmpPntsRez[1].Z - coorMain[1].Z));//изменяется расчетная точка
            }
            XYZArray contourMain = groupAdd.sectionBase.rvtContour;
            XYZArray contourSupp = null;
            XYZArray contourSupp_Top = null;
            XYZArray contourSupp_Long = null;
            XYZArray contourSupp_Width = null;
            if (REXGeometryRvt.GetLineDirection(_PtStart, _PtEnd) == 2)//поддержка вертикального положения опоры
            {
                //проверить пересечение по длине балки
                if (REXGeometryRvt.IsIntersectionLine3D(_PtStart, _PtEnd, tmpPnts[0], tmpPnts[1], true, ref PtCrossPnt1))//если есть пересечение коробок в 3D
                {
                    PtCrossPnt2 = REXGeometryRvt.Subtract(PtCrossPnt1, new XYZ(0, 0, PtCrossPnt1.Z - coorMain[1].Z));
                    PtCross = PtCrossPnt1;
                }
                else if (REXGeometryRvt.IsIntersectionLine3D(_PtStart, _PtEnd, tmpPntsRez[0], tmpPntsRez[1], true, ref PtCrossPnt2))//если есть пересечение коробок в 3D
                {
                    PtCrossPnt1 = REXGeometryRvt.Subtract(PtCrossPnt2, new XYZ(0, 0, PtCrossPnt2.Z - coorMain[0].Z));
                    PtCross = PtCrossPnt2;
                }
                else
                {
                    //проверить пересечение по ширине балки
                    XYZArray boxCheckWidth = REXGeometryRvt.GetBoundaryBox(groupAdd.sectionBase.rvtContourFaceCoord);
                    double denDlinFt = Math.Abs(boxCheckWidth[0].Y - boxCheckWidth[1].Y);

                    double dWidth = 0.5 * denDlinFt;//координата центра основного объекта - это центр расчётного объекта
                    if (Math.Abs(tmpPnts[0].Y - _PtEnd.Y) <= dWidth + m_Eps && Math.Abs(_PtStart.Y - _PtEnd.Y) < m_Eps)//если начало-конец совпадают по ширине
                    {
                        _PtStart = new XYZ(_PtStart.X, tmpPnts[0].Y, _PtStart.Z);//меняем начало
                        _PtEnd = new XYZ(_PtEnd.X, tmpPnts[0].Y, _PtEnd.Z);//и конец объекта
                        if (REXGeometryRvt.IsIntersectionLine3D(_PtStart, _PtEnd, tmpPnts[0], tmpPnts[1], true, ref PtCrossPnt1))//если есть пересечение коробок в 3D
                        {
                            PtCrossPnt2 = REXGeometryRvt.Subtract(PtCrossPnt1, new XYZ(0, 0, PtCrossPnt1.Z - coorMain[1].Z));
                            PtCross = PtCrossPnt1;
                        }
                        else if (REXGeometryRvt.IsIntersectionLine3D(_PtStart, _PtEnd, tmpPntsRez[0], tmpPntsRez[1], true, ref PtCrossPnt2))//если есть пересечение коробок в 3D
                        {
                            PtCrossPnt1 = REXGeometryRvt.Subtract(PtCrossPnt2, new XYZ(0, 0, PtCrossPnt2.Z - coorMain[0].Z));
                            PtCross = PtCrossPnt2;
                        }
                        else
                            return REXTypeSupport.NULL;
                    }
                    else
                        return REXTypeSupport.NULL;
                }

                if (_PtStart.Z < PtCrossPnt1.Z && Math.Abs(_PtStart.Z - PtCrossPnt1.Z) > m_Epsilon &&
                    _PtEnd.Z > PtCrossPnt2.Z && Math.Abs(_PtEnd.Z - PtCrossPnt2.Z) > m_Epsilon)
                {
                    ChangeLineBeamBySupp(groupMain, contourMain, PtCross);
                    return REXTypeSupport.DOWN_UP;
                }
                else if (_PtStart.Z < PtCrossPnt1.Z && Math.Abs(_PtStart.Z - PtCrossPnt1.Z) > m_Epsilon)
                {
                    ChangeLineBeamBySupp(groupMain, contourMain, PtCross);
                    return REXTypeSupport.DOWN;
                }
                else if (_PtEnd.Z > PtCrossPnt2.Z && Math.Abs(_PtEnd.Z - PtCrossPnt2.Z) > m_Epsilon)
                {
                    return REXTypeSupport.UP;
                }
            }
            else//пересечение не вертикально-вертикальное
            {
                if (groupAdd.sectionBase != null) contourSupp = groupAdd.sectionBase.rvtContourFaceCoord;
                if (groupAdd.sectionTop != null) contourSupp_Top = groupAdd.sectionTop.rvtContourFaceCoord;
                if (groupAdd.sectionWidth != null) contourSupp_Width = groupAdd.sectionWidth.rvtContourFaceCoord;
                if (groupAdd.sectionLong != null) contourSupp_Long = groupAdd.sectionLong.rvtContourFaceCoord;

                XYZArray contourSupp_Tmp = null;
                if (contourSupp != null)
                {
                    contourMain = contourSupp;
                    contourSupp_Tmp = groupAdd.sectionBase.rvtContourFaceCoord;//контур в плоскости XZ
                }
                else if (contourSupp_Top != null && groupAdd.sectionTop.transformFace.BasisZ.Z == 0)//перевернуто
                {
                    contourMain = contourSupp_Top;
                    contourSupp_Tmp = groupAdd.sectionTop.rvtContourFaceCoord;//в плоскости XZ
                }
                else if (contourSupp_Width != null && groupAdd.sectionWidth.transformFace.BasisZ.Z == 0)//перевернуто
                {
                    contourMain = contourSupp_Width;
                    contourSupp_Tmp = groupAdd.sectionWidth.rvtContourFaceCoord;//в плоскости XZ
                }
                else if (contourSupp_Long != null && groupAdd.sectionLong.transformFace.BasisZ.Z == 0)
                {
                    contourMain = contourSupp_Long;
                    contourSupp_Tmp = groupAdd.sectionLong.rvtContourFaceCoord;//контур в плоскости XZ
                }

                if (contourSupp_Tmp != null)//если существует секция под опоры
                {
                    _PtStart = new XYZ(_PtStart.X, _PtStart.Y, 0);
                    _PtEnd = new XYZ(_PtEnd.X, _PtEnd.Y, 0);
                    tmpPnts[0] = new XYZ(tmpPnts[0].X, tmpPnts[0].Y, 0);
                    tmpPnts[1] = new XYZ(tmpPnts[1].X, tmpPnts[1].Y, 0);

                    if (REXGeometryRvt.IsIntersectionLine3D(_PtStart, _PtEnd, tmpPnts[0], tmpPnts[1], true, ref PtCrossPnt1))
                    {
                        double crossFootL = REXGeometryRvt.GetRelativeDistance(_PtStart, _PtEnd, PtCrossPnt1);
                        double crossFootW = REXGeometryRvt.GetRelativeDistance(tmpPnts[0], tmpPnts[1], PtCrossPnt1);
                        contourSupp_Tmp = REXGeometryRvt.GetBoundaryBox(contourSupp_Tmp);
                        double lastZStart = groupAdd.rvtStartPoint.Z + (groupAdd.rvtEndPoint.Z - groupAdd.rvtStartPoint.Z) * crossFootL;
                        double lastZEnd = lastZStart;
                        double lastZMinDomen = tmpPnts[0].Z + (tmpPnts[1].Z - tmpPnts[0].Z) * crossFootW;
                        double lastZMaxDomen = lastZMinDomen;

                        lastZStart -= lastZStart - contourSupp_Tmp[0].Z;
                        lastZEnd -= lastZEnd - contourSupp_Tmp[1].Z;
                        lastZMaxDomen -= lastZMaxDomen - coorMain[1].Z;
                        lastZMinDomen -= lastZMinDomen - coorMain[0].Z;

                        PtCross = new XYZ(PtCrossPnt1.X,
                                          PtCrossPnt1.Y,
                                          lastZStart + (lastZEnd - lastZStart) / 2);
                        if (groupAdd.typeElement == REXElementType.BEAM || groupAdd.typeElement == REXElementType.FLOOR)//опирание в центре
                        {
                            if ((lastZMaxDomen > lastZEnd || Math.Abs(lastZMaxDomen - lastZEnd) < m_Epsilon) && lastZMinDomen < lastZEnd)
                                return REXTypeSupport.CENTER;
                        }
                        else
                        {
                            if (lastZStart < lastZMinDomen && lastZEnd > lastZMaxDomen)
                            {
                                ChangeLineBeamBySupp(groupMain, contourMain, PtCross);
                                return REXTypeSupport.DOWN_UP;
                            }
                            else if ((lastZStart < lastZMinDomen && lastZEnd > lastZMinDomen) || Math.Abs(lastZEnd - lastZMinDomen) < m_Epsilon)//опирание сверху
                            {
                                ChangeLineBeamBySupp(groupMain, contourMain, PtCross);
                                return REXTypeSupport.DOWN;
                            }
                            else if ((lastZEnd > lastZMaxDomen && (lastZStart < lastZMaxDomen)) || Math.Abs(lastZStart - lastZMaxDomen) < m_Epsilon)//опирание снизу
                            {
                                return REXTypeSupport.UP;
                            }
                        }
                    }
                }
            }
            return REXTypeSupport.NULL;
        }

        /// <summary>
        /// Определение типа опоры для колонки
        /// </summary>
        private REXTypeSupport GetSupportTypeColumn(REXElement groupMain, REXElement groupAdd, ref XYZ PtCross)
        {
            // Classifies a candidate as the support below (DOWN) or above (UP) the column, setting
            // PtCross to the column start or end; anything else gives NULL.
            double widthInMain = 0, widthOutMain = 0;
            XYZArray dContourTop = null, dContourCheck = null, dContourX = null, dContourY = null;
            XYZ PtCrossPnt = new XYZ();
            XYZ PtStart = groupMain.rvtStartPoint;
            XYZ PtEnd = groupMain.rvtEndPoint;
            XYZ PtStartFt = groupAdd.rvtStartPoint;
            XYZ PtEndFt = groupAdd.rvtEndPoint;
            // A floor counts only if the column start, or a point 1.0 above its end, lies inside
            // the floor outline in plan. The floor's axis is then replaced by a segment reaching
            // 1.0 each way from the column's plan position at the floor end Z, along the floor's
            // own direction, and half the thickness tw sets the vertical band.
            if (groupAdd.typeElement == REXElementType.FLOOR)//расчет на перекрытие
            {
                XYZ PtEndUp = new XYZ(PtEnd.X, PtEnd.Y, PtEnd.Z + 1.0);
                bool chk = REXGeometryRvt.InsideObjectXY(groupAdd.sectionBase.rvtContourFaceCoord, PtStart);
                if (chk == false)
                    chk = REXGeometryRvt.InsideObjectXY(groupAdd.sectionBase.rvtContourFaceCoord, PtEndUp);
                if (chk == false)//если пересечения с плоитой нет
                    return REXTypeSupport.NULL;

                XYZ m_unitVector = REXGeometryRvt.Subtract(PtEndFt, PtStartFt);
                m_unitVector = REXGeometryRvt.GetUnitVector(m_unitVector);
                XYZ orgPnt = new XYZ(PtStart.X, PtStart.Y, PtEndFt.Z);
                XYZ tEnd = REXGeometryRvt.Add(orgPnt, REXGeometryRvt.Multiply(m_unitVector, 1.0));
                XYZ tStart = REXGeometryRvt.Add(orgPnt, REXGeometryRvt.Multiply(m_unitVector, -1.0));
                widthOutMain = (-1) * groupAdd.sectionBase.Dimens.tw / 2;
                widthInMain = groupAdd.sectionBase.Dimens.tw / 2;
                groupAdd.Set_EndPoint = tStart;
                groupAdd.Set_StartPoint = tEnd;
                PtStartFt = groupAdd.rvtStartPoint;
                PtEndFt = groupAdd.rvtEndPoint;
            }

            var PtStartTmp = PtStartFt;
            var PtEndTmp = PtEndFt;
            var PtStartMain = PtStart;
            // The column axis is lengthened by 1.0 upward so a support touching its top still
            // intersects it.
            var PtEndMain = new XYZ(PtEnd.X, PtEnd.Y, PtEnd.Z + 1.0);
            if (groupAdd.sectionBase != null) dContourX = groupAdd.sectionBase.rvtContourFaceCoord;
            if (groupAdd.sectionTop != null) dContourTop = groupAdd.sectionTop.rvtContourFaceCoord;
            if (groupAdd.sectionWidth != null) dContourY = groupAdd.sectionWidth.rvtContourFaceCoord;
            if (groupAdd.sectionLong != null) dContourCheck = groupAdd.sectionLong.rvtContourFaceCoord;
            // When the candidate axis crosses the extended column axis, the crossing must project
            // inside the rectangle spanned by the column base section's bounding box.
            if (REXGeometryRvt.IsIntersectionLine3D(PtStartTmp, PtEndTmp, PtStartMain, PtEndMain, false, ref PtCrossPnt))
            {
                //Получить абсолютные координаты и высчитаем проекцию на объект
                XYZArray dCoordMain = REXGeometryRvt.GetBoundaryBox(groupMain.sectionBase.rvtContourFaceCoord);
                XYZ PtProject = new XYZ(PtCrossPnt.X, PtCrossPnt.Y, dCoordMain[0].Z);
                //получить боксы объекта
                XYZArray dBoxMain = new XYZArray();
                dBoxMain.Append(dCoordMain[0]); dBoxMain.Append(new XYZ(dCoordMain[0].X, dCoordMain[1].Y, dCoordMain[1].Z)); dBoxMain.Append(dCoordMain[1]);
                dBoxMain.Append(new XYZ(dCoordMain[1].X, dCoordMain[0].Y, dCoordMain[1].Z)); dBoxMain.Append(dCoordMain[0]);
                //если пересечение найдено в контуре родной секции
                if (REXGeometryRvt.InsideObjectXY(dBoxMain, PtProject))
                {
                    // The candidate's Z at the crossing is interpolated along its axis, and the
                    // band around it comes from the Y extent of its first section whose face
                    // normal has no Z part. Example: candidate at Z 3.0 with section Y from -0.25
                    // to 0.25 gives a band 2.75 to 3.25, so a column starting at Z 3.0 is
                    // supported from below.
                    double crossPor = REXGeometryRvt.GetRelativeDistance(PtStartTmp, PtEndTmp, PtCrossPnt);
                    XYZArray contourCol = null;
                    if (groupAdd.sectionBase != null && groupAdd.sectionBase.transformFace.BasisZ.Z == 0)//если секция описана в плоскости XZ
                        contourCol = groupAdd.sectionBase.rvtContour;
                    else if (groupAdd.sectionTop != null && groupAdd.sectionTop.transformFace.BasisZ.Z == 0)//перевернуто
                        contourCol = groupAdd.sectionTop.rvtContour;
                    else if (groupAdd.sectionWidth != null && groupAdd.sectionWidth.transformFace.BasisZ.Z == 0)//перевернуто
                        contourCol = groupAdd.sectionWidth.rvtContour;
                    else if (groupAdd.sectionLong != null && groupAdd.sectionLong.transformFace.BasisZ.Z == 0)//перевернуто
                        contourCol = groupAdd.sectionLong.rvtContour;

                    if (contourCol != null)
                    {
                        contourCol = REXGeometryRvt.GetBoundaryBox(contourCol);
                        widthOutMain = contourCol[0].Y;
                        widthInMain = contourCol[1].Y;
                    }

                    double zeroFt = groupAdd.rvtStartPoint.Z + (groupAdd.rvtEndPoint.Z - groupAdd.rvtStartPoint.Z) * crossPor;
                    double lastZMin = zeroFt; lastZMin += widthOutMain;
                    double lastZMax = zeroFt; lastZMax += widthInMain;
                    // A column start inside the band, inclusive within m_Epsilon, means DOWN;
                    // otherwise the end test below decides UP.
                    if (PtStart.Z < lastZMax || Math.Abs(PtStart.Z - lastZMax) < m_Epsilon)
                    {
                        if (PtStart.Z > lastZMin || Math.Abs(PtStart.Z - lastZMin) < m_Epsilon)
                        {
                            PtCross = PtStart;
                            return REXTypeSupport.DOWN;
                        }
                    }
                    if ((PtStart.Z < lastZMax || Math.Abs(PtEnd.Z - lastZMax) < m_Epsilon) &&
                        (PtEndMain.Z > lastZMin || Math.Abs(PtEnd.Z - lastZMin) < m_Epsilon))
                    {
                        PtCross = PtEnd;
                        return REXTypeSupport.UP;
                    }
                }
            }
            else//если торец объекта пересекает торец сечения
            {
                // Without an axis crossing, end faces are compared: a candidate whose height range
                // holds the column start and whose outline contains it gives DOWN, and one whose
                // range holds the column end gives UP.
                if (groupAdd.sectionTop != null && groupAdd.sectionBase.transformFace.BasisX.X == 1)//если сечение колонны в плоскости YZ
                    dContourX = groupAdd.sectionTop.rvtContourFaceCoord;
                if (groupAdd.sectionBase != null && groupAdd.sectionBase.transformFace.BasisX.X == 1)//если сечение колонны в плоскости YZ
                    dContourTop = groupAdd.sectionBase.rvtContourFaceCoord;
                if (dContourX != null)
                {
                    if (((PtStart.Z < PtEndFt.Z || Math.Abs(PtStart.Z - PtEndFt.Z) < m_Eps)) &&
                        (PtStart.Z > PtStartFt.Z || Math.Abs(PtStart.Z - PtStartFt.Z) < m_Eps) && //низ расчетного объекта выше голову касаемого объекта
                        PtEnd.Z > PtEndFt.Z &&
                        REXGeometryRvt.InsideObjectXY(dContourX, PtStart)) //центр расчетного объекта находится в пределах сечения опоры
                    {
                        PtCross = PtStart;
                        return REXTypeSupport.DOWN;
                    }
                }
                else if (dContourTop != null)
                {
                    if (((PtEnd.Z > PtStartFt.Z || Math.Abs(PtEnd.Z - PtStartFt.Z) < m_Eps)) &&
                        (PtEnd.Z < PtEndFt.Z || Math.Abs(PtEnd.Z - PtEndFt.Z) < m_Eps) && //низ расчетного объекта выше голову касаемого объекта
                        PtStart.Z < PtStartFt.Z)
                    {
                        if (REXGeometryRvt.InsideObjectXY(dContourTop, PtEnd))
                        {
                            PtCross = PtEnd;
                            return REXTypeSupport.UP;
                        }
                        return REXTypeSupport.NULL;
                    }
                    else if ((PtStart.Z < PtEndFt.Z || Math.Abs(PtStart.Z - PtEndFt.Z) < m_Eps) &&
                        (PtStart.Z > PtStartFt.Z || Math.Abs(PtStart.Z - PtStartFt.Z) < m_Eps) && //низ расчетного объекта выше голову касаемого объекта
                        PtEnd.Z > PtEndFt.Z &&
                        REXGeometryRvt.InsideObjectXY(dContourTop, PtStart)) //центр расчетного объекта находится в пределах сечения опоры
                    {
                        PtCross = PtEnd;
                        return REXTypeSupport.DOWN;
                    }
                }
            }
            return REXTypeSupport.NULL;
        }

        /// <summary>
        /// Определяет тип опоры для фундаментов столбчатых 
        /// выдает точки пересечения
        /// </summary>
        private REXTypeSupport GetSupportTypeFundationPoint(REXElement groupMain, REXElement groupAdd, ref XYZ PtCross)
        {
            // Compares Z extents: the support's axis start and end against the footing box top and
            // bottom.
            XYZ coorMainMin = groupMain.rvtBox[0];
            XYZ coorMainMax = groupMain.rvtBox[1];
            XYZ coordSuppMin = groupAdd.rvtStartPoint;
            XYZ coordSuppMax = groupAdd.rvtEndPoint;

            double suppMinMain = coordSuppMin.Z - coorMainMax.Z;
            double suppMaxMain = coordSuppMax.Z - coorMainMax.Z;
            double mainMinSupp = coorMainMin.Z - coordSuppMax.Z;
            double mainMaxSupp = coorMainMin.Z - coordSuppMin.Z;
            // PtCross is set before any test, at the support's plan position on the footing top,
            // so it already has that value when NULL is returned.
            PtCross = new XYZ(groupAdd.rvtStartPoint.X, groupAdd.rvtStartPoint.Y, coorMainMax.Z);
            // A support starting at or below the footing top and ending above it sits on the
            // footing; every point of its base outline must lie inside the footing top outline for
            // UP. Example: footing box Z 0 to 0.6 and a column from 0.6 to 3.6 give 0 and 3.0, so
            // the outline test decides.
            if (suppMinMain < 0 || Math.Abs(suppMinMain) < m_Epsilon)
                if (suppMaxMain > 0)
                {
                    XYZArray RegionMain = groupAdd.sectionBase.rvtContourFaceCoord;
                    XYZArray RegionSupp_min = groupMain.sectionTop.rvtContourFaceCoord;
                    bool outSectionF = false;
                    for (int i = 0; i < RegionMain.Size; i++)
                    {
                        XYZ TmpP = RegionMain[i];
                        if (!REXGeometryRvt.InsideObjectXY(RegionSupp_min, TmpP))
                        {
                            outSectionF = true;
                            break;
                        }
                    }
                    if (!outSectionF)
                        return REXTypeSupport.UP;
                    return REXTypeSupport.NULL;
                }

            // Otherwise, a footing bottom at or below the support top and above the support bottom
            // means the footing rests on the support; DOWN needs the support outline inside the
            // footing base outline.
            if (mainMinSupp < 0 || Math.Abs(mainMinSupp) < m_Epsilon)
                if (mainMaxSupp > 0)
                {
                    XYZArray RegionSupp = groupAdd.sectionBase.rvtContourFaceCoord;
                    XYZArray RegionMain = groupMain.sectionBase.rvtContourFaceCoord;
                    bool outSection = false;
                    for (int i = 0; i < RegionSupp.Size; i++)
                    {
                        XYZ TmpP = RegionSupp[i];//проверяем сечение опоры с верхом коробки, в которую входит опора
                        if (!REXGeometryRvt.InsideObjectXY(RegionMain, TmpP))//если хоть одна точка расположена ниже
                        {
                            outSection = true;
                            break;
                        }
                    }
                    if (!outSection) return REXTypeSupport.DOWN;
                }
            return REXTypeSupport.NULL;
        }

        /// <summary>
        /// Определяет тип опоры для столбчатого фундамента под колонну
        /// выдает точки пересечения
        /// </summary>
        private REXTypeSupport GetSupportTypeFundationLine(REXElement groupMain, REXElement groupAdd, ref XYZ PtCross)
        {
            XYZArray coorMainArr = groupMain.rvtBox;
            XYZArray coorSuppArr = groupAdd.rvtBox;
            XYZArray coorMainArrSection = REXGeometryRvt.GetBoundaryBox(groupMain.sectionBase.rvtContourFaceCoord);
            XYZ coordSuppMin = groupAdd.rvtStartPoint;
            // height is half the support box height, and the support start Z minus it must equal
            // the footing box top within m_Epsilon; any other level gives NULL. Example: support
            // box Z 0.5 to 3.5 with start Z 2.0 and footing top 0.5 gives 2.0 - 1.5 - 0.5 = 0.
            double height = (coorSuppArr[1].Z - coorSuppArr[0].Z) / 2;
            double suppMinMain = coordSuppMin.Z - height - coorMainArr[1].Z;//min-опора-верх колонны

            // The crossing point comes from GetCrossArcPt and is set before the level test, so it
            // is filled even when NULL is returned.
            PtCross = GetCrossArcPt(groupMain, groupAdd);

            if (Math.Abs(suppMinMain) < m_Epsilon)
            {
                XYZArray RegionSupp = groupAdd.sectionBase.rvtContourFaceCoord;//контур опоры в системе координат основного объекта
                XYZArray RegionMain_min = groupMain.sectionTop.rvtContourFaceCoord;

                XYZArray RegionMainTmp = groupMain.sectionBase.rvtContourFaceCoord;

                bool CheckExit = false;
                int countExit = 0;
                int countEntr = 0;
                int sizeSuppSection = RegionSupp.Size;
                // Each support outline point is clamped in X to the footing section's X range,
                // counting clamped points per side. If every point lies at or beyond the same
                // side, the support is past the footing end and NULL is returned.
                for (int i = 0; i < sizeSuppSection; i++)
                {
                    XYZ TmpP = RegionSupp[i];//проверяем сечение опоры с верхом коробки, в которую входит опора

                    if (TmpP.X > coorMainArrSection[1].X || Math.Abs(TmpP.X - coorMainArrSection[1].X) < m_Epsilon)
                    {
                        TmpP = new XYZ(coorMainArrSection[1].X, TmpP.Y, TmpP.Z);
                        countExit++;
                    }
                    if (TmpP.X < coorMainArrSection[0].X || Math.Abs(TmpP.X - coorMainArrSection[0].X) < m_Epsilon)
                    {
                        TmpP = new XYZ(coorMainArrSection[0].X, TmpP.Y, TmpP.Z);
                        countEntr++;
                    }
                    if(countExit == sizeSuppSection || countEntr == sizeSuppSection)
                        return REXTypeSupport.NULL;

                    // The clamped points must all lie inside the footing top outline for UP; the
                    // first point outside ends this test.
                    if (!REXGeometryRvt.InsideObjectXY(RegionMain_min, TmpP))//если хоть одна точка расположена ниже
                    {
                        CheckExit = true;
                        break;
                    }
                }

                if (!CheckExit)
                    return REXTypeSupport.UP;

                CheckExit = false;
                // Failing that, the unclamped support outline lying wholly inside the footing base
                // outline gives DOWN.
                for (int i = 0; i < sizeSuppSection; i++)
                {
                    XYZ TmpP = RegionSupp[i];
                    if (!REXGeometryRvt.InsideObjectXY(RegionMainTmp, TmpP))
                    {
                        CheckExit = true;
                        break;
                    }
                }
                if (!CheckExit)
                    return REXTypeSupport.DOWN;
            }
            return REXTypeSupport.NULL;
        }

        /// <summary>
        /// Определяет в случае попадания опоры в проём опоры
        /// </summary>
        private REXTypeSupport GetSupportTypeInsideOpening(REXElement groupMain, REXElement groupAdd)
        {
            // Only openings hosted by this very wall are considered; openings in floors or other
            // hosts give NULL.
            int nCheck = 0;

            ElementId elemIdMain = groupMain.familyInst.Id;
            Opening opening = groupAdd.familyInst as Opening;
            if (opening != null)
            {
                if (elemIdMain.Value == opening.Host.Id.Value)
                {
                    REXElementType typeHost = default;
                    Wall wall = opening.Host as Wall;
                    if (wall != null)
                    {
                        typeHost = REXElementType.WALL;
                    }
                    Floor floor = opening.Host as Floor;
                    if (floor != null)
                    {
                        typeHost = REXElementType.FLOOR;
                    }
                    if (typeHost == REXElementType.WALL)
                    {
                        XYZArray ContourCheck = groupAdd.sectionLong.rvtContourFaceCoord;
                        XYZArray ContourMain = groupMain.sectionLong.rvtContourFaceCoord;
                        // Both long-section outlines are rewritten in plan form by
                        // ConvertLongFaceToXY, so the XY inside test compares them in the wall
                        // plane.
                        ConvertLongFaceToXY(ContourCheck);
                        ConvertLongFaceToXY(ContourMain);

                        for (int i = 0; i < ContourCheck.Size; i++)
                        {
                            if (REXGeometryRvt.InsideObjectXY(ContourMain, ContourCheck[i]))
                            {
                                nCheck++;
                            }
                        }
                        // One opening outline point inside the wall outline is enough for a CENTER
                        // support.
                        if (nCheck >= 1)//если что то из объекта-опоры попало в оболочку объекта
                            return REXTypeSupport.CENTER;
                    }
                }
            }
            return REXTypeSupport.NULL;
        }
        /// <summary>
        /// Проверяет попадание объекта опоры внутрь объекта 
        /// </summary>
        private REXTypeSupport GetSupportTypeParapet(REXElement groupMain, REXElement groupAdd)
        {
            XYZ coorMainMin = groupMain.rvtBox[0];
            XYZ coorMainMax = groupMain.rvtBox[1];
            XYZ coordSuppMin = groupAdd.rvtBox[0];
            XYZ coordSuppMax = groupAdd.rvtBox[1];

            double suppMinMain = coordSuppMin.Z - coorMainMax.Z;
            double suppMaxMain = coordSuppMax.Z - coorMainMax.Z;
            double mainMinSupp = coorMainMin.Z - coordSuppMax.Z;
            double mainMaxSupp = coorMainMin.Z - coordSuppMin.Z;

            // Only a support whose axis is level, with start and end Z equal within m_Eps, is
            // considered, and every point of the parapet footprint must lie inside the support
            // outline in plan.
            double zSz = Math.Abs(groupAdd.rvtStartPoint.Z - groupAdd.rvtEndPoint.Z);
            int pp = 0;
            if (zSz < m_Eps)
            {
                XYZArray parapetArray = getArrayMainToParapet(groupMain);//массив точек парапета
                XYZArray supportArray = groupAdd.sectionBase.rvtContourFaceCoord;//массив точек опоры

                for (int i = 0; i < parapetArray.Size; i++)
                {
                    if (REXGeometryRvt.InsideObjectXY(supportArray, parapetArray[i]))
                    {
                        pp++;
                    }
                }
                if (pp == parapetArray.Size)
                {
                    // The parapet direction is used to find support outline edges parallel to it,
                    // where the absolute dot product is within m_Eps of 1.
                    XYZ unitVectorParapet = REXGeometryRvt.GetUnitVector(REXGeometryRvt.Subtract(groupMain.rvtEndPoint, groupMain.rvtStartPoint));//направление объекта
                    // For a support spanning the parapet top level, parapet points lying on each
                    // parallel outline edge are counted. The count is not reset between edges, so
                    // two hits in total give UP.
                    if (suppMinMain < 0 || Math.Abs(suppMinMain) < m_Epsilon)
                    {
                        if (suppMaxMain > 0)
                        {
                            pp = 0;
                            for (int i = 0; i < supportArray.Size; i++)
                            {
                                XYZ D1Up, D1Down, unitVector;
                                int j;
                                // The last outline point pairs with the first, so the closing edge
                                // of the outline is tested as well.
                                if (i == supportArray.Size - 1) j = 0;//дошли до конца массива
                                else j = i + 1;//иначе продолжаем двигаться по массиву

                                D1Up = new XYZ(supportArray[i].X, supportArray[i].Y, coorMainMin.Z);
                                D1Down = new XYZ(supportArray[j].X, supportArray[j].Y, coorMainMin.Z);
                                unitVector = REXGeometryRvt.GetUnitVector(REXGeometryRvt.Subtract(D1Down, D1Up));
                                if (Math.Abs(Math.Abs(REXGeometryRvt.DotProduct(unitVectorParapet, unitVector)) - 1) < m_Eps)
                                {
                                    for (int k = 0; k < parapetArray.Size; k++)
                                    {
                                        XYZ D2Up = parapetArray[k];
                                        if (REXGeometryRvt.IsPointOnLine(D1Up, D1Down, D2Up))
                                        {
                                            pp++;
                                        }
                                    }
                                }
                                if (pp >= 2)
                                    return REXTypeSupport.UP;
                            }
                            return REXTypeSupport.NULL;
                        }
                    }
                    // Otherwise a parapet bottom within the support's height range is checked the
                    // same way against edges at the parapet top level and gives DOWN.
                    if (mainMinSupp < 0 || Math.Abs(mainMinSupp) < m_Epsilon)//низ опоры находится ниже верха парапета
                    {
                        if (mainMaxSupp > 0)//верх опоры выше низа опоры
                        {
                            pp = 0;
                            for (int i = 0; i < supportArray.Size; i++)
                            {
                                XYZ D1Down, D1Up, unitVector;
                                int j;
                                if (i == supportArray.Size - 1) j = 0;//дошли до конца массива
                                else j = i + 1;//иначе продолжаем двигаться по массиву

                                D1Up = new XYZ(supportArray[i].X, supportArray[i].Y, coorMainMax.Z);
                                D1Down = new XYZ(supportArray[j].X, supportArray[j].Y, coorMainMax.Z);
                                unitVector = REXGeometryRvt.GetUnitVector(REXGeometryRvt.Subtract(D1Down, D1Up));
                                if (Math.Abs(Math.Abs(REXGeometryRvt.DotProduct(unitVectorParapet, unitVector)) - 1) < m_Eps)//проверка расположения объектов в плане
                                {
                                    for (int k = 0; k < parapetArray.Size; k++)
                                    {
                                        XYZ D2Up = new XYZ(parapetArray[k].X, parapetArray[k].Y, D1Up.Z);
                                        if (REXGeometryRvt.IsPointOnLine(D1Up, D1Down, D2Up))
                                        {
                                            pp++;
                                        }
                                    }
                                }
                                if (pp >= 2)
                                    return REXTypeSupport.DOWN;
                            }
                        }
                    }
                }
            }
            return REXTypeSupport.NULL;
        }

        /// <summary>
        /// Получить точку точку пересечения двух дуг
        /// </summary>
        private XYZ GetCrossArcPt(REXElement groupMain, REXElement groupAdd)
        {
            // For two arcs, the support arc's middle angle measured from the main arc's start
            // angle is divided by the main sweep, and the fraction is applied along the main
            // chord. Example: main sweep π/2 with the support middle at π/4 gives 0.5, the chord
            // midpoint; a zero sweep leaves the fraction 0, the main start.
            if (groupMain.typeCurveObj == REXCurveType.CURVE_ARC && groupAdd.typeCurveObj == REXCurveType.CURVE_ARC)
            {
                REXElementArc arcSupp = groupAdd as REXElementArc;
                REXElementArc arcMain = groupMain as REXElementArc;
                double startAngleArcSupp = REXGeometryRvt.AngleBetweenX(arcSupp.rvtCenterPoint, arcSupp.rvtStartPoint);
                double endAngleArcSupp = REXGeometryRvt.AngleBetweenX(arcSupp.rvtCenterPoint, arcSupp.rvtEndPoint);
                double startAngleArcMain = REXGeometryRvt.AngleBetweenX(arcMain.rvtCenterPoint, arcMain.rvtStartPoint);
                double endAngleArcMain = REXGeometryRvt.AngleBetweenX(arcMain.rvtCenterPoint, arcMain.rvtEndPoint) - startAngleArcMain;
                startAngleArcSupp = (startAngleArcSupp - startAngleArcMain) + ((endAngleArcSupp - startAngleArcSupp) / 2);
                double percentage = 0;
                if (endAngleArcMain != 0)
                    percentage = startAngleArcSupp / endAngleArcMain;
                XYZ vec = REXGeometryRvt.Subtract(groupMain.rvtEndPoint, groupMain.rvtStartPoint);
                double lenVec = REXGeometryRvt.GetLength(vec);
                XYZ offset = REXGeometryRvt.Multiply(REXGeometryRvt.GetUnitVector(vec), lenVec * percentage);
                return REXGeometryRvt.Add(groupMain.rvtStartPoint, offset);
            }
            // For two lines, the point lies along the main axis at the distance from the main
            // start to the support midpoint. Example: main from (0,0,0) to (10,0,0) and support
            // midpoint (4,3,0) give distance 5 and the point (5,0,0). Mixed curve kinds return the
            // origin.
            if (groupMain.typeCurveObj == REXCurveType.CURVE_LINE && groupAdd.typeCurveObj == REXCurveType.CURVE_LINE)
            {
                XYZ supportArcCenter = new XYZ((groupAdd.rvtStartPoint.X + (groupAdd.rvtEndPoint.X - groupAdd.rvtStartPoint.X) / 2), (groupAdd.rvtStartPoint.Y + (groupAdd.rvtEndPoint.Y - groupAdd.rvtStartPoint.Y) / 2), (groupAdd.rvtStartPoint.Z + (groupAdd.rvtEndPoint.Z - groupAdd.rvtStartPoint.Z) / 2));
                XYZ vectorMain = REXGeometryRvt.Subtract(groupMain.rvtEndPoint, groupMain.rvtStartPoint);
                XYZ vectorSupport = REXGeometryRvt.Subtract(supportArcCenter, groupMain.rvtStartPoint);
                double lenVecMain = REXGeometryRvt.GetLength(vectorMain);
                double lenVecSupp = REXGeometryRvt.GetLength(vectorSupport);
                vectorMain = REXGeometryRvt.GetUnitVector(vectorMain);
                double percentage = 0;
                if (lenVecMain != 0)
                    percentage = lenVecSupp / lenVecMain;
                XYZ offset = REXGeometryRvt.Multiply(vectorMain, lenVecMain * percentage);
                return REXGeometryRvt.Add(groupMain.rvtStartPoint, offset);
            }
            else
            {
                return new XYZ(0, 0, 0);
            }
        }
        /// <summary>
        /// прогон воображаемой линии по середине парапета
        /// </summary>
        private XYZArray getArrayMainToParapet(REXElement groupMain)
        {
            // For beams, the base section points at its lowest Z are projected to the box minimum
            // X and maximum X. Example: bottom points at Y -0.1 then 0.1 give (xmin,-0.1),
            // (xmin,0.1), (xmax,0.1), (xmax,-0.1); the second half is appended in reverse so the
            // corners run around the outline.
            if (groupMain.typeElement == REXElementType.BEAM)
            {
                XYZArray newArrayWall = groupMain.sectionBase.rvtContourFaceCoord;
                XYZArray tmp1 = new XYZArray();
                XYZArray tmp2 = new XYZArray();
                XYZ tmpStart = new XYZ(groupMain.rvtBox[0].X, groupMain.rvtStartPoint.Y, groupMain.rvtStartPoint.Z);
                XYZ tmpEnd = new XYZ(groupMain.rvtBox[1].X, groupMain.rvtEndPoint.Y, groupMain.rvtEndPoint.Z);
                XYZArray mainBoundBoxFace = REXGeometryRvt.GetBoundaryBox(newArrayWall);
                double z = mainBoundBoxFace[0].Z;
                for (int i = 0; i < newArrayWall.Size; i++)
                {
                    if (Math.Abs(z - newArrayWall[i].Z) < m_Eps)
                    {
                        XYZ start = new XYZ(tmpStart.X, newArrayWall[i].Y, newArrayWall[i].Z);
                        XYZ end = new XYZ(tmpEnd.X, newArrayWall[i].Y, newArrayWall[i].Z);
                        tmp1.Append(start);
                        tmp2.Append(end);
                    }
                }
                XYZArray tmp = new XYZArray();
                for (int ii = 0; ii < tmp1.Size; ii++)
                {
                    tmp.Append(tmp1[ii]);
                }
                for (int jj = tmp1.Size - 1; jj >= 0; jj--)
                {
                    tmp.Append(tmp2[jj]);
                }
                return tmp;
            }
            // Elements other than beams use their base outline as the footprint.
            return groupMain.sectionBase.rvtContourFaceCoord;
        }

        private void ConvertLongFaceToXY(XYZArray sect)
        {
            // Rewrites each point (X, Y, Z) in place as (X, Z, 0), turning an outline drawn in the
            // XZ plane into a plan outline for InsideObjectXY.
            for (int i = 0; i < sect.Size; i++)
            {
                XYZ z1 = new XYZ(sect[i].X,
                                 sect[i].Z,
                                 0);
                sect[i] = z1;
            }
        }

        /// <summary>
        /// Сдвиг изначальных координат родного объекта обратно контуру объекта
        /// </summary>
        private void ChangeLineBeamBySupp(REXElement groupMain, XYZArray section, XYZ PtCross)
        {
            XYZ PtStart = groupMain.rvtStartPoint;
            XYZ PtEnd = groupMain.rvtEndPoint;
            XYZ frst = PtCross;
            XYZArray dCoord = REXGeometryRvt.GetBoundaryBox(section);
            var width = dCoord[1].X - dCoord[0].X;
            width = width / 2;
            var posFt_min = frst.X - width;
            var posFt_max = frst.X + width;
            if (posFt_min < PtStart.X || Math.Abs(posFt_min - PtStart.X) < m_Eps)
            {
                if (posFt_max > PtStart.X - m_Eps)
                {
                    PtStart = new XYZ(frst.X, frst.Y, PtStart.Z);
                    XYZ sectionOrgX = groupMain.sectionBase.transformFace.Origin.Clone(); groupMain.sectionBase.transformFace.Origin = new XYZ(PtStart.X, sectionOrgX.Y, sectionOrgX.Z);
                    groupMain.Set_StartPoint = PtStart;
                    return;//Поставить опору в начале
                }
            }
            if (posFt_min < PtEnd.X + m_Eps)
            {
                if (posFt_max > PtEnd.X || Math.Abs(posFt_max - PtEnd.X) < m_Eps)
                {
                    PtEnd = new XYZ(frst.X, frst.Y, PtEnd.Z);
                    groupMain.Set_EndPoint = PtEnd;//Поставить опору в конце
                }
            }
        }
        /// <summary>
        /// Добавляет новую опору в существующую
        /// </summary>
        private void AddToList(REXSupportSpan suppSpanObj, List<double> list, List<REXElement> listParam, List<REXTypeSupport> listTypeSupp)
        {
            // Turns one merged group of row-0 values into a support: -1 markers are dropped and
            // every other value is cast back to an index into listParam and listTypeSupp. A group
            // of only -1 gives AddSupp two empty lists.
            List<REXElement> suppTmp = new List<REXElement>();
            List<REXTypeSupport> suppType = new List<REXTypeSupport>();
            foreach (double dTmp in list)
            {
                if (dTmp != -1)
                {
                    REXElement suppElem = listParam[(int)dTmp];
                    REXTypeSupport typeSupp = listTypeSupp[(int)dTmp];
                    suppTmp.Add(suppElem);
                    suppType.Add(typeSupp);
                }
            }
            suppSpanObj.AddSupp(suppTmp, suppType);
        }

        /// <summary>
        /// Each point support holds exactly one element and its type.
        /// </summary>
        private void AddToList(REXSupport suppObj, REXElement Param, REXTypeSupport TypeSupp)
        {
            List<REXElement> suppTmp = new List<REXElement>();
            List<REXTypeSupport> suppType = new List<REXTypeSupport>();
            suppTmp.Add(Param);
            suppType.Add(TypeSupp);
            suppObj.AddSupp(suppTmp, suppType);
        }

        /// <summary>
        /// Проверяет номер в списке секций Iter
        /// </summary>
        private bool CheckIteratorGroup(int Iter)
        {
            // Valid indexes run from 0 to Count - 1; with no elements iMax is -1 and every index
            // is rejected.
            int iMax = m_GroupElement.Count - 1;
            if (Iter < 0 || Iter > iMax) return false;

            return true;
        }
        /// <summary>
        /// проверка расчётных элементов листа на соответствие секции (геометрия секции)
        /// </summary>
        private bool CheckParamElement(GroupElement dataGroup)
        {
            // The first element checked becomes the reference and always passes; Analize and
            // AnalizeWall reset it to null before each run.
            if (m_GroupCommon == null)
            {
                m_GroupCommon = dataGroup;
                return true;
            }

            REXElement rexMain = dataGroup.GroupMain;
            REXElement rexComm = m_GroupCommon.GroupMain;
            REXSupport suppMain = dataGroup.GroupSupp;
            REXSupport suppComm = m_GroupCommon.GroupSupp;

            //1)Диапазон родного элемента
            double dMainL = rexMain.Length;
            double dAddL = rexComm.Length;
            // Lengths must agree within m_Epsilon, then the exact section outlines, then the
            // type-specific support comparison. Because & is used, both sides are always
            // evaluated. Types not listed, such as OPENING, fail for every element after the
            // first.
            if (Math.Abs(dMainL - dAddL) < m_Epsilon)
            {
                if (!CheckSectionCut(rexMain, rexComm, false))
                    return false;
                return this.ElementType switch
                {
                    REXObjectType.BEAM =>
                        CheckGeomSpan(suppMain, suppComm) & CheckSectionCut(rexMain, rexComm, true),
                    REXObjectType.COLUMN =>
                        CheckGeomSpan(suppMain, suppComm) & CheckColumnGeomSupp(suppMain, suppComm),
                    REXObjectType.CONT_FOOTING => CheckGeomSpan(suppMain, suppComm),
                    REXObjectType.RETAINING_WALL => CheckGeomSpan(suppMain, suppComm),
                    REXObjectType.FOOTING => CheckGeomSupp(suppMain, suppComm),
                    REXObjectType.FLOOR => CheckGeomSupp(suppMain, suppComm),
                    REXObjectType.PILE => CheckGeomSupp(suppMain, suppComm),
                    REXObjectType.PILE_CAP => CheckGeomSupp(suppMain, suppComm),
                    REXObjectType.WALL => CheckGeomSupp(suppMain, suppComm),
                    REXObjectType.PARAPET => CheckGeomSupp(suppMain, suppComm),
                    _ => false,
                };
            }
            return false;
        }

        /// <summary>
        /// Сравниваем нижний объект со верхним по геометрии опор
        /// </summary>
        private bool CheckGeomSpan(REXSupport SuppM, REXSupport SuppA)
        {
            // Both supports must be span supports with equal support and span counts. Spans must
            // match index by index or, failing that, in reverse order. Example: spans [2, 3]
            // against [3, 2] fail the forward test and pass the reversed one.
            REXSupportSpan suppM = SuppM as REXSupportSpan;
            REXSupportSpan suppA = SuppA as REXSupportSpan;
            if (suppM != null && suppA != null)
            { // воспользоваться методом REXSupportSpan 
                if (suppM.Get_CountSupp != suppA.Get_CountSupp || suppM.Get_CountSpan != suppA.Get_CountSpan)
                    return false; // Количество опор и пролетов
            }
            else return false; // одна из опор не REXSupportSpan

            //Координаты опор
            bool bCoord = false;
            for (int i = 0; i < suppM.Get_CountSpan; i++) // одинаковые пролете - суммарная проверка
            {
                if (Math.Abs(suppM.Get_LegthSpan(i) - suppA.Get_LegthSpan(i)) > m_Epsilon)
                {
                    bCoord = true; // различные пролеты
                    break;
                }
            }
            if (bCoord)
            {
                for (int i = 0; i < suppM.Get_CountSpan; i++) // разница по пролетам строго в обратном направлении
                {
                    int iv = suppA.Get_CountSpan - 1 - i;
                    if (Math.Abs(suppM.Get_LegthSpan(i) - suppA.Get_LegthSpan(iv)) > m_Epsilon)
                    {
                        return false; // Пролеты и типы опор не выдержали проверку
                    }
                }
            }
            bCoord = false;
            // Support widths and connection types get the same forward-then-reverse test,
            // independently of the spans, so a layout reversed in spans but not in supports also
            // passes.
            for (int i = 0; i < suppM.Get_CountSupp; i++) // одинаковые опоры - суммарная проверка
            {
                if ((Math.Abs(suppM.Get_WidthSupp(i) - suppA.Get_WidthSupp(i)) > m_Epsilon) ||
                    suppM.Get_TypeSuppConnect(i) != suppA.Get_TypeSuppConnect(i))
                {
                    bCoord = true; // различные опоры
                    break;
                }
            }
            if (bCoord)
            {
                 for (int i = 0; i < suppM.Get_CountSupp; i++) // разница по опорам строго в обратном направлении
                {
                    int iv = suppA.Get_CountSupp - 1 - i;
                    if ((Math.Abs(suppM.Get_WidthSupp(i) - suppA.Get_WidthSupp(iv)) > m_Epsilon) ||
                        suppM.Get_TypeSuppConnect(i) != suppA.Get_TypeSuppConnect(iv))
                    {
                        return false; // Пролеты и типы опор не выдержали проверку
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Сравниваем нижний объект со верхним по геометрии опор
        /// </summary>
        private bool CheckGeomSupp(REXSupport SuppM, REXSupport SuppA)
        {
            // Counts must match. The support in A matching M's first support by section bounding
            // boxes gives a starting offset, 0 when none matches, and M's support i is then
            // compared with A's support at offset plus i, passed to GetIndex with A's count.
            if (SuppM != null && SuppA != null)
            { // воспользоваться методом REXSupportSpan 
                if (SuppM.Get_CountSupp != SuppA.Get_CountSupp)
                    return false; // Количество опор
            }
            else return false; // одна из опор не REXSupportSpan

            if (SuppM.Get_CountSupp != 0)
            {
                int nIndMain = 0;
                REXElement elMain = null;
                REXElement elAdd = null;
                if (SuppM.Get_TypeSupp(0) != REXTypeSupport.NULL)
                    elMain = SuppM.Get_REXElement(0);
                for (int i = 0; i < SuppM.Get_CountSupp; i++)
                {
                    elAdd = null;
                    if (SuppA.Get_TypeSupp(i) != REXTypeSupport.NULL)
                        elAdd = SuppA.Get_REXElement(i);

                    // Supports of NULL type compare as null; two nulls match, while a null against
                    // an element fails.
                    if (CheckSectionCut(elMain, elAdd, true))
                    { // по геометрии получается одно и тоже
                        nIndMain = i; break;
                    }
                }
                // выяснен индекс == 0 или иной
                for (int i = 0; i < SuppM.Get_CountSupp; i++)
                {
                    elMain = null;
                    elAdd = null;
                    int nIndeAdd = REXGeometry.GetIndex(SuppA.Get_CountSupp, nIndMain + i);

                    // получить дополнительные данные
                    if (SuppM.Get_TypeSupp(i) != REXTypeSupport.NULL)
                        elMain = SuppM.Get_REXElement(i);
                    if (SuppA.Get_TypeSupp(nIndeAdd) != REXTypeSupport.NULL)
                        elAdd = SuppA.Get_REXElement(nIndeAdd);

                    if (!CheckSectionCut(elMain, elAdd, true))
                    { // по геометрии получается опоры разные
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Сравниваем нижний объект со верхним по геометрии опор ДЛЯ КОЛОНН
        /// </summary>
        private bool CheckColumnGeomSupp(REXSupport SuppM, REXSupport SuppA)
        {
            if (SuppM != null && SuppA != null)
            { // воспользоваться методом REXSupportSpan 
                if (SuppM.Get_CountSupp != SuppA.Get_CountSupp)
                    return false; // Количество опор
            }
            else return false; // одна из опор не REXSupportSpan

            if (SuppM.Get_CountSupp != 0)
            {
                // From the first UP support of each side, box entries 2 and 5 of all beams and all
                // floors give a minimum and a maximum per kind, starting from the ±999999
                // sentinels.
                double dMin_Beam_Xs = 999999, dMax_Beam_Xs = -999999, dMin_Floor_Xs = 999999, dMax_Floor_Xs = -999999;
                bool bBeam_Xs = false, bFloor_Xs = false;
                double dMin_Beam_Xa = 999999, dMax_Beam_Xa = -999999, dMin_Floor_Xa = 999999, dMax_Floor_Xa = -999999;
                bool bBeam_Xa = false, bFloor_Xa = false;

                for (int i = 0; i < SuppM.Get_CountSupp; i++)
                {
                    if (SuppM.Get_TypeSupp(i) == REXTypeSupport.UP)//верхняя опора определит что считаем снизу или сверху
                    {
                        foreach (REXElement it in SuppM.Get_REXElementList(i))
                        {
                            if (it.typeElement == REXElementType.BEAM)
                            {
                                bBeam_Xs = true;
                                double dMin = it.dblBox[2];
                                double dMax = it.dblBox[5];
                                if (dMin < dMin_Beam_Xs)
                                    dMin_Beam_Xs = dMin;
                                if (dMax > dMax_Beam_Xs)
                                    dMax_Beam_Xs = dMax;
                            }
                            else if (it.typeElement == REXElementType.FLOOR)
                            {
                                bFloor_Xs = true;
                                double dMin = it.dblBox[2];
                                double dMax = it.dblBox[5];
                                if (dMin < dMin_Floor_Xs)
                                    dMin_Floor_Xs = dMin;
                                if (dMax > dMax_Floor_Xs)
                                    dMax_Floor_Xs = dMax;
                            }
                        }
                        break;
                    }
                }
                for (int i = 0; i < SuppA.Get_CountSupp; i++)
                {
                    if (SuppA.Get_TypeSupp(i) == REXTypeSupport.UP)//верхняя опора определит что считаем снизу или сверху
                    {
                        foreach (REXElement it in SuppA.Get_REXElementList(i))
                        {
                            if (it.typeElement == REXElementType.BEAM)
                            {
                                bBeam_Xa = true;
                                double dMin = it.dblBox[2];
                                double dMax = it.dblBox[5];
                                if (dMin < dMin_Beam_Xa)
                                    dMin_Beam_Xa = dMin;
                                if (dMax > dMax_Beam_Xa)
                                    dMax_Beam_Xa = dMax;
                            }
                            else if (it.typeElement == REXElementType.FLOOR)
                            {
                                bFloor_Xa = true;
                                double dMin = it.dblBox[2];
                                double dMax = it.dblBox[5];
                                if (dMin < dMin_Floor_Xa)
                                    dMin_Floor_Xa = dMin;
                                if (dMax > dMax_Floor_Xa)
                                    dMax_Floor_Xa = dMax;
                            }
                        }
                        break;
                    }
                }

                // Both sides must have the same kinds above the column, and each minimum and
                // maximum must agree within REXGeometry.EpsilonLength.
                if (bBeam_Xs != bBeam_Xa)
                {
                    return false;
                }
                if (bFloor_Xs != bFloor_Xa)
                {
                    return false;
                }
                double epsTmp = REXGeometry.EpsilonLength;
                if (bBeam_Xa)
                {
                    if (Math.Abs(dMin_Beam_Xs - dMin_Beam_Xa) > epsTmp)
                    {
                        return false;
                    }
                    if (Math.Abs(dMax_Beam_Xs - dMax_Beam_Xa) > epsTmp)
                    {
                        return false;
                    }
                }
                if (bFloor_Xs)
                {
                    if (Math.Abs(dMin_Floor_Xs - dMin_Floor_Xa) > epsTmp)
                    {
                        return false;
                    }
                    if (Math.Abs(dMax_Floor_Xs - dMax_Floor_Xa) > epsTmp)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Проверяет точки контура (границы секций) друг относительно друга
        /// </summary>
        /// <param name="groupM">Объект низ</param>
        /// <param name="groupA">Объект верх</param>
        /// <param name="boxAnalize">Проверка габаритов или по точкам</param>
        private bool CheckSectionCut(REXElement groupM, REXElement groupA, bool boxAnalize)
        {
            // Compares the base, long, top and width sections that M has. Non-circular sections
            // must share type and then match point by point when boxAnalize is false, or share
            // bounding boxes when true; circular ones must have radii within m_Epsilon. A's
            // matching section is read directly, so A must have every section M has.
            if (groupM != null && groupA != null)
            {
                XYZArray rvtPoints1, rvtPoints2;

                if (groupM.sectionBase != null && groupM.sectionBase.type != REXSectionType.CIRCLE)//[0] сравнение "Поперечных" боковых сечений
                {
                    rvtPoints1 = groupM.sectionBase.rvtContourFaceCoord;
                    rvtPoints2 = groupA.sectionBase.rvtContourFaceCoord;
                    if (groupM.sectionBase.type != groupA.sectionBase.type)
                    {//проверка совпадения типа сечения поперечных сечений
                        return false;
                    }
                    if (!boxAnalize)
                    {//проверка совпадения формы сечения поперечных сечений
                        if (!CheckSectionElement(rvtPoints1, rvtPoints2))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!CheckBoxElement(rvtPoints1, rvtPoints2))
                        {
                            return false;
                        }
                    }
                }
                else if (groupM.sectionBase != null && Math.Abs(groupM.sectionBase.Dimens.rad - groupA.sectionBase.Dimens.rad) > m_Epsilon)
                {//круглое сечение
                    return false;
                }

                if (groupM.sectionLong != null && groupM.sectionLong.type != REXSectionType.CIRCLE)//[1] сравнение "Продольных" боковых сечений
                {
                    rvtPoints1 = groupM.sectionLong.rvtContourFaceCoord;
                    rvtPoints2 = groupA.sectionLong.rvtContourFaceCoord;
                    if (groupM.sectionLong.type != groupA.sectionLong.type)
                    {//проверка совпадения типа сечения продольных сечений
                        return false;
                    }
                    if (!boxAnalize)
                    {//проверка совпадения формы сечения продольных сечений
                        if (!CheckSectionElement(rvtPoints1, rvtPoints2))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!CheckBoxElement(rvtPoints1, rvtPoints2))
                        {
                            return false;
                        }
                    }
                }
                else if (groupM.sectionLong != null && Math.Abs(groupM.sectionLong.Dimens.rad - groupA.sectionLong.Dimens.rad) > m_Epsilon)
                {//круглое сечение
                    return false;
                }

                if (groupM.sectionTop != null && groupM.sectionTop.type != REXSectionType.CIRCLE)//[2] сравнение верхних боковых сечений
                {
                    rvtPoints1 = groupM.sectionTop.rvtContourFaceCoord;
                    rvtPoints2 = groupA.sectionTop.rvtContourFaceCoord;
                    if (groupM.sectionTop.type != groupA.sectionTop.type)
                    {//проверка совпадения типа верхних сечений
                        return false;
                    }
                    if (!boxAnalize)
                    {//проверка совпадения формы верхних сечений
                        if (!CheckSectionElement(rvtPoints1, rvtPoints2))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!CheckBoxElement(rvtPoints1, rvtPoints2))
                        {
                            return false;
                        }
                    }
                }
                else if (groupM.sectionTop != null && Math.Abs(groupM.sectionTop.Dimens.rad - groupA.sectionTop.Dimens.rad) > m_Epsilon)
                {//круглое сечение
                    return false;
                }

                if (groupM.sectionWidth != null && groupM.sectionWidth.type != REXSectionType.CIRCLE)//[3] сравнение сечений "По ширине"
                {
                    rvtPoints1 = groupM.sectionWidth.rvtContourFaceCoord;
                    rvtPoints2 = groupA.sectionWidth.rvtContourFaceCoord;
                    if (groupM.sectionWidth.type != groupA.sectionWidth.type)
                    {//проверка совпадения типа сечения по ширине
                        return false;
                    }
                    if (!boxAnalize)
                    {//проверка совпадения формы сечения по ширине
                        if (!CheckSectionElement(rvtPoints1, rvtPoints2))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!CheckBoxElement(rvtPoints1, rvtPoints2))
                        {
                            return false;
                        }
                    }
                }
                else if (groupM.sectionWidth != null && Math.Abs(groupM.sectionWidth.Dimens.rad - groupA.sectionWidth.Dimens.rad) > m_Epsilon)
                {//круглое сечение
                    return false;
                }

                return true;
            }
            else if (groupM == null && groupA == null)
            {
                // Two null elements count as equal, which lets empty supports match; exactly one
                // null counts as different.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Проверка подобия геометрии по координатам контура
        /// </summary>
        private bool CheckSectionElement(XYZArray points1, XYZArray points2)
        {
            // Both outlines are centred on their bounding-box centres, so position does not
            // matter, only shape. The point of points2 matching points1[0] is the starting index,
            // 0 if none matches; the outlines are walked forward, then backward if that fails.
            if (points1 != null && points2 != null)
                if (points1.Size == points2.Size &&
                    points1.Size != 0)
                {
                    int indexNearP = 0;
                    //опеределение габаритов
                    XYZArray Region1 = REXGeometryRvt.GetBoundaryBox(points1);
                    XYZArray Region2 = REXGeometryRvt.GetBoundaryBox(points2);
                    XYZ center1 = new XYZ(Region1[0].X + (Region1[1].X - Region1[0].X) / 2,
                                          Region1[0].Y + (Region1[1].Y - Region1[0].Y) / 2,
                                          Region1[0].Z + (Region1[1].Z - Region1[0].Z) / 2);
                    XYZ center2 = new XYZ(Region2[0].X + (Region2[1].X - Region2[0].X) / 2,
                                          Region2[0].Y + (Region2[1].Y - Region2[0].Y) / 2,
                                          Region2[0].Z + (Region2[1].Z - Region2[0].Z) / 2);
                    XYZ tmp1 = new XYZ(points1[0].X - center1.X,
                                       points1[0].Y - center1.Y,
                                       points1[0].Z - center1.Z);
                    int i = 0;
                    for (i = 0; i < points2.Size; i++)
                    {
                        XYZ tmp2 = new XYZ(points2[i].X - center2.X,
                                           points2[i].Y - center2.Y,
                                           points2[i].Z - center2.Z);
                        if (REXGeometryRvt.PointsAreAlmostEqual(tmp1, tmp2))
                        {
                            indexNearP = i; break;
                        }
                    }

                    // Example: the same rectangle listed clockwise in one array and
                    // counter-clockwise in the other fails the forward walk and passes the
                    // backward one.
                    if (!CheckSearchCoor(points1, points2, center1, center2, indexNearP, 1))
                    {//если не нашли в одном проверяем в другом направлении
                        return CheckSearchCoor(points1, points2, center1, center2, indexNearP, -1);
                    }
                }
            return true;
        }

        /// <summary>
        /// Проверяет сечение по заданному направлению сечений
        /// </summary>
        private bool CheckSearchCoor(XYZArray points1, XYZArray points2, XYZ c1, XYZ c2, int IndxStr, int side)
        {
            // Compares points1[i] with points2 at IndxStr + i*side, mapped by GetIndex for
            // points2's size, both relative to their centres; the first mismatch fails the walk.
            for (int i = 0; i < points1.Size; i++)
            {
                int sizeSupp = REXGeometry.GetIndex(points2.Size, IndxStr + i * side);
                XYZ tmp1 = points1[i];
                XYZ tmp2 = points2[sizeSupp];
                tmp1 = new XYZ(points1[i].X - c1.X,
                               points1[i].Y - c1.Y,
                               points1[i].Z - c1.Z);
                tmp2 = new XYZ(points2[sizeSupp].X - c2.X,
                               points2[sizeSupp].Y - c2.Y,
                               points2[sizeSupp].Z - c2.Z);
                if (!REXGeometryRvt.PointsAreAlmostEqual(tmp1, tmp2))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// проверка боксинга двух секций
        /// </summary>
        private bool CheckBoxElement(XYZArray points1, XYZArray points2)
        {
            // Compares bounding boxes in absolute coordinates, so the two outlines must also lie
            // at the same place, not only have the same size.
            if (points1 != null && points2 != null)
            {
                //опеределение габаритов
                XYZArray Region1 = REXGeometryRvt.GetBoundaryBox(points1);
                XYZArray Region2 = REXGeometryRvt.GetBoundaryBox(points2);
                if (!REXGeometryRvt.PointsAreAlmostEqual(Region1[0], Region2[0]))
                {
                    return false;
                }
                if (!REXGeometryRvt.PointsAreAlmostEqual(Region1[1], Region2[1]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Добавить расчётный объект revit в список элементов
        /// </summary>
        /// <param name="familyInst">Объект revit</param>
        private bool AddFamily(Element familyInst)
        {
            // The element is analysed first, with the flag false only for walls, given an empty
            // REXSupport, and stored only if the analysis gave a result and CheckSection accepts
            // it for the manager's type.
            GroupElement tmpGroupData = new GroupElement();
            tmpGroupData.GroupMain = m_RexProfilesAnalize.GetElemConcrete(familyInst, m_ElementType != REXObjectType.WALL);
            tmpGroupData.GroupSupp = new REXSupport(tmpGroupData.GroupMain, this);

            //определение типа объекта и вызов метода Подсчёт объекта
            if (tmpGroupData.GroupMain == null || familyInst == null || !CheckSection(tmpGroupData.GroupMain))
                return false;
            else
                this.m_GroupElement.Add(tmpGroupData);

            return true;
        }

        /// <summary>
        /// Смещения концов
        /// </summary>
        private double GetOffsetBase(Element element)
        {
            // Each offset getter reads a length parameter and converts it with REXUnitChar; a null
            // element or missing parameter goes through the same path, and a null element gives 0.
            if (null != element)
            {
                return REXUtilities.REXUnitChar(base.ThisContext, REXGeometryRvt.GetParameterDbl(element, BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM));
            }
            return 0;
        }
        private double GetOffsetTop(Element element)
        {
            if (null != element)
            {
                return REXUtilities.REXUnitChar(base.ThisContext, REXGeometryRvt.GetParameterDbl(element, BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM));
            }
            return 0;
        }
        private double GetOffsetStart(Element element)
        {
            if (null != element)
            {
                return REXUtilities.REXUnitChar(base.ThisContext, REXGeometryRvt.GetParameterDbl(element, BuiltInParameter.STRUCTURAL_BEAM_END0_ELEVATION));
            }
            return 0;
        }
        private double GetOffsetEnd(Element element)
        {
            if (null != element)
            {
                return REXUtilities.REXUnitChar(base.ThisContext, REXGeometryRvt.GetParameterDbl(element, BuiltInParameter.STRUCTURAL_BEAM_END1_ELEVATION));
            }
            return 0;
        }
        private double GetOffset(Element element)
        {
            if (null != element)
            {
                return REXUtilities.REXUnitChar(base.ThisContext, REXGeometryRvt.GetParameterDbl(element, BuiltInParameter.STRUCTURAL_FOUNDATION_ELEVATION));
            }
            return 0;
        }
        private double GetOffsetBaseWall(Element element)
        {
            if (null != element)
            {
                return REXUtilities.REXUnitChar(base.ThisContext, REXGeometryRvt.GetParameterDbl(element, BuiltInParameter.WALL_BASE_OFFSET));
            }
            return 0;
        }
        private double GetOffsetTopWall(Element element)
        {
            if (null != element)
            {
                return REXUtilities.REXUnitChar(base.ThisContext, REXGeometryRvt.GetParameterDbl(element, BuiltInParameter.WALL_TOP_OFFSET));
            }
            return 0;
        }
        /// <summary>
        /// Смещения уровней
        /// </summary>
        private string GetLevelBase(Element element)
        {
            if (null != element)
            {
                // Each level getter reads a level id parameter and resolves it in the active
                // document; an id that is not a Level gives an empty name.
                ElementId id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.FAMILY_BASE_LEVEL_PARAM);
                Level lvl = this.m_commandData.Application.ActiveUIDocument.Document.GetElement(id) as Level;
                if (null != lvl)
                {
                    return lvl.Name;
                }
            }
            return "";
        }
        private double GetRealLevelBase(Element element)
        {
            if (null != element)
            {
                // The level elevation is converted with REXUnitChar, like the offsets.
                ElementId id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.FAMILY_BASE_LEVEL_PARAM);
                Level lvl = this.m_commandData.Application.ActiveUIDocument.Document.GetElement(id) as Level;
                if (null != lvl)
                {
                    return REXUtilities.REXUnitChar(base.ThisContext, lvl.Elevation);
                }
            }
            return 0;
        }
        private string GetLevelTop(Element element)
        {
            if (null != element)
            {
                ElementId id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.FAMILY_TOP_LEVEL_PARAM);
                Level lvl = this.m_commandData.Application.ActiveUIDocument.Document.GetElement(id) as Level;
                if (null != lvl)
                {
                    return lvl.Name;
                }
            }
            return "";
        }
        private double GetRealLevelTop(Element element)
        {
            if (null != element)
            {
                ElementId id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.FAMILY_TOP_LEVEL_PARAM);
                Level lvl = this.m_commandData.Application.ActiveUIDocument.Document.GetElement(id) as Level;
                if (null != lvl)
                {
                    return REXUtilities.REXUnitChar(base.ThisContext, lvl.Elevation);
                }
            }
            return 0;
        }
        private string GetLevel(Element element)
        {
            if (null != element)
            {
                ElementId id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.FAMILY_LEVEL_PARAM);
                Level lvl = this.m_commandData.Application.ActiveUIDocument.Document.GetElement(id) as Level;
                if (null != lvl)
                {
                    return lvl.Name;
                }
            }
            return "";
        }
        private string GetLevelBaseWall(Element element)
        {
            if (null != element)
            {
                ElementId id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.WALL_BASE_CONSTRAINT);
                Level lvl = this.m_commandData.Application.ActiveUIDocument.Document.GetElement(id) as Level;
                if (null != lvl)
                {
                    return lvl.Name;
                }
            }
            return "";
        }
        private string GetLevelTopWall(Element element)
        {
            if (null != element)
            {
                // WALL_HEIGHT_TYPE holds the id of the wall's top constraint level, so this gives
                // the top level name.
                ElementId id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.WALL_HEIGHT_TYPE);
                Level lvl = this.m_commandData.Application.ActiveUIDocument.Document.GetElement(id) as Level;
                if (null != lvl)
                {
                    return lvl.Name;
                }
            }
            return "";
        }
        private string GetLevelReferences(Element element)
        {
            if (null != element)
            {
                ElementId id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM);
                Level lvl = this.m_commandData.Application.ActiveUIDocument.Document.GetElement(id) as Level;
                if (null != lvl)
                {
                    return lvl.Name;
                }
            }
            return "";
        }
        /// <summary>
        /// Защитные слои
        /// </summary>
        private string GetElementCover(Element element, REXTypeCover type)
        {
            if (null != element)
            {
                ElementId id;
                // The requested cover kind selects the parameter that holds the cover type id.
                switch (type)
                {
                    case REXTypeCover.COVER_BOTTOM:
                        id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.CLEAR_COVER_BOTTOM_PARAM);
                        break;
                    case REXTypeCover.COVER_TOP:
                        id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.CLEAR_COVER_TOP_PARAM);
                        break;
                    case REXTypeCover.COVER_OTHER:
                        id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.CLEAR_COVER_OTHER_PARAM);
                        break;
                    case REXTypeCover.COVER_EXTERIOR:
                        id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.CLEAR_COVER_EXTERIOR_PARAM);
                        break;
                    case REXTypeCover.COVER_INTERIOR:
                        id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.CLEAR_COVER_INTERIOR_PARAM);
                        break;
                    default:
                        id = REXGeometryRvt.GetParameterId(element, BuiltInParameter.AREA_ELEMENT_MATERIAL);
                        break;
                }
                RebarCoverType coverType = null;
                // COVER_NONE skips the document lookup, so it always gives an empty name.
                if (type != REXTypeCover.COVER_NONE)
                    coverType = this.m_commandData.Application.ActiveUIDocument.Document.GetElement(id) as RebarCoverType;
                if (null != coverType)
                {
                    return coverType.Name;
                }
            }
            return "";
        }
        /// <summary>
        /// Получить список материалов и защитных слоёв
        /// </summary>
        private void GetMaterialCoverTypes()
        {
            // Both caches are emptied and refilled from the document on every call, so types
            // created by earlier SearchMaterialObject or SearchCoverObject calls are found again
            // in the model.
            m_mateTypes.Clear(); m_coverTypes.Clear();
            FilteredElementCollector collector = new FilteredElementCollector(m_activeDocument);
            collector.WherePasses(new ElementClassFilter(typeof(Material)));
            FilteredElementIterator it = collector.GetElementIterator();
            it.Reset();
            while (it.MoveNext())
            {
                Material tmpMaterial = it.Current as Material;
                int materType = REXUtilities.GetParameterInt(tmpMaterial, BuiltInParameter.PHYSICAL_MATERIAL_PARAM_STRUCTURE_TYPE);
                // Only materials whose structure type is concrete or precast concrete are offered.
                if (materType == (int)StructuralMaterialType.Concrete || materType == (int)StructuralMaterialType.PrecastConcrete)//если тип Бетон и Сборный
                {
                    m_mateTypes.Add(tmpMaterial);
                }
            }
            // Every RebarCoverType in the document is kept, in collector order; SearchCoverObject
            // uses the last one as the template when it must create a new one.
            FilteredElementCollector collector2 = new FilteredElementCollector(m_activeDocument).OfClass(typeof(RebarCoverType));
            FilteredElementIterator it2 = collector2.GetElementIterator();
            it2.Reset();
            while (it2.MoveNext())
            {
                RebarCoverType coverType = it2.Current as RebarCoverType;
                if (coverType != null)
                {
                    m_coverTypes.Add(coverType);
                }
            }

        }

        /// <summary>
        /// Поиск объекта материала в revit, установку в соотведствии с карточкой класса объекта Material
        /// </summary>
        /// <param name="myMaterial">PhysicalMaterial</param>
        private Material SearchMaterialObject(REXMaterialConcrete myMaterial)
        {
            // A copy is converted to Revit units so it can be compared with materials read from
            // the document; the caller's object keeps its REX units.
            REXMaterialConcrete tempMat = new REXMaterialConcrete(myMaterial);

            //Перевести все стандартые параметры в футы
            ConvertMaterialToRevitUnit(tempMat);

            //Есть ли такой материал
            foreach (Material item in m_mateTypes)
            {
                // Equality is decided by REXMaterialConcrete's == on the converted copy; the first
                // equal cached material is returned.
                if (REXUtilities.ConvertToREXMaterial(m_activeDocument, item) as REXMaterialConcrete == tempMat)
                {
                    return item;
                }
            }

            //Не создан, создать необходимый
            tempMat.Name = this.GetNameMate(tempMat.Name);
            // With no match, a new material is created under a name made unique among the cached
            // materials.
            Material mat = REXUtilities.CreateMaterial(m_activeDocument, tempMat);
            // New materials get the concrete structure type, so they pass the filter in GetMaterialCoverTypes
            // on the next reload.
            REXUtilities.SetParameter(mat, BuiltInParameter.PHYSICAL_MATERIAL_PARAM_STRUCTURE_TYPE, (int)StructuralMaterialType.Concrete);

            // The new material is cached so later calls in the same run reuse it instead of
            // creating another.
            m_mateTypes.Add(mat);
            return mat;
        }
        /// <summary>
        /// Получить защитный слой с данными myCover с учётом имени и размера в заданный в myCover
        /// </summary>
        public RebarCoverType SearchCoverObject(REXCover myCover)
        {
            // With no cached cover types or a null request, null is returned and nothing is
            // created.
            if (m_coverTypes.Count > 0 && myCover != null)
            {
                REXCover covTemp = new REXCover(myCover);
                // The requested distance is converted to Revit units on a copy before it is
                // compared with CoverDistance.
                covTemp.Distance = REXUtilities.RevitUnitChar(base.ThisContext, covTemp.Distance);
                // A named request matches cover types whose name starts with that name and whose
                // distance agrees within m_Eps; an empty name matches on distance alone. The first
                // match in cache order wins.
                if (myCover.Name != "")
                {
                    foreach (RebarCoverType item in m_coverTypes)
                    {
                        double dist = item.CoverDistance;
                        if (item.Name.StartsWith(myCover.Name) &&
                            Math.Abs(dist - covTemp.Distance) < m_Eps)
                        {
                            return item;
                        }
                    }
                }
                else
                {
                    foreach (RebarCoverType it in m_coverTypes)
                    {
                        if (Math.Abs(it.CoverDistance - covTemp.Distance) < m_Eps)
                        {
                            return it;
                        }
                    }
                }

                //Не создан, создать необходимый
                RebarCoverType coverOut = this.m_coverTypes[this.m_coverTypes.Count - 1];
                // When nothing matches, the last cached cover type is the template for a new one
                // named uniquely. A null from CreateCover is returned without being cached.
                covTemp.Name = this.GetNameCover(covTemp.Name);
                coverOut = REXUtilities.CreateCover(coverOut, covTemp);
                if (coverOut != null)
                {
                    m_coverTypes.Add(coverOut);
                }
                return coverOut;
            }
            return null;
        }

        private string GetNameMate(string name)
        {
            // Appends (1), (2) and so on until no cached material has the name, restarting the
            // scan after each clash. Example: with C30 and C30(1) cached, C30 becomes C30(2).
            int i = 0; int tryCount = 0;
            string res = name;
            while (i < this.m_mateTypes.Count)
            {
                if (m_mateTypes[i].Name == res)
                { tryCount++; res = name + "(" + tryCount.ToString() + ")"; i = -1; }
                i++;
            }
            return res;
        }

        private string GetNameCover(string name)
        {
            // Same scheme for cover types. The do-while reads element 0 before testing the count,
            // so it needs at least one cached cover type, which SearchCoverObject ensures before
            // calling.
            int i = 0; int tryCount = 0;
            string res = name;
            do
            {
                if (m_coverTypes[i].Name == res)
                { tryCount++; res = name + "(" + tryCount.ToString() + ")"; i = -1; }
                i++;
            } while (i < this.m_coverTypes.Count);
            return res;
        }

        /// <summary>
        /// Перевести все параметры материала в футы
        /// </summary>
        private void ConvertMaterialToRevitUnit(REXMaterialConcrete Material)
        {
            // Перевести в Revit систему, так как храним в нашей, наоборот
            if (null != Material)
            {
                // Compression strength and both moduli, unit weight and thermal expansion are
                // converted from REX units to Revit units in place; other fields are left alone.
                Material.ConcreteCompression = REXUtilities.RevitUnitStress(base.ThisContext, Material.ConcreteCompression);
                Material.ShearModulus = REXUtilities.RevitUnitStress(base.ThisContext, Material.ShearModulus);
                Material.YoungModulus = REXUtilities.RevitUnitStress(base.ThisContext, Material.YoungModulus);

                Material.UnitWeight = REXUtilities.RevitUnitWeight(base.ThisContext, Material.UnitWeight);

                Material.ThermalExpansion = REXUtilities.RevitUnitTemp(base.ThisContext, Material.ThermalExpansion);
            }
        }

        /// <summary>
        /// Перевести все параметры материала в единицы программы REX
        /// </summary>
        private void ConvertMaterialToRexUnit(REXMaterialConcrete Material)
        {
            //Перевести в Rex систему, так как храним в системе единиц ревита
            if (null != Material)
            {
                // Reverse of ConvertMaterialToRevitUnit for the same five fields, applied in place
                // to material read from Revit.
                Material.ConcreteCompression = REXUtilities.REXUnitStress(base.ThisContext, Material.ConcreteCompression);
                Material.ShearModulus = REXUtilities.REXUnitStress(base.ThisContext, Material.ShearModulus);
                Material.YoungModulus = REXUtilities.REXUnitStress(base.ThisContext, Material.YoungModulus);

                Material.UnitWeight = REXUtilities.REXUnitWeight(base.ThisContext, Material.UnitWeight);

                Material.ThermalExpansion = REXUtilities.REXUnitTemp(base.ThisContext, Material.ThermalExpansion);
            }
        }
        #endregion
    }
}
