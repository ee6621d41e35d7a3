/*
 * Holds the Revit-side helpers of the beam reinforcement factory. These look up bar and hook
 * types, build type names, and convert coordinate triples, stretching short segments to suit the
 * bend diameter. The same helpers filter the user's selection down to beam instances and find and
 * delete earlier reinforcement. They also record that reinforcement's marks, comments and per-view
 * visibility so the values can be put back onto newly drawn bars, save element ids to each host,
 * and assemble the parameter structures from which the reinforcement and its areas are computed.
 * Work is shared through fields: delete lists, m_rebarParams, and the m_elements enumerator that
 * several methods reset and replace.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using REX.Common.Collections;
using REX.Common.Geometry;
using static REX.Common.REXParameter;
using static REX.Common.REXSystem;
using REX.Common.Revit.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Revit.Concrete;
using REX.Common.Structural.Concrete;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.REX.Framework;
using Autodesk.Revit.UI;

namespace REX.DReinfBeam
{
    internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        #region конструктор
        #endregion

        #region функции

        //Функция возвращает КП стержня по диаметру и классу   
        private REXBar GetRexRebarCG(string DiamName, string Steel, out REXBarParam BarParam)
        {
            // BarParam is cleared first so that every failed search returns null both in BarParam
            // and as the result.
            BarParam = null;
            foreach (REXBar rexBarType in m_REXRebarMng.REXFamilyBars)
            {
                // A bar type whose name matches but has no parameter with the requested steel does
                // not end the search; later types with the same name are still tried, and the
                // first name-and-steel match wins.
                if (rexBarType.Name == DiamName)
                {
                    foreach (REXBarParam barParam in rexBarType.CollectionParameter)
                        if (barParam.Material.Name == Steel)
                        {
                            BarParam = barParam;
                            return rexBarType;
                        }
                }
            }
            return null;
        }

        //Функция возвращает КП крюка по углу
        private REXHook GetRexHookCG(int Angle)
        {
            foreach (REXHook rexHookType in m_REXRebarMng.REXFamilyHooks)
            {
                // Hook angles are stored in radians and compared in degrees; the sign of the
                // requested angle is dropped, so -90 and 90 both match a 90° hook (e.g. π/2 → 90,
                // |90 - |-90|| = 0 < m_Epsilon).
                double rAngle = rexHookType.Angle * 180 / Math.PI;
                if (Math.Abs(rAngle - Math.Abs(Angle)) < m_Epsilon)
                {
                    return rexHookType;
                }
            }
            return null;
        }

        #region семейства, виды стержней
        //Функция возвращает из семейства (по диаметру и классу арматуры) КП стержня
        private RebarBarType GetRevitRebar(double diam, string Steel)
        {
            // Two passes are made: the first wants both a diameter within 0.001 and a material
            // named Steel, and the second falls back to the first type of that diameter whatever
            // its material. Null means no type has the diameter at all.
            ReadOnlyCollection<RebarBarType> rebarBarTypes = m_REXRebarMng.FamilyBars;

            //количество типов стержней (по диаметру и классу арматуры) в семействовсем
            foreach (RebarBarType rebarBarType in rebarBarTypes)
            {
                if (Math.Abs(m_REXRebarMng.GetDiameter(rebarBarType) - diam) < 0.001)
                {
                    Material material = m_REXRebarMng.GetMaterial(rebarBarType);
                    // Types without a material are skipped in the first pass but can still be
                    // returned by the fallback pass.
                    if ((object)material != null)
                    {
                        if(material.Name == Steel)
                            return rebarBarType;
                    }
                }
            }
            foreach (RebarBarType rebarBarType in rebarBarTypes)
            {
                if (Math.Abs(m_REXRebarMng.GetDiameter(rebarBarType) - diam) < 0.001)
                {
                    return rebarBarType;
                }
            }

            return null;
        }

        //Функция возвращает из семейства по имени выбранного семейства КП стержня
        private RebarBarType GetRevitRebar(string FamilyName)
        {
            ReadOnlyCollection<RebarBarType> rebarBarTypes = m_REXRebarMng.FamilyBars;

            // Family bar types are searched by exact name first, and only if none matches are all
            // bar types of the document searched. The result is null when the name is found in
            // neither.
            if (rebarBarTypes.Count > 0)
            {
                //количество типов стержней (по диаметру и классу арматуры) в семействовсем
                foreach (RebarBarType rebarBarType in rebarBarTypes)
                {
                    if (rebarBarType.Name == FamilyName)
                    {
                        return rebarBarType;
                    }
                }
            }

            foreach (RebarBarType rebarBarType in m_REXRebarMng.GetDocumentRebarBarTypes())
            {
                if ((object)rebarBarType != null && rebarBarType.Name == FamilyName)
                {
                    return rebarBarType;
                }
            }
            return null;
        }

        #endregion

        //Функция получения имени крюка по углу
        private string GetNameHook(int ang)
        {
            // Builds the localized display name, e.g. an angle of 90 gives the resource text
            // followed by " - 90 deg.".
            return REX.DReinfBeam.Resources.Strings.Texts.NameHook + " - " + ang + " deg.";
        }

        //Функция получения имени крюка по углу для КГ
        private string GetNameHookCG(int ang)
        {
            // The content-generator name is just the angle digits, so a negative angle keeps its
            // minus sign here.
            return ang.ToString();
        }

        //Функция получения имени КП защитного слоя для арматурного стержня по величине защитного слоя
        private string GetNameCover(double cover)
        {
            // The cover is scaled by 1000 in metric units, or by 100 / ImpToMetric otherwise, and
            // then truncated toward zero, not rounded. For example 0.0259 metric → 25.9 → 25 →
            // "REX_Cover_25", so covers differing below one unit share a type name.
            if (((Extension)ThisExtension).ThisApplication.Context2.Engine.Units.UnitsSystem == REXUnitsSystemType.Metric)
                cover *= 1000;
            else
                cover *= 100.0 / Data.ImpToMetric;

            cover = (int)cover;
            return "REX_Cover_" + cover;
        }

        //Функция выполняется при инициализации формы
        private bool OnInitialize()
        {
            // Если пользователь не выбрал в проекте элемент, то запустить сообщение об ошибке
            if (m_SelectElemIds.Count == 0)
            {
                ((Extension)ThisExtension).GenerateError(REX.DReinfBeam.Resources.Strings.Texts.ErrorSelect, REXErrorLevel.Abort);
                // An empty selection aborts before any filtering, so CheckSelectElement and
                // OnInitializeObj never run on nothing.
                return false;
            }

            // если пользователь выбрал в проекте элемент, выполнить поиск основных объектов и параметров
            List<FamilyInstance> keepFamilyInst = CheckSelectElement();

            return OnInitializeObj(keepFamilyInst); //объекты, предварительно отфильтрованные в CheckSelectElement
        }

        //конвертация системы координат (REX --> Revit)
        private void OnConvertCoor(ref double[] d)
        {
            // Each pass handles one triple: i moves three places per loop (two explicit increments
            // plus the loop step). A triple (a, b, c) becomes (c, a, b); e.g. (1, 2, 3) → (3, 1,
            // 2).
            for (int i = d.GetLowerBound(0); i <= d.GetUpperBound(0); i++)
            {
                double yp = d[i], zp = d[i + 1], xp = d[i + 2];
                d[i] = xp;
                i++;
                d[i] = yp;
                i++;
                d[i] = zp;
            }
        }

        //конвертация системы координат (REX --> Revit) и учёт диаметра стержня
        private void OnConvertCoor(ref double[] d, RebarBarType rebar, RebarStyle rebarStyle)
        {
            // The axes are reordered before any length is measured, so all distances below are in
            // Revit order.
            OnConvertCoor(ref d); //конвертация системы координат (REX --> Revit)

            double diameter = m_REXRebarMng.GetDiameter(rebar);
            double BendDiameter = m_REXRebarMng.GetBendDiameter(rebar, rebarStyle);
            double[] StartPos = new double[3];
            double[] EndPos = new double[3];
            // Each pass takes one point as start and the following point as end, and may move that
            // end point. Because the moved point becomes the next start, changes carry along the
            // polyline. With 9 values (three points) the loop runs for i = 0 and i = 3 and stops
            // at 6, handling two segments.
            for (int i = d.GetLowerBound(0); i < d.GetUpperBound(0) - 2; i++)
            {
                StartPos[0] = d[i];
                i++;
                StartPos[1] = d[i];
                i++;
                StartPos[2] = d[i];
                EndPos[0] = d[i + 1];
                EndPos[1] = d[i + 2];
                EndPos[2] = d[i + 3];

                double[] vector = REXGeometry.GetUnitVector(REXGeometry.Subtract(EndPos, StartPos));

                // The clear length excludes one bar diameter. If that is below or about equal to
                // the bend diameter, it is replaced by 1.25 × the bend diameter. Example: diameter
                // 0.01, bend 0.04, segment 0.03 → 0.02 → 0.05 → final length 0.06; segments long
                // enough keep their original length.
                double dist = REXGeometry.GetDistance(StartPos, EndPos) - diameter;
                if (dist < BendDiameter || Math.Abs(dist - BendDiameter) < m_Epsilon)
                {
                    dist = BendDiameter * 1.25;
                }

                //final
                dist = dist + diameter;
                vector = REXGeometry.Multiply(vector, dist);
                // Only the end point is moved, along the original direction, so the segment
                // direction is kept and just its length changes.
                EndPos = REXGeometry.Add(StartPos, vector);

                //начальная и конечная точки пересчитываем в соответствии с диаметрами стержней и в соответствии с рекомендациями revit
                d[i + 1] = EndPos[0];
                d[i + 2] = EndPos[1];
                d[i + 3] = EndPos[2];
            }

        }
        //конвертация системы координат (REX --> Revit) и учёт диаметра стержня
        private void OnConvertCoor(ref double[] d, REXBar rebar)
        {
            // Works like the overload taking RebarBarType, but takes the diameter from the REX bar
            // and the bend diameter from its first parameter set (index 0), whatever the steel
            // chosen.
            OnConvertCoor(ref d); //конвертация системы координат (REX --> Revit)

            double diameter = rebar.Diameter;
            double BendDiameter = rebar.GetParameter(0).BendDiameter;
            double[] StartPos = new double[3];
            double[] EndPos = new double[3];
            for (int i = d.GetLowerBound(0); i < d.GetUpperBound(0) - 2; i++)
            {
                StartPos[0] = d[i];
                i++;
                StartPos[1] = d[i];
                i++;
                StartPos[2] = d[i];
                EndPos[0] = d[i + 1];
                EndPos[1] = d[i + 2];
                EndPos[2] = d[i + 3];

                double[] vector = REXGeometry.GetUnitVector(REXGeometry.Subtract(EndPos, StartPos));

                double dist = REXGeometry.GetDistance(StartPos, EndPos) - diameter;
                if (dist < BendDiameter || Math.Abs(dist - BendDiameter) < m_Epsilon)
                {
                    dist = BendDiameter * 1.25;
                }

                //final
                dist = dist + diameter;
                vector = REXGeometry.Multiply(vector, dist);
                EndPos = REXGeometry.Add(StartPos, vector);

                //начальная и конечная точки пересчитываем в соответствии с диаметрами стержней и в соответствии с рекомендациями revit
                d[i + 1] = EndPos[0];
                d[i + 2] = EndPos[1];
                d[i + 3] = EndPos[2];
            }
        }

        #region удаление элементов
        /// <summary>
        /// The progress bar is sized for both rebar and mount-part deletions; OnDeleteMountingParts
        /// only steps it, so the shared count is right only if this method shows the bar before
        /// that one runs. It is shown only when there is something to delete and Revit progress is
        /// enabled.
        /// </summary>
        private void OnDeleteRebar(Extension ext)
        {
            //добавляем прогрессbar
            int steps = OnDeleteRebarCount + OnDeleteMountPartCount;
            if (steps != 0 && m_flagProgressRevit)
            {
                ext.System.SystemBase.Tools.Prograss.Show(steps);
                ext.System.SystemBase.Tools.Prograss.Header = REX.DReinfBeam.Resources.Strings.Texts.ProgressHeader;
                ext.System.SystemBase.Tools.Prograss.Text = REX.DReinfBeam.Resources.Strings.Texts.ProgressDelete;
                ext.System.SystemBase.Tools.Prograss.Steps = steps;
            }

            // Must run before the deletions below, because it reads schedule mark, comments, mark
            // and view visibility from the REX bars that are about to be removed; OnSaveData later
            // writes them back.
            GetExisitingBarParams();

            //удаляем найденные стержни относящиеся к элементам, выбранным пользователем
            for (int i = 0; i < m_delRebarREX.Count; i++)
            {
                if (m_flagProgressRevit)
                {
                    ThisExtension.System.SystemBase.Tools.Prograss.Step();
                }
                // A bar that fails to delete is skipped silently and does not stop the rest; its
                // progress step has already been counted.
                try
                {
                    m_activeDocument.Delete(m_delRebarREX[i].Id);
                }
                catch { }
            }

            //удаляем найденные стержни относящиеся к элементам, не выбранным пользователем
            for (int i = 0; i < m_delRebarOTHER.Count; i++)
            {
                if (m_flagProgressRevit)
                {
                    ThisExtension.System.SystemBase.Tools.Prograss.Step();
                }
                try
                {
                    m_activeDocument.Delete(m_delRebarOTHER[i].Id);
                }
                catch { }
            }
            // Both lists are emptied afterwards, so a second call deletes nothing and
            // OnDeleteRebarCount drops to zero.
            m_delRebarREX.Clear();
            m_delRebarOTHER.Clear();
        }

        private bool GetExisitingBarParams()
        {
            // With no REX bars to delete, false is returned and any earlier m_rebarParams is left
            // as it was. Otherwise the list is rebuilt in the same order as m_delRebarREX, which
            // OnSaveData relies on when matching entries to new bars by position.
            if (m_delRebarREX != null && m_delRebarREX.Count > 0)
            {
                m_rebarParams = new List<RebarParams>();
                IList<Element> views = REXGeometryRvt.FilterElements(m_activeDocument, typeof(Autodesk.Revit.DB.View));
                for (int i = 0; i < m_delRebarREX.Count; i++)
                {
                    Rebar r = m_delRebarREX[i];
                    if ((object)r != null)
                    {
                        RebarParams rebarParam = new RebarParams();
                        rebarParam.HostId = r.GetHostId().Value;
                        Parameter param = r.get_Parameter(BuiltInParameter.REBAR_ELEM_SCHEDULE_MARK);
                        string str = "";
                        if ((object)param != null)
                        {
                            str = param.AsString();
                            // A parameter whose string value is null is stored as an empty string,
                            // so SetRebarParametersToBar never writes null back.
                            rebarParam.ScheduleMark = str != null ? str : "";
                        }
                        param =  r.get_Parameter(BuiltInParameter.REBAR_ELEM_COMMENTS);
                        if ((object)param != null)
                        {
                            str = param.AsString();
                            rebarParam.Comment = str != null ? str : "";
                        }
                        param = r.get_Parameter(BuiltInParameter.ALL_MODEL_MARK);
                        if ((object)param != null)
                        {
                            str = param.AsString();
                            rebarParam.Mark = str != null ? str : "";
                        }

                        foreach (Element e in views)
                        {
                            Autodesk.Revit.DB.View view = e as Autodesk.Revit.DB.View;
                            if ((object)view != null)
                            {
                                // Views where visibility cannot be queried throw and are left out
                                // of the map; SetRebarParametersToBar then leaves those views
                                // untouched.
                                try
                                {
                                    bool unobscured = r.IsUnobscuredInView(view);
                                    rebarParam.ViewUnobscured.Add(view.Id.Value, unobscured);
                                }
                                catch {}
                            }
                        }
                        m_rebarParams.Add(rebarParam);
                    }
                }
                return true;
            }
            return false;
        }

        private void OnDeleteArbitraryRebar(Extension ext)
        {
            // Replaces the shared m_elements and m_iter with all Rebar in the active document,
            // then collects every bar hosted by any managed host. The enumerator is reset before
            // each host so each host scans the full list.
            List<Rebar> deleteRebar = new List<Rebar>();

            m_elements = 
                    REXGeometryRvt.FilterElements(m_commandData.Application.ActiveUIDocument.Document, typeof(Rebar));
            m_iter = m_elements.GetEnumerator();
            m_iter.Reset();

            for (int i = 0; i < m_REXSectMng.Count; i++)
            {
                Element host = m_REXSectMng.FamilyObj(i);
                m_iter.Reset();
                while (m_iter.MoveNext())
                {
                    Rebar bar = m_iter.Current as Rebar;
                    if ((object)bar != null && bar.GetHostId().Value == host.Id.Value)
                    {
                        deleteRebar.Add(bar);
                    }
                }
            }
            //добавляем прогрессbar
            int steps = deleteRebar.Count;
            if (steps != 0 && m_flagProgressRevit)
            {
                ext.System.SystemBase.Tools.Prograss.Show(steps);
                ext.System.SystemBase.Tools.Prograss.Header = REX.DReinfBeam.Resources.Strings.Texts.ProgressHeader;
                ext.System.SystemBase.Tools.Prograss.Text = REX.DReinfBeam.Resources.Strings.Texts.ProgressDelete;
                ext.System.SystemBase.Tools.Prograss.Steps = steps;
            }

            //удаляем найденные стержни
            foreach (Rebar r in deleteRebar)
            {
                if (m_flagProgressRevit)
                {
                    ext.System.SystemBase.Tools.Prograss.Step();
                }
                m_activeDocument.Delete(r.Id);
            }
        }

        private void OnDeleteMountingParts(Extension ext)
        {
            // Steps the progress bar shown by OnDeleteRebar, whose step count included these
            // parts, then clears the list.
            for (int i = 0; i < m_delMountParts.Count; i++)
            {
                if (m_flagProgressRevit)
                {
                    ThisExtension.System.SystemBase.Tools.Prograss.Step();
                }
                m_activeDocument.Delete(m_delMountParts[i].Id);
            }
            m_delMountParts.Clear();
        }
        #endregion

        #region сохранение в revit
        /// <summary>
        /// The number of bars queued for deletion, REX-made and other; it is zero once
        /// OnDeleteRebar has cleared both lists.
        /// </summary>
        private int OnDeleteRebarCount
        {
            get
            {
                return m_delRebarREX.Count + m_delRebarOTHER.Count;
            }
        }

        /// <summary>
        /// The mount-part share of the progress count; it must be read before OnDeleteMountingParts
        /// clears the list.
        /// </summary>
        private int OnDeleteMountPartCount
        {
            get
            {
                return m_delMountParts.Count;
            }
        }

        /// <summary>
        /// For each managed host, records the ids of drawn bars and mount parts, saves element
        /// data, puts back the marks and visibility captured before deletion, and finally saves the
        /// host.
        /// </summary>
        private void OnSaveData(Extension ext)
        {
            Data.InfoContx infoData = ext.Data.InfoData;

            ReadOnlyCollection<Rebar> drawRebars = m_REXRebarMng.GetDrawRebar;
            ReadOnlyCollection<Element> drawMountParts = m_REXMountPartMng.GetDrawMountingParts;
            IList<Element> views = REXGeometryRvt.FilterElements(m_activeDocument, typeof(Autodesk.Revit.DB.View));
            
            for (int i = 0; i < m_REXSectMng.Count; i++)
            {
                Element host = m_REXSectMng.FamilyObj(i);
                // The id lists are cleared per host only when generation is on; with
                // m_NoGeneration set, ids from earlier hosts stay in the lists and new ones are
                // appended.
                if (!m_NoGeneration)
                {
                    infoData.Clear_RebarInfoId();
                    infoData.Clear_MountPartInfoId();
                }

                // j indexes this host's own entries of m_rebarParams and restarts at zero for each
                // host.
                List<RebarParams> hostParams = m_rebarParams != null ? m_rebarParams.FindAll(p => p.HostId == host.Id.Value) : null;
                int j = 0;
                foreach (Rebar elem in drawRebars)
                {
                    // Saved parameters are matched by order, not by identity. Example: host A had
                    // saved entries p1, p2 and now has drawn bars b1, b2, b3, so b1 gets p1, b2
                    // gets p2, and b3 keeps its defaults.
                    if (host.Id.Value == elem.GetHostId().Value)
                    {
                        infoData.Add_RebarInfoId(elem.Id.Value);
                        ext.Revit.Parameters.SaveToHost(elem, DataOperationType.SaveToHost, false);
                        if(hostParams != null && hostParams.Count > j)
                        {
                            SetRebarParametersToBar(elem, hostParams[j], views);
                            j++;
                        }
                    }
                }

                // Every drawn mount part is recorded on each host, not only those belonging to
                // this host.
                foreach (Element elem in drawMountParts)
                {
                    infoData.Add_MountPartInfoId(elem.Id.Value);
                    ext.Revit.Parameters.SaveToHost(elem, DataOperationType.SaveToHost, false);
                }

                SaveToHost(host, ext);
            }
        }

        /// <summary>
        /// Writes schedule mark, comments and mark back onto a bar, then restores visibility only
        /// in views present in the saved map. It returns false, changing nothing, when the bar or
        /// the saved entry is null.
        /// </summary>
        private bool SetRebarParametersToBar(Rebar bar, RebarParams barParams, IList<Element> views)
        {
            if ((object)bar != null && barParams != null)
            {
                Parameter param = bar.get_Parameter(BuiltInParameter.REBAR_ELEM_SCHEDULE_MARK);
                if ((object)param != null)
                {
                    param.Set(barParams.ScheduleMark);
                }
                
                param = bar.get_Parameter(BuiltInParameter.REBAR_ELEM_COMMENTS);
                if ((object)param != null)
                {
                    param.Set(barParams.Comment);
                }
                
                param = bar.get_Parameter(BuiltInParameter.ALL_MODEL_MARK);
                if ((object)param != null)
                {
                    param.Set(barParams.Mark);
                }

                foreach (Element e in views)
                {
                    Autodesk.Revit.DB.View view = e as Autodesk.Revit.DB.View;
                    if ((object)view != null)
                    {
                        // A view where setting visibility throws is skipped so the remaining views
                        // are still restored.
                        try
                        {
                            if (barParams.ViewUnobscured.ContainsKey(view.Id.Value))
                            {
                                bar.SetUnobscuredInView(view, barParams.ViewUnobscured[view.Id.Value]);
                            }
                        }
                        catch {}
                    }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Removes the saved extension data from every managed host; it has the same body as
        /// OnRemoveSave, which is the public entry.
        /// </summary>
        private void OnClearSave(Extension ext)
        {

            for (int i = 0; i < m_REXSectMng.Count; i++)
            {
                RemoveFromHost(m_REXSectMng.FamilyObj(i), ext);
            }
        }
        #endregion

        #region работа с параметрами
        /// <summary>
        /// Public counterpart of OnClearSave: clears the stored data on each managed host in
        /// m_REXSectMng order.
        /// </summary>
        public void OnRemoveSave(Extension ext)
        {
            for (int i = 0; i < m_REXSectMng.Count; i++)
            {
                RemoveFromHost(m_REXSectMng.FamilyObj(i), ext);
            }
        }

        //========================================
        //Параметрическое армирование или ТА
        public override void GetReinforcementParameters(ref RnfBeamBarParam barPar, ref RnfBeamReinforcement reinf)
        {
            // Builds the geometry, stirrup, bar and shear parameters in that order and passes them
            // to the beam manager. The later setters get by reference the steel and bar-portion
            // values the earlier ones were given, and the shear setter also gets barPar, so the
            // order decides what each setter sees.
            Extension ext = (Extension)ThisExtension;
            AREXRnfBeamMngr rnfBeamMngr = new AREXRnfBeamMngr();

            Galrivo.Common.GALRIVO_DB_Bar[] ArrayRebarPortionsUser = null;

            RnfBeamSteelElemParam stParam = default(RnfBeamSteelElemParam);

            AREXRnfUtil rnfUtil = new AREXRnfUtil();

            RnfBeamGeomParam geomParam = default(RnfBeamGeomParam);
            SetGeomParams(ref geomParam, ref rnfUtil, ext);

            RnfBeamStirParam stirParam = default(RnfBeamStirParam);

            //используются параметры хомутов
            if (ext.Data.UsingContentGenerator)
                SetStirParamsCG(ref stirParam, ref stParam, ref ArrayRebarPortionsUser, ext);
            else
                SetStirParams(ref stirParam, ref stParam, ref ArrayRebarPortionsUser, ext);

            barPar = default(RnfBeamBarParam);
            if (ext.Data.UsingContentGenerator)
                SetBarParamsCG(ref barPar, ref stParam, geomParam, ref ArrayRebarPortionsUser, ext);
            else
                SetBarParams(ref barPar, ref stParam, geomParam, ref ArrayRebarPortionsUser, ext);

            RnfBeamShrParam shrParam = default(RnfBeamShrParam);
            if (ext.Data.UsingContentGenerator)
                SetShrParamsCG(ref shrParam, ref barPar, ref stParam, ref ArrayRebarPortionsUser, ext);
            else
                SetShrParams(ref shrParam, ref barPar, ref stParam, ref ArrayRebarPortionsUser, ext);

            // а здесь собственно армирование
            reinf = rnfBeamMngr.GetBeamReinf(geomParam, stirParam, barPar, shrParam, stParam);
        }


        public void OnParametricReinfAreas(out List<REX.Reinforcement.ReinfAreas.CalculationPoints.ReinfArea> areas)
        {
            // Same parameter pipeline as GetReinforcementParameters, but it yields reinforcement
            // areas and can skip generation.
            Extension ext = (Extension)ThisExtension;
            RnfBeamReinforcement reinf;
            AREXRnfBeamMngr rnfBeamMngr = new AREXRnfBeamMngr();

            Galrivo.Common.GALRIVO_DB_Bar[] ArrayRebarPortionsUser = null;

            RnfBeamSteelElemParam stParam = default(RnfBeamSteelElemParam);

            AREXRnfUtil rnfUtil = new AREXRnfUtil();

            RnfBeamGeomParam geomParam = default(RnfBeamGeomParam);
            SetGeomParams(ref geomParam, ref rnfUtil, ext);

            // When generation is off, an empty reinforcement with zero-length bar arrays is used,
            // so the area calculation sees no bars instead of null arrays.
            if (!ext.Data.NoReinfGeneration)
            {
                RnfBeamStirParam stirParam = default(RnfBeamStirParam);

                //используются параметры хомутов
                if (ext.Data.UsingContentGenerator)
                    SetStirParamsCG(ref stirParam, ref stParam, ref ArrayRebarPortionsUser, ext);
                else
                   SetStirParams(ref stirParam, ref stParam, ref ArrayRebarPortionsUser, ext);

                RnfBeamBarParam barPar = default(RnfBeamBarParam);
                if (ext.Data.UsingContentGenerator)
                    SetBarParamsCG(ref barPar, ref stParam, geomParam, ref ArrayRebarPortionsUser, ext);
                else
                    SetBarParams(ref barPar, ref stParam, geomParam, ref ArrayRebarPortionsUser, ext);

                RnfBeamShrParam shrParam = default(RnfBeamShrParam);
                if (ext.Data.UsingContentGenerator)
                    SetShrParamsCG(ref shrParam, ref barPar, ref stParam, ref ArrayRebarPortionsUser, ext);
                else
                    SetShrParams(ref shrParam, ref barPar, ref stParam, ref ArrayRebarPortionsUser, ext);

                // а здесь собственно армирование
                reinf = rnfBeamMngr.GetBeamReinf(geomParam, stirParam, barPar, shrParam, stParam);
            }
            else
            {
                reinf = new RnfBeamReinforcement();
                reinf.UpBar = new RnfBar[0][];
                reinf.DownBar = new RnfBar[0][];
                reinf.intAddDownBarNum = new int[0];
                reinf.intAddUpBarNum = new int[0];
            }
            // The offset is half the first support length, and only for areas from Robot with a
            // positive length that is not flagged as separate. Example: support 0.3 → offset 0.15;
            // separate support or not from Robot → 0.
            double rAddLength = ext.Data.GetGeomSuppSeperate(0) ? 0: ext.Data.GetGeomSupp(0);
            double offset = ext.IsAreaFromRobot && rAddLength > 0 ? rAddLength/2 : 0;
            areas = rnfBeamMngr.CalculateReinfAreas(reinf, geomParam, ext.Data.FormsAreas.TheoreticalReinf, offset, ext.Data.TheorSectCoefficient);
        }
        #endregion

        /// <summary>
        /// Instance parameters of a mount-part family type, passed through from the mount-part
        /// manager; the following methods likewise forward to that manager.
        /// </summary>
        public List<MountParam> GetInstanceParameters(string family, string type)
        {
            return m_REXMountPartMng.GetInstanceParameters(family, type);
        }

        public List<MountParam> GetTypeParameters(string family, string type)
        {
            return m_REXMountPartMng.GetTypeParameters(family, type);
        }

        public string GetNameFromElemIdParam(int id)
        {
            return m_REXMountPartMng.GetNameFromElemIdParam(id);
        }

        public List<PatternFace> GetElementFaces()
        {
            return m_REXMountPartMng.Faces;
        }

        public double[] GetDefaultsForFace(REXFaceType faceType)
        {
            return m_REXMountPartMng.GetDefaultsForFace(faceType);
        }

        #region проверка на наличие рассчитанного армирования
        /// <summary>
        ///  функция проверки на наличие в проекте проставленного армирования
        /// </summary>
        private bool CheckReinforcement(ParameterState[] param, Extension ext)
        {
            // Resets the shared enumerator and empties both delete lists before searching, so
            // results from a previous check are not carried over. It returns false only when the
            // user declines to overwrite.
            m_iter.Reset();
            m_delRebarREX.Clear();
            m_delRebarOTHER.Clear();

            // Reinforcement from Robot Structural Analysis is confirmed with the user unless
            // launched from Revit or GalriVo, or the context object REX_NoMessageForOverwrite is
            // true; answering No cancels.
            if (ext.Data.InfoData.ReinfFromRSA &&
                ext.ExtensionContext.Control.RunContext != "Revit" && 
                ext.ExtensionContext.Control.RunContext != "GalriVo")
            {
                // A missing context object leaves the confirmation on; when present it must hold a
                // bool, which is cast directly.
                bool noMessageForOverwrite = false;
                object noMessageFO = null;
                ext.ThisApplication.ContextProduct2.Objects.TryGetValue("REX_NoMessageForOverwrite", out noMessageFO);
                if (noMessageFO != null)
                {
                    noMessageForOverwrite = (bool)noMessageFO;
                }
                if (!noMessageForOverwrite)
                {
                    // По умолчанию
                    if (System.Windows.Forms.MessageBox.Show(ThisExtension.GetWindowForParent(), REX.DReinfBeam.Resources.Strings.Texts.ErrorReinforcementInfo, REX.DReinfBeam.Resources.Strings.Texts.REX_ModuleDescription,
                        System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        ((Extension)ThisExtension).GenerateError("", REXErrorLevel.Cancel);
                        return false;
                    }
                }
            }


            //для старых версий расширения невозможно получить параметры произвольных стержней (не сохранены параметры слоёв)
            if (ext.Data.VersionData < 6 && ext.Data.VersionData > 0)
            {
                // Uses the enumerator reset above over whatever m_elements held before this call;
                // it is not refreshed here.
                while (m_iter.MoveNext())
                {
                    Rebar barRevit = m_iter.Current as Rebar;
                    if ((object)barRevit != null)
                    {
                        SearchBarInObject(barRevit, param);
                    }
                }
                ext.IsArbitrary = false;

            }
            else
            {
                // The three searches run in this order; GetArbitraryBarParams may set IsArbitrary
                // to false, and the next line can set it back to true for non-RST sources with
                // arbitrary reinforcement.
                SearchBarInObject();
                SearchMountPartInObject();
                GetArbitraryBarParams();
                if (ext.Data.SourceProgram != eSourceProgram.RST)
                    if (ext.Data.ArbitRnf.Exist) ext.IsArbitrary = true;
            }

            return true; // ошибки нет
        }

        /// <summary>
        /// функция, которая выполняется при создании и изменении 
        /// работа с созданными вручную арматурными каркасами
        /// </summary>
        public bool GetArbitraryBarParams()
        {
            // Rebuilds m_elements from all Rebar in the active document and searches it for
            // user-made bars. It then describes each reconciled user bar and appends the
            // description to the arbitrary bar list. That list is not cleared here, so repeated
            // calls add entries again.
            bool result;
            Extension ext = (Extension)ThisExtension;
            if (ext.Data.UsingContentGenerator)
            {
                // The content-generator state is put into its search mode before searching and put
                // back by InitializeCG(false) afterwards; both steps depend on the same flag.
                m_REXRebarMng.Initialize(); //чтобы были специфичные параметры кг для поиска семейств
            }
            m_elements.Clear();
            m_elements = REXGeometryRvt.FilterElements(m_commandData.Application.ActiveUIDocument.Document, typeof(Rebar));
            m_iter = m_elements.GetEnumerator();

            while (m_iter.MoveNext())
            {
                Rebar barRevit = m_iter.Current as Rebar;
                if ((object)barRevit != null)
                {
                    SearchUserBarInObject(barRevit);
                }
            }
            ReconciliateRebarUser();
            for (int i = 0; i < m_delRebarUSER.Count; i++)
            {
                Data.ArbitraryBarInfo barInfo = new Data.ArbitraryBarInfo();

                ElementId typeId = m_delRebarUSER[i].GetShapeId();
                RebarShape shape = m_activeDocument.GetElement(typeId) as RebarShape;
                // Style and shape are filled only when the shape id resolves to a RebarShape;
                // otherwise those fields keep their defaults.
                if ((object)shape != null)
                {
                    barInfo.Style = shape.RebarStyle.ToString();
                    barInfo.BarShape = shape.Name;
                }

                RebarBarType rebarBarType = REXGeometryRvt.GetRebarBarType(m_delRebarUSER[i], m_activeDocument);
                if ((object)rebarBarType != null)
                {
                    barInfo.BarType = rebarBarType.Name;
                    barInfo.Diameter = m_REXRebarMng.GetDiameter(rebarBarType);
                    barInfo.Material = m_REXRebarMng.GetSteelName(rebarBarType);
                }
                Parameter count = m_delRebarUSER[i].get_Parameter(BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS);
                if ((object)count != null)
                {
                    barInfo.Count = count.AsInteger();
                }
                Parameter spacing = m_delRebarUSER[i].get_Parameter(BuiltInParameter.REBAR_ELEM_BAR_SPACING);
                if ((object)spacing != null)
                {
                    // Spacing is read from the bar and converted from millimetres to base units by
                    // the extension's unit service.
                    barInfo.Spacing = ext.Units.BaseFromInterface(spacing.AsDouble(), EUnitType.suMillimeters);
                }


                ((Extension)ThisExtension).Data.Arbitrary.ArbitraryBars.Add(barInfo);
            }

            if(ext.Data.UsingContentGenerator)
            {
                //возвращаем интерфейс в исходное начальное состояние
                m_REXRebarMng.InitializeCG(false);
            }

            //учитываем только первый objectName
            if (m_delRebarUSER.Count > 0 && m_REXSectMng.Count == 1 && !ext.ExtensionContext.Control.NoUI)
                result = true;
            else
            {
                ext.IsArbitrary = false;
                result = false;
            }

            return result;
        }





        //проверка на валидность выбранной группы
        private List<FamilyInstance> CheckSelectElement()
        {
            // Turns the selected ids into beam instances. The section managers are cleared first,
            // but only when the selection is not empty; AddNewFamilyInst does the adding.
            List<FamilyInstance> keepFamilyInst = new List<FamilyInstance>(); // список выбранных элементов

            if (m_SelectElemIds.Count == 0)
            {
                return keepFamilyInst;
            }

            m_REXSectMng.Clear();
            m_REXSectMngT.Clear();

            foreach (ElementId id in m_SelectElemIds)
            {   // если выбрали объект

                // объект
                Element element = m_activeDocument.GetElement(id);

                FamilyInstance instance = element as FamilyInstance;
                // A directly selected family instance counts only if its structural type is Beam.
                if (instance != null)
                { // если выбран сам элемент
                    StructuralType strType = instance.StructuralType;
                    if (instance != null && strType.Equals(StructuralType.Beam))
                    { // если конструкционный тип
                        AddNewFamilyInst(keepFamilyInst, instance);
                    }
                }

                Group group = element as Group;
                if (group != null)
                {   // если выбрана группа
                    // Only direct group members are examined; a nested group is not a
                    // FamilyInstance and is not expanded.
                    foreach (ElementId idg in group.GetMemberIds())
                    {
                        Element el = m_activeDocument.GetElement(idg);
                        if (el != null)
                        {
                            instance = el as FamilyInstance;
                            if (instance != null)
                            {
                                StructuralType strType = instance.StructuralType;
                                if (strType.Equals(StructuralType.Beam))
                                {
                                    AddNewFamilyInst(keepFamilyInst, instance);
                                }
                            }
                        }
                    }
                }

                Rebar r = element as Rebar;
                // A selected bar brings in its host when that host is a beam instance.
                if ((object)r != null)
                {   // если выбран объект
                    ElementId id2 = r.GetHostId();
                    instance = m_activeDocument.GetElement(id2) as FamilyInstance;
                    if (instance != null)
                    {
                        StructuralType strType = instance.StructuralType;
                        if (strType.Equals(StructuralType.Beam))
                        {
                            AddNewFamilyInst(keepFamilyInst, instance);
                        }
                    }
                }

                Element element2 = element;
                // For elements of this category id, the host id is read from saved extension
                // parameters, and -1 means none was stored. The element must have a category,
                // since Category is read without a null check.
                if ((object)element2 != null && element2.Category.Id.Value == -2009030)
                {   // если выбран объект
                    long hostId = ThisExtension.Revit.Parameters.GetHostId(element2);
                    if(-1 != hostId) 
                    {
                        ElementId id3 = new ElementId(hostId);
                        instance = m_activeDocument.GetElement(id3) as FamilyInstance;
                        if (instance != null)
                        {
                            if (instance.StructuralType.Equals(StructuralType.Beam))
                            {
                                AddNewFamilyInst(keepFamilyInst, instance);
                            }
                        }
                    }
                }
            }
            return keepFamilyInst;
        }

 
        //Функция выполняется при OK
        //В этой функции выполняется добавление арматуры 
        private void CheckDialog(ParameterState[] param)
        {
            // Confirmation is needed only when some section has no stored data (either not-have
            // state) and bars outside the selection would be deleted. param must hold at least
            // m_REXSectMng.Count entries.
            DialogResult res = DialogResult.Yes;
            ParameterState isEx = ParameterState.DataHave;
            for (int i = 0; i < m_REXSectMng.Count; i++)
            {
                if (param[i] == ParameterState.DataNotHaveDefault || param[i] == ParameterState.DataNotHave)
                {
                    isEx = ParameterState.DataNotHaveDefault;
                    break;
                }
            }

            if (m_delRebarOTHER.Count != 0 && isEx == ParameterState.DataNotHaveDefault)
                res = System.Windows.Forms.MessageBox.Show(ThisExtension.GetWindowForParent(), REX.DReinfBeam.Resources.Strings.Texts.ErrorReinforcementInfo, REX.DReinfBeam.Resources.Strings.Texts.REX_ModuleDescription,
                                           System.Windows.Forms.MessageBoxButtons.YesNo);

            // Answering No raises a cancel-level error; in every other case the method returns
            // without effect.
            if (res == DialogResult.No)
                ((Extension)ThisExtension).GenerateError("", REXErrorLevel.Cancel);
        }
        #endregion
        #endregion
    }
}
