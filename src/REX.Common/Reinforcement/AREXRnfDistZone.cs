/*
 * Lays reinforcing elements along a beam or curve as distribution zones, each with a start
 * position, length, step and element count. Two routes fill the zone array. The parameter
 * constructor uses Calculate3Zones to build one to three zones from a general step plus dense
 * steps at the ends. The coordinate constructors use CalculateZonesByCoords to turn zone
 * boundaries and steps into zones, first calling RecalculateBeamZones in beam mode. Either route
 * may call the smoothing methods, which shift zone starts or drop elements so neighbouring zones
 * keep sensible gaps, before SetZone packs the results. OnSave and OnLoad write and read the
 * inputs and zones in one fixed order.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace REX.Common.Reinforcement
{
	internal class AREXRnfDistZone
	{
		public const int SerializationVersion = 1;

		/// <summary>
		/// In CalculateZonesByCoords, Null and KeepLeft leave the last zone's start where it is,
		/// while KeepRight and Middle shift it so its elements end on the last boundary. Middle
		/// instead centres a zone that stands alone. BeamMode adjusts boundaries and steps first
		/// and keeps whole intervals as zone lengths.
		/// </summary>
		public enum EZoneCalculateMode
		{
			Null = 0,
			KeepLeft = 1,
			KeepRight = 2,
			Middle = 3,
			BeamMode = 4,
			// the RC beam's names: zones of a count that divides them, zones laid from their start
			Divisible = BeamMode, Free = KeepLeft
		}

		#region	Private Fields

		// Length of curve or beam
		private double dblLen;
		// Distance step of reinforcing element in zone
		private double dblDist;
		// Length of dense spotty zone
		private double dblDenseLen;
		// Distance step of reinforcing element in dense spotty zone
		private double dblDenseDist;
		// Position of first dense spotty zone for 3 zones type
		private double dblFirstZonePos;

		// Distribution zones arrays
		// Coordinates of zones on curve or beam
		private double[] dCoords;
		// Distance steps of reinforcing element
		private double[] dSpacing;
		// # of zones
		private int numZones;
		// Array of distribution zones
		private RnfDistZone[] dZone;
		#endregion

		#region	Constructors

		public AREXRnfDistZone()
		{
		}

		/// <summary>
		/// A zone count of 1 gives only the general zone, 2 adds a dense zone at the start, and 3
		/// adds one at each end.
		/// </summary>
		public AREXRnfDistZone(double _dLen, double _dDist, double _dDenseLen, double _dDenseDist,
			int _nZones, double _dFirstZonePos)
		{
			dblLen = _dLen;
			dblDist = _dDist;
			dblDenseLen = _dDenseLen;
			dblDenseDist = _dDenseDist;
			numZones = _nZones;
			dblFirstZonePos = _dFirstZonePos;
			Calculate3Zones();
		} // AREXRnfDistZone

		/// <summary>
		/// The shorter overloads default to smoothing on and to Middle mode.
		/// </summary>
		public AREXRnfDistZone(double[] _coords, double[] _spacing)
			: this(_coords, _spacing, true)
		{ }
		public AREXRnfDistZone(double[] _coords, double[] _spacing, bool smooth)
			: this(_coords, _spacing, smooth, EZoneCalculateMode.Middle)
		{ }
		/// <summary>
		/// _coords holds zone boundaries, one more than _spacing, so zone i runs from _coords[i] to
		/// _coords[i+1]. Both are copied because the calculation moves boundaries and may change
		/// steps.
		/// </summary>
		public AREXRnfDistZone(double[] _coords, double[] _spacing, bool smooth, EZoneCalculateMode zMode)
		{
			dCoords = new double[_coords.Length];
			_coords.CopyTo(dCoords, 0);

			dSpacing = new double[_spacing.Length];
			_spacing.CopyTo(dSpacing, 0);

			CalculateZonesByCoords(smooth, zMode);
		}

		/// <summary>
		/// Source must have dCoords, dSpacing and dZone set, since their lengths are read.
		/// </summary>
		public AREXRnfDistZone(AREXRnfDistZone Source)
		{
			dblLen = Source.dblLen;
			dblDist = Source.dblDist;
			dblDenseLen = Source.dblDenseLen;
			dblDenseDist = Source.dblDenseDist;
			numZones = Source.numZones;
			dblFirstZonePos = Source.dblFirstZonePos;

			dCoords = new double[Source.dCoords.Length];
			Source.dCoords.CopyTo(dCoords, 0);

			dSpacing = new double[Source.dSpacing.Length];
			Source.dSpacing.CopyTo(dSpacing, 0);

			dZone = new RnfDistZone[Source.dZone.Length];
			Source.dZone.CopyTo(dZone, 0);

		}

		/// <summary>
		/// The length is the sum of the zone lengths, without gaps between zones, and the first
		/// zone's start becomes dblFirstZonePos. Coordinates and steps stay unset, and OnSave
		/// writes them as empty.
		/// </summary>
		public AREXRnfDistZone(RnfDistZone[] Source)
		{
			dblLen = 0.0;
			dblDist = dblDenseLen = dblDenseDist = 0.0;
			numZones = Source.GetLength(0);
			if (numZones > 0)
			{
				dZone = new RnfDistZone[Source.Length];
				dblFirstZonePos = Source[0].dblStartPos;
				Source.CopyTo(dZone, 0);
				for (int i = 0; i < numZones; i++)
				{
					dblLen += Source[i].dblLen;
				}
			}
			else
			{
				dZone = new RnfDistZone[0];
			}
		}
		#endregion

		#region	Properties

		public int NumZones
		{
			get { return numZones; }
		}

		public double Length
		{
			get { return dblLen; }
		}
		#endregion

		#region	Private Methods

		/// <summary>
		/// Places the general zone so its elements sit on whole general steps and the leftover
		/// length lands in the gaps beside it. Example: length 1000, step 200, dense length 150,
		/// dense step 50, 3 zones from 0. The dense zones get 4 items over 150 at 0 and 850. The
		/// general zone is left 700 and takes (int)(700/200)+1 = 4 items. The 100 left over splits
		/// into gaps of 50, so it starts at 200 and spans 600.
		/// </summary>
		private void Calculate3Zones()
		{
			dZone = new RnfDistZone[numZones];
			double[] dZoneLen = new double[numZones];
			dSpacing = new double[numZones];
			dCoords = new double[numZones];
			int[] nItems = new int[numZones];
			int mainZone = 0;

			double dGenDist;
			double dGenZone;
			// This is the divisor for the leftover put before the general zone: 2 centres it alone
			// or between two dense zones, and 1 (two zones) pushes it to the far end.
			double dGenZoneDiv = 2.0;

			// General zone 
			dZoneLen[0] = dblLen;
			dSpacing[0] = dblDist;
			dCoords[0] = dblFirstZonePos;
			// dense spotty zones
			if (numZones > 1)
			{
				// General zone 
				mainZone = 1;
				dGenZoneDiv = 1.0;
				dZoneLen[mainZone] = dZoneLen[0];
				dSpacing[mainZone] = dSpacing[0];
				// Dense spotty zone at start
				dZoneLen[0] = dblDenseLen;
				dSpacing[0] = dblDenseDist;
				// The dense count rounds to the nearest whole step, plus one for the starting
				// element, and the next line trims the dense length to match; 160/50 gives 4 items
				// over 150.
				nItems[0] = (int)(dZoneLen[0] / dSpacing[0] + 0.5) + 1;
				dZoneLen[0] = (nItems[0] - 1) * dblDenseDist;
				dZoneLen[mainZone] -= dZoneLen[0];
				dCoords[mainZone] = dCoords[0] + dZoneLen[0];
			}

			if (numZones > 2)
			{
				// Dense spotty zone at end
				dGenZoneDiv = 2.0;
				dZoneLen[2] = dZoneLen[0];
				dSpacing[2] = dSpacing[0];
				dCoords[2] = dCoords[0] + dblLen - dZoneLen[2];
				nItems[2] = nItems[0];
				dZoneLen[mainZone] -= dZoneLen[2];
			}

			nItems[mainZone] = (int)(dZoneLen[mainZone] / dSpacing[mainZone]) + 1;
			// With three zones, one element is removed when the steps come within 0.1 of the
			// general length; e.g. 699.95 with step 175 gives 4 items, cut to 3.
			if ( Math.Abs(nItems[mainZone] * dSpacing[mainZone] - dZoneLen[mainZone]) < 0.1 && numZones > 2)
				nItems[mainZone]--;

			dGenZone = dZoneLen[mainZone] - (nItems[mainZone] - 1) * dSpacing[mainZone];
			dGenDist = dGenZone / dGenZoneDiv;
			if (numZones > 1)
			{
				// Drops general elements until the gap before the general zone is at least the
				// dense step, keeping it clear of the dense zones.
				do
				{
					dGenZone = dZoneLen[mainZone] - (nItems[mainZone] - 1) * dSpacing[mainZone];
					dGenDist = dGenZone / dGenZoneDiv;
					if (dGenDist < dSpacing[0])
						nItems[mainZone]--;
				}
				while(dGenDist < dSpacing[0]);
			}
			dCoords[mainZone] += dGenDist;
			dZoneLen[mainZone] = (nItems[mainZone] - 1) * dSpacing[mainZone];

			// With two zones, Smooth2Zones then evens out the gap between the dense and general
			// zones.
			if (numZones == 2)
				Smooth2Zones(ref dZoneLen, ref nItems);

			for (int i = 0; i < numZones; i++)
				dZone[i] = SetZone(dCoords[i], dZoneLen[i], dSpacing[i], nItems[i]);
		}

		private void CalculateZonesByCoords()
		{
			CalculateZonesByCoords(true);
		}
		private void CalculateZonesByCoords(bool smooth)
		{
			CalculateZonesByCoords(smooth, EZoneCalculateMode.Middle);
		}
		/// <summary>
		/// Needs dCoords to hold numZones + 1 boundaries. dblLen serves as the current zone's
		/// interval in the loop and is set to the total length afterwards. Zones without a positive
		/// step keep zero items.
		/// </summary>
		private void CalculateZonesByCoords(bool smooth, EZoneCalculateMode zMode)
		{
			numZones = dSpacing.Length;
			dZone = new RnfDistZone[numZones];

			double[] dZoneLen = new double[numZones];
			int[] nItems = new int[numZones];
			const double epsilonL = 0.00001;
			double dZoneVal = 0;

			if (zMode == EZoneCalculateMode.BeamMode)
				RecalculateBeamZones();
			// This is taken after RecalculateBeamZones, which may move inner boundaries but never
			// the first or last.
			double dTotalLen = Diff(dCoords[numZones], dCoords[0]);
			
			for (int i = 0; i < numZones; i++)
			{
				dblLen = Diff(dCoords[i + 1],dCoords[i]);
				dZoneLen[i] = dblLen;
				if (dSpacing[i] > 0)
				{
					if (zMode == EZoneCalculateMode.BeamMode)
					{
						// Beam mode counts whole steps, with epsilonL stopping 2.9999999 from
						// truncating to 2, and adds the closing element only in the last zone.
						nItems[i] = (int)(dblLen / dSpacing[i] + epsilonL) +
							(i == numZones - 1 ? 1 : 0);
					}
					else
					{
						// Counts one element per whole step, plus one when a partial step remains
						// or the zone is last. A 250 interval with step 100 gives 3 items spanning
						// 200. A 300 interval gives 3 inner but 4 in the last zone, whose final
						// element lands on the end boundary.
						nItems[i] = (int)(dblLen / dSpacing[i] + epsilonL);
						if (i == numZones - 1 || nItems[i] * dSpacing[i] < dblLen)
							nItems[i]++;
						dZoneLen[i] = 1000000 * (nItems[i] - 1) * dSpacing[i] / 1000000.0;
						if (i == numZones - 1 && zMode != EZoneCalculateMode.Null)
						{
							// Example: one Middle zone of 1000 with step 300 holds 4 items over
							// 900, so it starts 50 in.
							dZoneVal = dblLen - dZoneLen[i];
							if (numZones == 1 && zMode == EZoneCalculateMode.Middle)
								dZoneVal /= 2;

							if (zMode != EZoneCalculateMode.KeepLeft)
								dCoords[i] += dZoneVal;

						}
					}
				}
			}
			dblLen = dTotalLen;
			if (smooth)
			{
				if (numZones == 2)
					Smooth2Zones(ref dZoneLen, ref nItems);
				else if (numZones > 2)
					SmoothZones(ref dZoneLen, ref nItems);

			}

			for (int i = 0; i < numZones; i++)
				dZone[i] = SetZone(dCoords[i], dZoneLen[i], dSpacing[i], nItems[i]);

		}

		/// <summary>
		/// Rounds both values to five decimals (units of 1e-5) before adding, so boundary sums
		/// carry no float noise.
		/// </summary>
		private double Add(double val1, double val2)
		{
			double d1 = Math.Round(100000 *(double)val1);
			double d2 = Math.Round(100000 * (double)val2);
			return (d1 + d2) /100000; 

		}

		/// <summary>
		/// Rounds like Add before subtracting; Diff(1.000004, 0.3) is 0.7.
		/// </summary>
		private double Diff(double val1, double val2)
		{
			double d1 = Math.Round(100000 *(double)val1) ;
			double d2 = Math.Round(100000 * (double)val2);

			return (d1 - d2) / 100000; 

		}

		/// <summary>
		/// Handles 1 to 3 zones and leaves other counts unchanged. Outer zones keep their step and
		/// are stretched to whole steps, and the last or middle zone takes a smaller step so its
		/// interval divides evenly.
		/// </summary>
		private void RecalculateBeamZones()
		{
			int numSp = dSpacing.Length;
			double dZeroPt, dEndPt, dMiddPt, d2;
			int nSteps;

			switch (numSp)
			{
				case 1:
					dEndPt = Diff(dCoords[1],dCoords[0]);
					// Example: 1000 with step 300 leaves a partial step, so the step becomes
					// 1000/4 = 250.
					nSteps = (int)(dEndPt / dSpacing[0]);
					if (nSteps * dSpacing[0] < dEndPt)
						dSpacing[0] = dEndPt / (nSteps + 1);
					break;
				case 2:
					dEndPt = Diff(dCoords[2],dCoords[0]);
					dMiddPt = Diff(dCoords[1],dCoords[0]);
					// The boundary moves out to the next whole step of zone 0 unless that reaches
					// the end. Boundaries 0, 250, 1000 with steps 100 and 200 move it to 300, and
					// the 700 left becomes 4 steps of 175.
					nSteps = (int)(dMiddPt / dSpacing[0]);
					if (nSteps * dSpacing[0] < dMiddPt)
					{
						d2 = (nSteps + 1) * dSpacing[0];
						dCoords[1] = Add(dCoords[0] , (d2 < dEndPt ? d2 : dMiddPt));
					}
					dMiddPt = Diff(dCoords[2],dCoords[1]);
					nSteps = (int)(dMiddPt / dSpacing[1]);
					if (nSteps * dSpacing[1] < dMiddPt)
					{
						dSpacing[1] = dMiddPt / (nSteps + 1);
					}
					break;
				case 3:
					dEndPt = Diff(dCoords[3],dCoords[0]);
					dMiddPt = Diff(dCoords[1],dCoords[0]);
					nSteps = (int)(dMiddPt / dSpacing[0]);
					if (nSteps * dSpacing[0] < dMiddPt)
					{
						d2 = (nSteps + 1) * dSpacing[0];
						dCoords[1] = Add(dCoords[0] , (d2 < dEndPt ? d2 : dMiddPt));
					}
					// dEndPt becomes the length left after the first zone, capping how far the
					// last zone may grow back from the end.
					dEndPt = Diff(dEndPt, Diff(dCoords[1],dCoords[0]));

					dZeroPt = Diff(dCoords[3],dCoords[2]);
					nSteps = (int)(dZeroPt / dSpacing[2]);
					if (nSteps * dSpacing[2] < dZeroPt)
					{
						d2 = (nSteps + 1) * dSpacing[2];
						// Moves the last zone's start back so it holds whole steps measured from
						// the end.
						dCoords[2] = Diff(dCoords[3] , (d2 < dEndPt ? d2 : dZeroPt));
					}

					dMiddPt = Diff(dCoords[2],dCoords[1]);
					nSteps = (int)(dMiddPt / dSpacing[1]);
					if (nSteps * dSpacing[1] < dMiddPt)
					{
						dSpacing[1] = dMiddPt / (nSteps + 1);
					}
					break;
			}
		}

		/// <summary>
		/// d2 is the gap between zone 0's last element and zone 1's first. A gap under the smaller
		/// step drops an element from the zone with the smaller step, and zone 1 then starts one
		/// step later. A gap over the larger step has its excess split in proportion to the steps.
		/// Example: steps 50 and 200 with a gap of 300 move zone 0 forward 20 and zone 1 back 80,
		/// leaving 200.
		/// </summary>
		private void Smooth2Zones(ref double[] dZoneLen, ref int[] nItems)
		{
			double d1, d2;
			d1 = 0.0;
			d2 = dCoords[1] - dCoords[0] - dZoneLen[0];
			if (d2 < Math.Min(dSpacing[0], dSpacing[1]))
			{
				if (dSpacing[0] < dSpacing[1])
				{
					nItems[0]--;
					dZoneLen[0] -= dSpacing[0];
				}
				else
				{
					nItems[1]--;
					dZoneLen[1] -= dSpacing[1];
					dCoords[1] += dSpacing[1];
				}
				d2 = dCoords[1] - dCoords[0] - dZoneLen[0];
			}
			if (d2 > Math.Max(dSpacing[0], dSpacing[1]))
			{
				d1 = d2 - Math.Max(dSpacing[0], dSpacing[1]);
				dCoords[0] += d1 * dSpacing[0] / (dSpacing[0] + dSpacing[1]);
				dCoords[1] -= d1 * dSpacing[1] / (dSpacing[0] + dSpacing[1]);
			}
		}

		/// <summary>
		/// Recentres each inner zone with elements in the room between the previous zone's end and
		/// the next zone's start. It splits the free length d3 into d1 before and d2 after in the
		/// ratio of the neighbours' steps. While either gap is under the smaller adjacent step,
		/// each pass removes one element from whichever zone on that side has the smaller step.
		/// Example: steps 50, 200, 50 with 180 free give gaps of 90 and 90, which stand.
		/// </summary>
		private void SmoothZones(ref double[] dZoneLen, ref int[] nItems)
		{
			double d1, d2, d3;
			d1 = 0.0;
			d2 = 0.0;
			bool bln = false;
			for (int i = 1; i < numZones - 1; i++)
			{
				if (nItems[i] > 0)
				{
					bln = false;
					do
					{
						if (bln)
						{
							if (d1 < Math.Min(dSpacing[i - 1], dSpacing[i]))
							{
								if (dSpacing[i - 1] < dSpacing[i])
								{
									nItems[i - 1]--;
									dZoneLen[i - 1] -= dSpacing[i - 1];
								}
								else
								{
									nItems[i]--;
									dZoneLen[i] -= dSpacing[i];
								}
							}
							else
							{
								if (dSpacing[i] < dSpacing[i + 1])
								{
									nItems[i]--;
									dZoneLen[i] -= dSpacing[i];
								}
								else
								{
									nItems[i + 1]--;
									dZoneLen[i + 1] -= dSpacing[i + 1];
									dCoords[i + 1] += dSpacing[i + 1];
								}
							}
						}
						bln = true;
						d3 = dCoords[i + 1] - dCoords[i - 1]
							- dZoneLen[i - 1] - dZoneLen[i];
						d1 = dSpacing[i - 1] / (dSpacing[i - 1] + dSpacing[i + 1]) * d3;
						d2 = d3 - d1;
						dCoords[i] = dCoords[i - 1] + dZoneLen[i - 1] + d1;
					}
					while (d1 < Math.Min(dSpacing[i - 1], dSpacing[i]) ||
						d2 < Math.Min(dSpacing[i], dSpacing[i + 1]));
				}
			}
		}

		private RnfDistZone SetZone(double _dPos, double _dLen,
			double _dSpace, int _nItems)
		{
			RnfDistZone dZon = new RnfDistZone();
			dZon.dblStartPos = _dPos;
			dZon.dblLen = _dLen;
			dZon.dblSpacing = _dSpace;
			dZon.intElemNum = _nItems;

			return dZon;
		}
		#endregion

		#region	Public Methods

		/// <summary>
		/// Returns the internal array itself, so caller changes show in this object.
		/// </summary>
		public RnfDistZone[] GetZonesArray()
		{
			return dZone;
		}

		/// <summary>
		/// Writes the version, the five scalars, the coordinate and step arrays each as count then
		/// values, numZones, then the zones as count plus length, step, start and element count
		/// each. A null array is written as count 0, and OnLoad reads the same order.
		/// </summary>
		public bool OnSave(ref BinaryWriter Data)
		{
			Data.Write(SerializationVersion);
			Data.Write(dblLen);
			Data.Write(dblDist);
			Data.Write(dblDenseLen);
			Data.Write(dblDenseDist);
			Data.Write(dblFirstZonePos);

			if (dCoords != null)
			{
				Data.Write(dCoords.Length);
				for (int i = 0; i < dCoords.Length; i++)
				{
					Data.Write(dCoords[i]);
				}
			}
			else
			{
				Data.Write(0);
			}

			if (dSpacing != null)
			{
				Data.Write(dSpacing.Length);
				for (int i = 0; i < dSpacing.Length; i++)
				{
					Data.Write(dSpacing[i]);
				}
			}
			else
			{
				Data.Write(0);
			}

			Data.Write(numZones);

			if (dZone != null)
			{
				Data.Write(dZone.Length);
				for (int i = 0; i < dZone.Length; i++)
				{
					Data.Write(dZone[i].dblLen);
					Data.Write(dZone[i].dblSpacing);
					Data.Write(dZone[i].dblStartPos);
					Data.Write(dZone[i].intElemNum);
				}
			}
			else
			{
				Data.Write(0);
			}
			return true;
		}

		/// <summary>
		/// The first integer is the version; zero or less returns false with nothing else read. A
		/// zero array count leaves the current array as it is.
		/// </summary>
		public bool OnLoad(ref BinaryReader Data)
		{
			int iArrSize = Data.ReadInt32();
			if (iArrSize > 0)
			{
				dblLen = Data.ReadDouble();
				dblDist = Data.ReadDouble();
				dblDenseLen = Data.ReadDouble();
				dblDenseDist = Data.ReadDouble();
				dblFirstZonePos = Data.ReadDouble();

				iArrSize = Data.ReadInt32();
				if (iArrSize > 0)
				{
					dCoords = new double[iArrSize];
					for (int i = 0; i < iArrSize; i++)
					{
						dCoords[i] = Data.ReadDouble();
					}
				}
				iArrSize = Data.ReadInt32();
				if (iArrSize > 0)
				{
					dSpacing = new double[iArrSize];
					for (int i = 0; i < iArrSize; i++)
					{
						dSpacing[i] = Data.ReadDouble();
					}
				}

				numZones = Data.ReadInt32();

				iArrSize = Data.ReadInt32();
				if (iArrSize > 0)
				{
					dZone = new RnfDistZone[iArrSize];
					for (int i = 0; i < iArrSize; i++)
					{
						dZone[i].dblLen = Data.ReadDouble();
						dZone[i].dblSpacing = Data.ReadDouble();
						dZone[i].dblStartPos = Data.ReadDouble();
						dZone[i].intElemNum = Data.ReadInt32();
					}
				}
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Two nulls are equal and one null is unequal. Otherwise zone counts must match, lengths
		/// must lie within REXGeometry.EpsilonRadian, and each zone pair must pass RnfDistZone's !=
		/// test.
		/// </summary>
		public static bool operator == (AREXRnfDistZone d1, AREXRnfDistZone d2)
		{
			if ((object)d1 != null && (object)d2 != null)
			{
				double epsilonAngle = REX.Common.Geometry.REXGeometry.EpsilonRadian;

				if (d1.NumZones != d2.NumZones)
					return false;
				if (Math.Abs(d1.Length - d2.Length) > epsilonAngle)
					return false;
				RnfDistZone[] _dZone1 = d1.GetZonesArray();
				RnfDistZone[] _dZone2 = d2.GetZonesArray();
				for (int i = 0; i < d1.NumZones; i++)
				{
					if (_dZone1[i] != _dZone2[i])
						return false;

				}
			}
			if ((object)d1 != null && (object)d2 == null)
				return false;
			if ((object)d2 != null && (object)d1 == null)
				return false;

			return true;
		}

		public static bool operator != (AREXRnfDistZone d1, AREXRnfDistZone d2)
		{
			if (d1 == d2)
				return false;

			return true;
		}

		#region and  others
		/// <summary>
		/// Equals and GetHashCode keep object's reference behaviour and do not follow ==.
		/// </summary>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#endregion

	}
}
