/*
 * Serves steel names, bar diameters, diameter labels and hook lengths from the bar norm database
 * `Db`, and rescales imported bar records between units. The list methods scan `Db` rows with a
 * 1-based index, optionally filter by diameter label or steel name, and keep the first row seen
 * for each value; failures are rethrown wrapped in a generic database error. Hook lengths are read
 * from `Db` per angle and, when the database's hook length mode is 1, reduced by a correction
 * measured on a temporary bar built through the bar shape editor. `GetBarRecord` applies the same
 * correction to records for one configured database file. `ConvertBars` must run before
 * `ConvertBarsDiameterToMM`, as `Add` does, because the label is derived from the work-unit
 * diameter in between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using RSTabControl = REX.Controls.TabControl;

using REX.Common.DbShape.InvokeProxy;

using galriVo = REX.Common;

namespace Galrivo.Common
{
  /// <summary>
  /// Retrieves data from 'material database' files
  /// </summary>
    internal class GALRIVOBarDB : RCADDB
    {
        /// <summary>
        /// Units that `ConvertBars` assumes incoming bar lengths and diameters are in; mass uses
        /// `RexUnitMass`. Both fields are public and can be changed before conversion.
        /// </summary>
        public EUnit RexUnitWork = EUnit.MM;
        public EUnit RexUnitMass = EUnit.KG;

        public GALRIVOBarDB(GALRIVOSystem _sys)
            : base(_sys)
        {

        }
        /// <summary>
        /// Forwards to the base class's `CloseService`.
        /// </summary>
        internal void CloseService()
        {
            base.CloseService();
        }
        /// <summary>
        /// List of steel types from the nominalized database
        /// </summary>
        /// <returns>List&lt; steel name &gt;</returns>
        public List<string> SteelList()
        {
            List<double> maxLength = new List<double>();
            return SteelList("", false, out maxLength);
        }
        /// <summary>
        /// List of steel types from the nominalized database
        /// </summary>
        /// <param name="diameter">restrict to available diameter of provided steel</param>
        /// <returns>List&lt; steel name &gt;</returns>
        public List<string> SteelList(string diameter)
        {
            List<double> maxLength = new List<double>();
            return SteelList(diameter, true, out maxLength);
        }
        /// <summary>
        /// List of steel types from the nominalized database with max length
        /// </summary>
        /// <param name="diameter">diameter</param>
        /// <param name="maxLength">max length</param>
        /// <returns>List&lt; steel name &gt;</returns>
        public List<string> SteelList(string diameter, out List<double> maxLength)
        {
            return SteelList(diameter, true, out maxLength);
        }
        /// <summary>
        /// List of steel types from the nominalized database with few bend diameters
        /// </summary>
        /// <param name="diameter">diameter</param>
        /// <param name="maxLength">max bar length</param>
        /// <param name="barBendDiam">bar bend diameter</param>
        /// <param name="barHookBendDiam">bar hook diameter</param>
        /// <param name="stirrupBendDiam">stirrup bend diameter</param>
        /// <returns>List&lt; steel name &gt;</returns>
        public List<string> SteelList(string diameter, out List<double> maxLength, out List<double> barBendDiam, out List<double> barHookBendDiam, out List<double> stirrupBendDiam)
        {
            return SteelList(diameter, true, out maxLength, out barBendDiam, out barHookBendDiam, out stirrupBendDiam);
        }

        /// <summary>
        /// Shared worker for the public overloads. The `distinct` flag here switches diameter
        /// filtering on, not deduplication; steels are always deduplicated. `maxLength` runs
        /// parallel to the result, so `maxLength[k]` belongs to `Result[k]`.
        /// </summary>
        private List<string> SteelList(string diameter, bool distinct, out List<double> maxLength)
        {
            try
            {

                List<String> Result = new List<string>();
                maxLength = new List<double>();

                if (Db != null)
                {
                    // `Db` is indexed from 1 to `Count` inclusive, hence the shifted loop bounds.
                    for (int i = 1; i < Db.Count + 1; i++)
                    {
                        // With `distinct` false every row passes and `diameter` is ignored.
                        // Otherwise the label must match `DiameterName` exactly, by string
                        // equality.
                        if (!distinct || diameter == Db[i].DiameterName)
                        {
                            string steel = (string)Db[i].SteelName;
                            // Only the first row of each steel contributes its `MaxLength`. For
                            // example, rows (B500, 14 m) then (B500, 12 m) yield a single entry
                            // with 14.
                            if (!Result.Contains(steel))
                            {
                                Result.Add(steel);
                                maxLength.Add((double)Db[i].MaxLength);
                            }
                        }
                    }
                }
                return Result;
            }
            catch (Exception Ex)
            {
                // Any failure, including a failed cast of a row value, surfaces as this wrapper,
                // with the cause kept as `InnerException`.
                throw new Exception("GALRIVO Database error!", Ex);
            }
        }
        /// <summary>
        /// Same scan as the three-list overload, but fills four parallel lists. Each list is taken
        /// from the first matching row of each steel, so index k in every list refers to
        /// `Result[k]`.
        /// </summary>
        private List<string> SteelList(string diameter, bool distinct, out List<double> maxLength, out List<double> barBendDiam, out List<double> barHookBendDiam, out List<double> stirrupBendDiam)
        {
            try
            {

                List<String> Result = new List<string>();
                maxLength = new List<double>();
                barBendDiam = new List<double>();
                barHookBendDiam = new List<double>();
                stirrupBendDiam = new List<double>();

                if (Db != null)
                {
                    for (int i = 1; i < Db.Count + 1; i++)
                    {
                        if (!distinct || diameter == Db[i].DiameterName)
                        {
                            string steel = (string)Db[i].SteelName;
                            if (!Result.Contains(steel))
                            {
                                Result.Add(steel);
                                maxLength.Add((double)Db[i].MaxLength);
                                barBendDiam.Add((double)Db[i].BarBendDiam);
                                barHookBendDiam.Add((double)Db[i].BarHookBendDiam);
                                stirrupBendDiam.Add((double)Db[i].StirrupBendDiam);
                            }
                        }
                    }
                }
                return Result;
            }
            catch (Exception Ex)
            {
                throw new Exception("GALRIVO Database error!", Ex);
            }
        }
        /// <summary>
        /// List of available bar diameter labels
        /// </summary>
        /// <returns></returns>
        public List<string> DiameterLabelList()
        {
            // For these two database files the labels come straight from the stored `DiameterName`
            // values, in table order. For any other file they are rebuilt from numeric diameters
            // sorted ascending.
            if ("bar_NZS 3101_2006.xml" == rcSys.Pref.Material.BarDB || "bar_BS 8666_2005.xml" == rcSys.Pref.Material.BarDB)
                return AllDiameterLabelList(true);
            return DiameterLabelList("", false);
        }

        /// <summary>
        /// Unlike the other list methods, this has no try/catch, so database exceptions propagate
        /// unwrapped. Here `distinct` means deduplicate; false keeps one entry per row, repeats
        /// included.
        /// </summary>
        private List<string> AllDiameterLabelList(bool distinct)
        {
            List<String> Result = new List<string>();

            if (Db != null)
            {
                for (int i = 1; i < Db.Count + 1; i++)
                {
                    if (!distinct || !Result.Contains((string)Db[i].DiameterName))
                    {
                        Result.Add((string)Db[i].DiameterName);
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// List of diameter labels from the nominalized database
        /// </summary>
        /// <param name="steel">restrict to available diameters of provided steel</param>
        /// <returns>List&lt; diameter label &gt;</returns>
        public List<string> DiameterLabelList(string steel)
        {
            return DiameterLabelList(steel, true);
        }
        /// <summary>
        /// Builds labels from numbers rather than from row names. It takes the sorted diameter list
        /// for the steel, or every diameter when `distinct` is false, and maps each back through
        /// `GetDiamNameFromDiam`.
        /// </summary>
        private List<string> DiameterLabelList(string steel, bool distinct)
        {
            try
            {

                List<String> Result = new List<string>();

                // Because this list is sorted ascending, the labels come out in ascending diameter
                // order.
                List<double> diamList = DiameterList(steel, distinct);

                if (Db != null)
                {
                    for (int i = 0; i < diamList.Count; i++)
                    {
                        // Two diameters could map to the same name; the `Contains` check keeps
                        // that name once.
                        string diamName = Db.GetDiamNameFromDiam(diamList[i]);
                        if (!Result.Contains(diamName))
                            Result.Add(diamName);
                    }
                }
                return Result;
            }
            catch (Exception Ex)
            {
                throw new Exception("GALRIVO Database error!", Ex);
            }
        }
        /// <summary>
        /// List of recorded diameters of steelType
        /// </summary>
        /// <returns></returns>
        public List<double> DiameterList()
        {
            return DiameterList("", false);
        }
        /// <summary>
        /// List of recorded diameters of steelType
        /// </summary>
        /// <param name="steel">restrict to available diameters of provided steel</param>
        /// <returns></returns>
        public List<double> DiameterList(string steel)
        {
            return DiameterList(steel, true);
        }
        /// <summary>
        /// Collects numeric diameters. `distinct` true restricts rows to an exact `SteelName`
        /// match; false takes all rows.
        /// </summary>
        private List<double> DiameterList(string steel, bool distinct)
        {
            try
            {
                List<double> Result = new List<double>();

                if (Db != null)
                {
                    for (int i = 1; i < Db.Count + 1; i++)
                    {
                        if (!distinct || steel == Db[i].SteelName)
                        {
                            double diameter = Db[i].Diameter;
                            // Deduplication uses exact double equality, so 12.0 and 12.0000001
                            // would both be kept.
                            if (!Result.Contains(diameter))
                                Result.Add(diameter);
                        }
                    }
                }
                // Sorted ascending regardless of row order; rows 16, 12, 16, 8 give [8, 12, 16].
                Result.Sort();
                return Result;
            }
            catch (Exception Ex)
            {
                throw new Exception("GALRIVO Database error!", Ex);
            }
        }
        /// <summary>
        /// List of possible hook angles
        /// </summary>
        /// <returns>List&lt; possible hook angles &gt;</returns>
        public List<int> HookList()
        {
            // `HookLength` also accepts 45 and any negative value of these, so this list does not
            // cover every input it handles.
            return new List<int> { 90, 135, 180 };
        }
        /// <summary>
        /// Hook length of given type of steel and diameter
        /// </summary>
        /// <param name="steel"></param>
        /// <param name="diameter"></param>
        /// <param name="angle">For NEN correction use negative values</param>
        /// <returns></returns>

        public double HookLength(string steel, double diameter, int angle)
        {
            return HookLength(steel, diameter, angle, false);
        }


        /// <summary>
        /// `forstirrup` selects the stirrup column of the database, passed to `Db` as flag 1,
        /// versus the bar column, flag 0. The raw table value then goes through the
        /// hook-length-mode correction.
        /// </summary>
        public double HookLength(string steel, double diameter, int angle, bool forstirrup)
        {
            // A sign on the angle is dropped, so -90 and 90 return the same length.
            angle = Math.Abs(angle);
            // A zero angle means no hook and returns 0 before any database or shape work.
            if (angle < 0.01)
                return 0.0;


            //Propriety: 135 és 45 fok hookhossza megegyezik. Ilyenkor a 135 adatait vesszük fel.
            if (angle == 45)
                angle = 135;


            double Result = 0.0;

            // Angles other than 90, 135 and 180 (after the 45 mapping) match no case and keep
            // `Result` at 0. The correction below still runs with the actual angle.
            switch (angle)
            {
                case 90:
                    Result = Db.GetHookLength90(steel, diameter, forstirrup ? 1 : 0);
                    break;
                case 135:
                    Result = Db.GetHookLength135(steel, diameter, forstirrup ? 1 : 0);
                    break;
                case 180:
                    Result = Db.GetHookLength180(steel, diameter, forstirrup ? 1 : 0);
                    break;
            }
            // In hook length mode 1 this subtracts the measured shape difference; in any other
            // mode it returns the table value unchanged.
            Result = GetLinearPartLengthOfHook(Result, steel, diameter, forstirrup, angle);
            return Result;
        }

        /// <summary>
        /// Returns the correction amount itself, as a positive subtraction value. Calling the
        /// correction on 0 yields minus that amount, and the sign flip restores it. It is 0
        /// whenever the mode is not 1 or the shape step bails out.
        /// </summary>
        private double GetDiff(string steel, double diameter, bool forstirrup, int angle)
        {
            if (Db.GetHookLenMode() != 1)
                return 0.0;

            double Result = -GetLinearPartLengthOfHook(0.0, steel, diameter, forstirrup, angle);



            return Result;
        }
        /// <summary>
        /// Computes the hook correction by building a throwaway bar. The bar is a straight segment
        /// 1000 × diameter long along X, with hooks of `angle` at both ends and legs 10 × diameter
        /// long. The shape server's `GetHookGabaritDiff` for that bar is then subtracted from
        /// `Result`. Every early exit and any exception return `Result` unchanged.
        /// </summary>
        public double GetLinearPartLengthOfHook(double Result, string steel, double diameter, bool forstirrup, int angle)
        {
            // Only hook length mode 1 stores lengths that need this correction; other modes skip
            // all shape work.
            if (Db.GetHookLenMode() != 1)
                return Result;


            if (angle == 0)
                return Result;

            int h = 0;

            try
            {
                // Each call creates a new bar handle, so `GetBarRecord` performs a full shape
                // build for each of its twelve corrected values.
                ROBarShapeDbAccess shaper = new ROBarShapeDbAccess();
                h = shaper.CreateBar();


                // A handle of 0 means the bar could not be created.
                if (h == 0)
                    return Result;

                // RBCRVECTOR
                GALRIVOPointArray boundaryPoints = new GALRIVOPointArray();
                // A two-point boundary gives one straight segment; 1000 × diameter keeps it long
                // compared to the hooks. For diameter 12, the segment ends at (12000, 0, 0).
                boundaryPoints.Add(new GALRIVOPoint(0, 0, 0));
                boundaryPoints.Add(new GALRIVOPoint(1000 * diameter, 0, 0));

                ROBarEditor editor = shaper.CreateBarEditor();
                // RBCT_BAR_EDITOR_READ
                if (editor.Open(h, 1) == 0)
                    return Result;

                RbctData Data = editor.GetData();

                // RBCR_ATT_SHAPE_GEN
                RbctAttribute shapeProp = Data.GetAttribute("RBCR_ATT_SHAPE_GEN", -1);
                // RBCR_PAR_DIAMETER
                shapeProp.SetDoubleValue("RBCR_PAR_DIAMETER", diameter, -1);
                // RBCR_PAR_DIAMETER_REAL
                shapeProp.SetDoubleValue("RBCR_PAR_DIAMETER_REAL", diameter, -1);
                // The bend radius is half the hook bend diameter from the database, for the bar or
                // stirrup column as chosen by `forstirrup`.
                double RadiusBend = 0.5 * Db.GetHookBendDiam(steel, diameter, forstirrup ? 1 : 0);
                // The shape parameters take radians: 135° becomes 3π/4 ≈ 2.356.
                double alpha = Math.PI * angle / 180;

                // RBCR_ATT_BOUNDARYSEGMENT
                Data.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", (short)boundaryPoints.Count);
                // Every boundary point gets cover disabled and the same bend radius.
                for (short i = 0; i < (short)boundaryPoints.Count; ++i)
                {
                    RbctAttribute boundaryProp = Data.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", i);
                    // RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT  
                    boundaryProp.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", boundaryPoints[i].ToArray(), -1);
                    boundaryProp.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_COVER", 0, -1);
                    boundaryProp.SetDoubleValue("RBCR_PAR_BEND_RADIUS", RadiusBend, -1);
                }

                // RBCR_ATT_BAR_DEFPARAM
                RbctAttribute barParamProp = Data.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
                barParamProp.SetDoubleValue("RBCR_PAR_BAR_HOOKA1", alpha, -1);
                barParamProp.SetDoubleValue("RBCR_PAR_BAR_HOOKA2", alpha, -1);
                // Both hook legs are 10 × diameter long, for example 120 for diameter 12. Only the
                // difference reported by the server is used, not this leg length.
                barParamProp.SetDoubleValue("RBCR_PAR_BAR_HOOKL1", 10 * diameter, -1);
                barParamProp.SetDoubleValue("RBCR_PAR_BAR_HOOKL2", 10 * diameter, -1);
                barParamProp.SetDoubleValue("RBCR_PAR_BAR_ALPHA", 0, -1);

                editor.RefreshObject();
                editor.Close();
                // The editor is closed before the difference is queried, after `RefreshObject` has
                // regenerated the shape from the parameters above.
                double diff = shaper.GetHookGabaritDiff(h, 1);
                Result -= diff;


                return Result;
            }

            catch { return Result; }

        }
        #region editBarDatabase
        /// <summary>
        /// Adds given bars to database.
        /// </summary>
        public void Add(GALRIVO_DB_Bar[] bar)
        {
            // Both steps modify the passed array in place, and the order matters. Example with
            // work unit cm: diameter 12 becomes 1.2 and is labelled from 1.2, then returns to 12,
            // while hook lengths and bend diameters stay in cm.
            ConvertBars(bar);

            ConvertBarsDiameterToMM(bar);
        }
        public void ConvertBarsDiameterToMM(GALRIVO_DB_Bar[] bar)
        {
            if (bar == null)
                return;


            // Factor from the current work unit to millimetres. It is the inverse of the factor
            // `ConvertBars` applies when `RexUnitWork` is millimetres.
            double etab_multiplier = rcSys.Pref.Convert(1, rcSys.Pref.Unit.Work, EUnit.MM);

            for (int i = 0; i < bar.Length; i++)
            {
                bar[i].Diameter = bar[i].Diameter * etab_multiplier;
            }

        }
        public void ConvertBars(GALRIVO_DB_Bar[] bar)
        {
            if (bar == null)//db was not loaded
                return;
            // Factor from `RexUnitWork` to the current work unit, for example 0.1 when the work
            // unit is cm.
            double multiplier = rcSys.Pref.Convert(1, RexUnitWork, rcSys.Pref.Unit.Work);
            // Dividing by the length factor treats `Mass` as mass per length. With kg to kg and mm
            // to m, the factor is 1 / 0.001 = 1000, so 0.000888 kg/mm becomes 0.888 kg/m.
            double multiplierMass = rcSys.Pref.Convert(1, RexUnitMass, rcSys.Pref.Unit.Mass) / multiplier;


            for (int i = 0; i < bar.Length; i++)
            {
                bar[i].Diameter *= multiplier;
                // The label is derived from the diameter already scaled to work units.
                bar[i].DiameterLabel = GetDiameterLabel(bar[i].Diameter);
                bar[i].Mass *= multiplierMass;
                bar[i].BarHookLen90 *= multiplier;
                bar[i].BarHookLen135 *= multiplier;
                bar[i].BarHookLen180 *= multiplier;
                bar[i].StirrupBendFormerDiam *= multiplier;
                bar[i].HookBendFormerDiam *= multiplier;
                bar[i].BarBendFormerDiam *= multiplier;
            }


        }
        /// <summary>
        /// Writes one bar as a database record and reloads `Db`, so later reads see it. Nothing is
        /// saved if `CreateRecordData` returns null.
        /// </summary>
        private void InsertBar(GALRIVO_DB_Bar bar)
        {
            try
            {
                RBCTCOMSERVERLib.IRbcrBarNormRecordData BarNormRecordData;
                double etabMultiplier = 1;
                BarNormRecordData = Db.CreateRecordData(bar.Steel, bar.Diameter * etabMultiplier);

                if (BarNormRecordData == null)
                    return;

                BarNormRecordData.DiameterName = bar.DiameterLabel;
                BarNormRecordData.DiameterReal = bar.Diameter;
                BarNormRecordData.BarBendDiam = bar.BarBendFormerDiam;
                BarNormRecordData.BarHookBendDiam = bar.HookBendFormerDiam;
                BarNormRecordData.StirrupBendDiam = bar.StirrupBendFormerDiam;
                // Stirrup hook bend diameter and all three stirrup hook lengths are copied from
                // the bar's hook values; the bar has no separate stirrup hook fields.
                BarNormRecordData.StirrupHookBendDiam = bar.HookBendFormerDiam;
                BarNormRecordData.BarHookLength135 = bar.BarHookLen135;
                BarNormRecordData.BarHookLength180 = bar.BarHookLen180;
                BarNormRecordData.BarHookLength90 = bar.BarHookLen90;
                BarNormRecordData.StirrupHookLength135 = bar.BarHookLen135;
                BarNormRecordData.StirrupHookLength180 = bar.BarHookLen180;
                BarNormRecordData.StirrupHookLength90 = bar.BarHookLen90;
                BarNormRecordData.Mass = bar.Mass;
                // Every inserted record gets a fixed maximum length of 12 m, expressed in the
                // current work unit, and zero stress.
                BarNormRecordData.MaxLength = rcSys.Pref.Convert(12.0, EUnit.M, rcSys.Pref.Unit.Work);
                BarNormRecordData.Stress = 0.0;

                // `Reload` follows the save so that row scans such as `SteelList` include the new
                // record.
                Db.SaveRecord(BarNormRecordData, 1);
                Db.Reload();
            }
            catch (Exception Ex)
            {
                throw new Exception("GALRIVO Database error!", Ex);
            }

        }
        /// <summary>
        /// True only when a record for this steel and diameter exists and six geometric fields
        /// agree. Mass and labels are not compared.
        /// </summary>
        private bool BarExist(GALRIVO_DB_Bar bar)
        {
            try
            {
                if (Db.HaveRecord(bar.Steel, bar.Diameter) != 1)
                    return false;
                // Absolute tolerance of 0.001 in stored units, so 8.0005 and 8.0 compare equal.
                double precision = 0.001;
                RBCTCOMSERVERLib.IRbcrBarNormRecordData currecord = Db.GetRecord(bar.Steel, bar.Diameter);
                // The bar's `HookBendFormerDiam` is compared with the record's `BarHookBendDiam`,
                // matching how `InsertBar` writes it.
                return Math.Abs(bar.BarBendFormerDiam - currecord.BarBendDiam) < precision
                    && Math.Abs(bar.BarHookLen135 - currecord.BarHookLength135) < precision
                    && Math.Abs(bar.BarHookLen180 - currecord.BarHookLength180) < precision
                    && Math.Abs(bar.BarHookLen90 - currecord.BarHookLength90) < precision
                    && Math.Abs(bar.HookBendFormerDiam - currecord.BarHookBendDiam) < precision
                    && Math.Abs(bar.StirrupBendFormerDiam - currecord.StirrupBendDiam) < precision;

            }
            catch (Exception Ex)
            {
                throw new Exception("GALRIVO Database error!", Ex);
            }
        }
        /// <summary>
        /// Prefers the database's own name for the diameter. When that name is empty, it falls back
        /// to the number itself.
        /// </summary>
        private string GetDiameterLabel(double diameter)
        {
            try
            {
                string diameterName = Db.CreateDiamNameFromDiam(diameter);
                if (diameterName == "")
                {
                    // Uses `double.ToString()`, which follows the current culture, so 12.5 may
                    // print as "12,5". Imperial units get a "#" prefix, giving "#4" for 4.
                    diameterName += (rcSys.Pref.Unit.Imperial ? "#" : "") + diameter.ToString();
                }
                return diameterName;
            }
            catch (Exception Ex)
            {
                throw new Exception("GALRIVO Database error!", Ex);
            }
        }
        #endregion
        /// <summary>
        /// Returns null when no database is loaded. Otherwise the record comes from `Db.GetRecord`
        /// with no existence check.
        /// </summary>
        public RBCTCOMSERVERLib.IRbcrBarNormRecordData GetBarRecord(string steel, double diameter)
        {
            if (Db == null)
                return null;


            var record = Db.GetRecord(steel, diameter);


            // Only for this database file are all twelve hook lengths (bar and stirrup, normal and
            // seismic, at three angles) reduced by the same correction that `HookLength` applies.
            // `GetDiff` returns 0 when the hook length mode is not 1.
            if (rcSys.Pref.Material.BarDB == "bar_ACI 318-08.xml")
            {
                record.BarHookLength135 -= GetDiff(record.SteelName, record.Diameter, false, 135);
                record.BarHookLength135Seis -= GetDiff(record.SteelName, record.Diameter, false, 135);
                record.BarHookLength180 -= GetDiff(record.SteelName, record.Diameter, false, 180);
                record.BarHookLength180Seis -= GetDiff(record.SteelName, record.Diameter, false, 180);
                record.BarHookLength90 -= GetDiff(record.SteelName, record.Diameter, false, 90);
                record.BarHookLength90Seis -= GetDiff(record.SteelName, record.Diameter, false, 90);

                // RBCR_ATT_STIRRUP_DEFPARAM
                record.StirrupHookLength135 -= GetDiff(record.SteelName, record.Diameter, true, 135);
                record.StirrupHookLength135Seis -= GetDiff(record.SteelName, record.Diameter, true, 135);
                record.StirrupHookLength180 -= GetDiff(record.SteelName, record.Diameter, true, 180);
                record.StirrupHookLength180Seis -= GetDiff(record.SteelName, record.Diameter, true, 180);
                record.StirrupHookLength90 -= GetDiff(record.SteelName, record.Diameter, true, 90);
                record.StirrupHookLength90Seis -= GetDiff(record.SteelName, record.Diameter, true, 90);
            }
            return record;
        }
        /// <summary>
        /// Returns a numerical value representing the diameter label
        /// </summary>
        /// <param name="diameter"></param>
        /// <returns></returns>
        public double GetDiamValueFromLabel(string diameter)
        {
            // Returns 0.0 without a database; otherwise `Db` decides the value for the label.
            if (Db == null)
                return 0.0;
            return Db.GetDiamFromDiamName(diameter);
        }
    }
}
