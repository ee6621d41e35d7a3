/*
 * Converts REX reinforcement data into host structures. Distribution zones become GALRIVODistrZone
 * arrays in user units. A rebar with its hooks becomes an RnfSteelElem whose hook lengths and bend
 * diameters come from the host bar database, in metres. Steel elements can also be turned into
 * minimal DB bar records. The wrap variant flattens nested zone arrays and then reuses the flat
 * conversion.
 */
using System;
using Asd = Autodesk.ASD.Interop;
using Autodesk.ASD.Interop;
using System.Text;
using Autodesk.REX.Framework;

namespace Galrivo.Common
{
	internal static class FromREX
	{
		#region GENERAL METHODS

		internal
		static Reinforcement.GALRIVODistrZone[] AREXZones (object zones, GALRIVOSystem rcSys,
			double dBeg, EUnit rexUnit, EUnit userUnit)
		{
			// The object must really be a flat RnfDistZone array, because the cast throws for
			// anything else.
			REX.Common.Reinforcement.RnfDistZone[] manyDistZones
				= (REX.Common.Reinforcement.RnfDistZone[]) zones;

			//Transformando RnfDistribution em RCADzones
			Reinforcement.GALRIVODistrZone[] reinfZones = new Reinforcement.GALRIVODistrZone[manyDistZones.Length];

			// Each zone stores its start as a gap from the previous zone's end, so dLastEnd
			// carries that end forward. For zones (start 0, length 2) and (start 3, length 1), the
			// results are offset 0 with end 2, then offset 1 with end 4.
			double dLastEnd = 0;
			for ( int i = 0; i < reinfZones.Length; i++ ) {
				double inicio = rcSys.Pref.Convert(
					manyDistZones[i].dblStartPos, rexUnit, userUnit);
				double dLen = rcSys.Pref.Convert(
					manyDistZones[i].dblLen, rexUnit, userUnit);
				reinfZones[i].dOffsetBeg = inicio - dLastEnd;
				reinfZones[i].dEnd = inicio + dLen;
				// The end offset is always zero, and the zone's extent is held in dEnd instead.
				reinfZones[i].dOffsetEnd = 0;
				reinfZones[i].dSpace = rcSys.Pref.Convert(
					manyDistZones[i].dblSpacing, rexUnit, userUnit);
				reinfZones[i].nBar = manyDistZones[i].intElemNum;

				dLastEnd = reinfZones[i].dEnd;
			}
			return reinfZones;
		}

		internal
		static Reinforcement.GALRIVODistrZone[] AREXZonesWrap (object zones, GALRIVOSystem rcSys,
			double dBeg, EUnit rexUnit, EUnit userUnit)
		{
			REX.Common.Reinforcement.RnfDistZone[][] manyDistZones
				= (REX.Common.Reinforcement.RnfDistZone[][]) zones;

			// Null rows are skipped both when counting and when copying, so the flat array has no
			// gaps and keeps row order.
			int totalZones = 0;
			for ( int i = 0; i < manyDistZones.Length; i++ ) {
				if ( manyDistZones[i] != null )
					totalZones += manyDistZones[i].Length;
			}

			REX.Common.Reinforcement.RnfDistZone[] unditZones
				= new REX.Common.Reinforcement.RnfDistZone[totalZones];

			int iterator = 0;
			for ( int i = 0; i < manyDistZones.Length; i++ ) {
				if ( manyDistZones[i] != null ) {
					for ( int j = 0; j < manyDistZones[i].Length; j++ ) {
						unditZones[iterator++] = manyDistZones[i][j];
					}
				}
			}

			// All rows are treated as one sequence, so offsets chain across row boundaries as
			// well.
			return AREXZones(unditZones, rcSys, dBeg, rexUnit, userUnit);	
		}
		#endregion

		#region REX TO ASD

		internal
		static REX.Common.Reinforcement.RnfSteelElem GetSteelElemData (
			GALRIVOSystem Asd, string steel, REX.Common.Structural.Concrete.REXBar rebar,
			REX.Common.Structural.Concrete.REXHook hookstart,
			REX.Common.Structural.Concrete.REXHook hookend, bool isStirrup)
		{
			return GetSteelElemData(Asd, steel, rebar, hookstart, hookend, isStirrup, false);
		}

		internal
		static REX.Common.Reinforcement.RnfSteelElem GetSteelElemData (
			GALRIVOSystem Asd, string steel, REX.Common.Structural.Concrete.REXBar rebar,
			REX.Common.Structural.Concrete.REXHook hookstart,
			REX.Common.Structural.Concrete.REXHook hookend, bool isStirrup, bool isSeismic)
		{
			REX.Common.Reinforcement.RnfSteelElem result = new REX.Common.Reinforcement.RnfSteelElem();
			// A null rebar yields a default element with no steel, diameter or hooks set.
			if ( (REX.Common.Structural.Concrete.REXBar) null == rebar ) {
				return result;
			}

			// The bar record is looked up by steel grade and diameter in the work unit. If no
			// record exists, the result is returned with only its defaults set.
			double userdiam = Asd.Pref.Convert(rebar.Diameter, EUnit.M, Asd.Pref.Unit.Work);
			RBCTCOMSERVERLib.IRbcrBarNormRecordData bardata = Asd.Database.Bar.GetBarRecord(steel, userdiam);
			if ( null == bardata ) {
				return result;
			}

			result.dblDiam = rebar.Diameter;
			result.strSteel = steel;

			if ( (REX.Common.Structural.Concrete.REXHook) null != hookstart ) {
				// Hook angles in radians are rounded to whole degrees, so π/2 gives 90. A missing
				// hook leaves its angle at the default.
				result.intHookStart = (int) Math.Round(180 * hookstart.Angle / Math.PI);
			}
			if ( (REX.Common.Structural.Concrete.REXHook) null != hookend ) {
				result.intHookEnd = (int) Math.Round(180 * hookend.Angle / Math.PI);
			}

			// The tabulated hook length for the angle is passed to the database to get the
			// straight part. That value is then converted from the work unit to metres, like every
			// length stored in the result.
			double valHookStartLen = HookLen(bardata, result.intHookStart, isStirrup, isSeismic);
			result.dblHookStartLen = Asd.Pref.Convert ( Asd.Database.Bar.GetLinearPartLengthOfHook (
				valHookStartLen, steel, userdiam, isStirrup, result.intHookStart ), Asd.Pref.Unit.Work, EUnit.M );

			double valHookEndLen = HookLen(bardata, result.intHookEnd, isStirrup, isSeismic);
			result.dblHookEndLen = Asd.Pref.Convert ( Asd.Database.Bar.GetLinearPartLengthOfHook (
				valHookEndLen, steel, userdiam, isStirrup, result.intHookEnd), Asd.Pref.Unit.Work, EUnit.M );

			// Stirrups and longitudinal bars use separate bend and hook-bend diameter columns.
			if ( isStirrup ) {
				result.dblBendDiam = Asd.Pref.Convert(bardata.StirrupBendDiam,
					 Asd.Pref.Unit.Work, EUnit.M);
				result.dblHookBendDiam = Asd.Pref.Convert(bardata.StirrupHookBendDiam,
					Asd.Pref.Unit.Work, EUnit.M);
			} else {
				result.dblBendDiam = Asd.Pref.Convert(bardata.BarBendDiam,
					Asd.Pref.Unit.Work, EUnit.M);
				result.dblHookBendDiam = Asd.Pref.Convert(bardata.BarHookBendDiam,
					Asd.Pref.Unit.Work, EUnit.M);
			}

			result.RebarObj = rebar;
			result.HookObjStart = hookstart;
			result.HookObjEnd = hookend;
			return result;
		}

		private
		static double HookLen (RBCTCOMSERVERLib.IRbcrBarNormRecordData bardata, int angle, bool isStirrup, bool isSeismic)
		{
			// Only 90, 135 and 180 degrees are matched, and the seismic flag selects the Seis
			// column. Any other angle, including 0 for no hook, gives a length of 0.
			switch ( angle ) {
				case 90:
					if (isStirrup) {
						if (!isSeismic) {
							return bardata.StirrupHookLength90;
						} else {
							return bardata.StirrupHookLength90Seis;
						}
					} else {
						if (!isSeismic) {
							return bardata.BarHookLength90;
						} else {
							return bardata.BarHookLength90Seis;
						}
					}

				case 180:
					if (isStirrup) {
						if (!isSeismic) {
							return bardata.StirrupHookLength180;
						} else {
							return bardata.StirrupHookLength180Seis;
						}
					} else {
						if (!isSeismic) {
							return bardata.BarHookLength180;
						} else {
							return bardata.BarHookLength180Seis;
						}
					}

				case 135:
					if (isStirrup) {
						if (!isSeismic) {
							return bardata.StirrupHookLength135;
						} else {
							return bardata.StirrupHookLength135Seis;
						}
					} else {
						if (!isSeismic) {
							return bardata.BarHookLength135;
						} else {
							return bardata.BarHookLength135Seis;
						}
					}
			}
			return 0.0;
		}

		#endregion

		#region OFICIAL VERSION FALSE ELEMENT

		internal
		static GALRIVO_DB_Bar[] CreateFalseDBBars (
			REX.Common.Reinforcement.RnfSteelElem[] elem)
		{
			// A null input gives null. Otherwise there is one record per element, with only
			// diameter and steel filled.
			if ( elem == null ) {
				return null;
			}
			GALRIVO_DB_Bar[] result = new GALRIVO_DB_Bar[elem.Length];
			for ( int i = 0; i < result.Length; i++ ) {
				// dblDiam is in metres, so multiplying by 1000 gives millimetres. For example,
				// 0.016 becomes 16.
				result[i].Diameter = elem[i].dblDiam * 1000;
				result[i].Steel = elem[i].strSteel;
			}
			return result;
		}

		#endregion
	}
}
