/*
 * Turns a beam's computed reinforcement into parametric shape objects stored on the extension's
 * data. Each stirrup, shear stirrup and bar gets a bar type looked up in the rebar database and a
 * shape and hooks from the shape database reader. The local helpers share one converter, one bar
 * type description and one reader. Within a sequence, each element receives the shape code of the
 * element before it. Stirrup distribution zones are copied in as well, and both database handles
 * are closed at the end.
 */
using System.Collections.Generic;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

namespace REX.DReinfBeam
{
    /// <summary>
    /// The BIM host's factory with the content generator's databases: the generated bars and
    /// stirrups given their shapes from the shape database (bar types and hooks from the bar
    /// database), kept as the data's parametric reinforcement with the stirrups' zones.
    /// </summary>
    internal partial class ReinfFactoryRevit
    {
        /// <summary>
        /// Results are appended to the lists on data.ParamRnf, and nothing here clears those lists
        /// first.
        /// </summary>
        private bool GetParametricShapes(RnfBeamReinforcement Reinf, RnfBeamSteelElemParam SteelPar, string DbPath, string RebarDbName, string ShapeDbName)
        {
            Data data = ((Extension)ThisExtension).Data;
            REXFamilyConverter converter = new REXFamilyConverter();
            // Read-only access is set before any GetFamily call, so the converter only looks
            // families up.
            converter.Settings.DatabaseAccess = EDBAccess.READ_ONLY;
            // One description object is reused: each BarType call overwrites its Steel and BarSize
            // before the lookup.
            REXRebarBarTypeDescription desc = new REXRebarBarTypeDescription(RebarDbName);
            desc.Directory = DbPath;
            AREXShapeAnalyse reader = new AREXShapeAnalyse(ShapeDbName, DbPath);

            // The material index selects both the steel grade and the bar size. When RebarObj is
            // not a REXBar, an empty size is sent, and the cast returns null if the family found
            // is not a bar type.
            REXFamilyType_RebarBarType BarType(int materialIdx)
            {
                REXBar rebar = SteelPar.Elem[materialIdx].RebarObj as REXBar;
                desc.Steel = SteelPar.Elem[materialIdx].strSteel;
                desc.BarSize = rebar != null ? rebar.Name : "";
                return converter.GetFamily(desc, EElementType.ET_RebarBarType, EMaterial.M_Concrete, ECategoryType.CT_RebarShapes) as REXFamilyType_RebarBarType;
            }

            AREXRnfShapeBar Bar(RnfBar bar, string previous)
            {
                AREXRnfShapeBar shapeBar = new AREXRnfShapeBar(bar);
                REXFamilyType_RebarHook hookStart = new REXFamilyType_RebarHook();
                REXFamilyType_RebarHook hookEnd = new REXFamilyType_RebarHook();
                REXFamilyType_RebarBarType typeBar = BarType(bar.intMaterialIdx);
                // The same two fresh hook objects go first to SetHooks and then to GetBarShape,
                // together with the previous bar's shape code.
                reader.SetHooks(shapeBar, hookStart, hookEnd);
                reader.GetBarShape(shapeBar, typeBar, hookStart, hookEnd, previous);
                // Each of the SegmentCount segments is shaped with the parent's bar type and hook
                // objects but gets no previous shape code.
                for (int n = 0; n < shapeBar.SegmentCount; n++)
                {
                    AREXRnfShapeBar segment = shapeBar.ShapeSegments[n];
                    reader.SetHooks(segment, hookStart, hookEnd);
                    reader.GetBarShape(segment, typeBar, hookStart, hookEnd);
                }
                return shapeBar;
            }

            AREXRnfShapeStirrup Stirrup(RnfStirrup stirrup, string previous, bool closed)
            {
                AREXRnfShapeStirrup shapeStirr = new AREXRnfShapeStirrup(stirrup);
                REXFamilyType_RebarHook hookStart = new REXFamilyType_RebarHook();
                REXFamilyType_RebarHook hookEnd = new REXFamilyType_RebarHook();
                reader.SetHooks(shapeStirr, hookStart, hookEnd);
                // Closed is passed on from the caller, and the bar type comes from the stirrup's
                // own material index.
                reader.GetStirShape(shapeStirr, BarType(stirrup.intMaterialIdx), hookStart, hookEnd, previous, closed);
                return shapeStirr;
            }

            // Only the first count bars are shaped, so count must not exceed the number of bars.
            // Codes chain: for three bars, the first gets "", the second gets the first's code and
            // the third gets the second's.
            List<AREXRnfShapeBar> Row(IList<RnfBar> bars, int count)
            {
                List<AREXRnfShapeBar> row = new List<AREXRnfShapeBar>();
                string previous = "";
                for (int j = 0; j < count; j++)
                {
                    AREXRnfShapeBar shapeBar = Bar(bars[j], previous);
                    row.Add(shapeBar);
                    previous = shapeBar.ShapeCode;
                }
                return row;
            }

            // One list is built per stirrup entry. A null entry yields an empty list, and a null
            // zone yields a default zone, so the positions stay aligned with the input.
            List<List<AREXRnfDistZone>> Zones(RnfDistZone[][][] zones)
            {
                List<List<AREXRnfDistZone>> all = new List<List<AREXRnfDistZone>>();
                foreach (RnfDistZone[][] stirrupZones in zones)
                {
                    List<AREXRnfDistZone> list = new List<AREXRnfDistZone>();
                    if (stirrupZones != null)
                        foreach (RnfDistZone[] zone in stirrupZones)
                            list.Add(zone != null ? new AREXRnfDistZone(zone) : new AREXRnfDistZone());
                    all.Add(list);
                }
                return all;
            }

            string code = "";
            for (int i = 0; Reinf.Stir != null && i < Reinf.intStirNum; i++)
            {
                // Main stirrups are passed as closed unless the stirrup form type is U_LETTER.
                AREXRnfShapeStirrup s = Stirrup(Reinf.Stir[i], code, data.FormsStrr.TypeReinf != RnfStirType.U_LETTER);
                data.ParamRnf.Stirrups.Add(s);
                code = s.ShapeCode;
            }
            // The code is reset so the first shear stirrup does not chain to the last main
            // stirrup.
            code = "";
            for (int i = 0; Reinf.ShrStir != null && i < Reinf.intShrStirNum; i++)
            {
                AREXRnfShapeStirrup s = Stirrup(Reinf.ShrStir[i], code, true);
                data.ParamRnf.ShrStirrups.Add(s);
                code = s.ShapeCode;
            }
            if (Reinf.UpBar != null)
            {
                // Divided bars, when present, replace the UpBar rows and form a single row.
                // Otherwise every UpBar row is shaped with the same count, intUpBarNum.
                if (Reinf.UpDivBar != null && Reinf.UpDivBar.Count > 0)
                    data.ParamRnf.UpBars.Add(Row(Reinf.UpDivBar.ConvertAll(b => b.GetBar()), Reinf.intUpBarNum));
                else
                    foreach (RnfBar[] row in Reinf.UpBar)
                        data.ParamRnf.UpBars.Add(Row(row, Reinf.intUpBarNum));
            }
            if (Reinf.DownBar != null)
            {
                if (Reinf.DownDivBar != null && Reinf.DownDivBar.Count > 0)
                    data.ParamRnf.DownBars.Add(Row(Reinf.DownDivBar.ConvertAll(b => b.GetBar()), Reinf.intDownBarNum));
                else
                    foreach (RnfBar[] row in Reinf.DownBar)
                        data.ParamRnf.DownBars.Add(Row(row, Reinf.intDownBarNum));
            }
            // Each additional row uses its own count, and a null row is replaced by an empty
            // array.
            for (int i = 0; Reinf.AddUpBar != null && i < Reinf.intAddUpBarNum.Length; i++)
                data.ParamRnf.AddUpBars.Add(Row(Reinf.AddUpBar[i] ?? new RnfBar[0], Reinf.intAddUpBarNum[i]));
            for (int i = 0; Reinf.AddDownBar != null && i < Reinf.intAddDownBarNum.Length; i++)
                data.ParamRnf.AddDownBars.Add(Row(Reinf.AddDownBar[i] ?? new RnfBar[0], Reinf.intAddDownBarNum[i]));
            if (Reinf.ShrBar != null)
                data.ParamRnf.ShrBars.AddRange(Row(Reinf.ShrBar, Reinf.intShrBarNum));
            if (Reinf.DZone != null)
                data.ParamRnf.StirZones.AddRange(Zones(Reinf.DZone));
            if (Reinf.ShrDZone != null)
                data.ParamRnf.ShrStirZones.AddRange(Zones(Reinf.ShrDZone));

            // Both database handles are released only here, after every lookup has been made.
            converter.Close();
            reader.Close();
            return true;
        }
    }
}
