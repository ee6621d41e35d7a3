/*
 * Keeps the in-memory list of bars tagged with a seismic element type, stored in the model as the
 * "SteelElementType" bar parameter through a DM2008RobotSchema. The progress constructor scans
 * every bar, keeping active tagged steel bars and removing the tag from tagged bars that are not
 * steel; the plain constructor starts empty. SaveToRobot clears the tag from all bars and then
 * rewrites it from the list, so after saving the model matches the list. The other methods group
 * or count elements by type, find bars by number, remove elements along with their tags, and
 * compare lists field by field.
 */
using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;
using RobotOM;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.Resources.Strings;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008Schema;

namespace DM2008Steel.DM2008SteelElement
{
	public class SteelElementList : List<SteelElement>
	{
		private RobotApplication robotApp;

		/// <summary>
		/// Created once per list and shared by loading, saving and removal; every read and write is
		/// keyed by the bar's unique id.
		/// </summary>
		private DM2008RobotSchema schema;

		public SteelElementList(RobotApplication robotApp)
		{
			this.robotApp = robotApp;
			schema = new DM2008RobotSchema(robotApp);
		}

		/// <summary>
		/// Loads from the model at once; Progress must be non-null because InitializeList sets its
		/// properties.
		/// </summary>
		public SteelElementList(RobotApplication robotApp, IREXProgress Progress)
		{
			this.robotApp = robotApp;
			schema = new DM2008RobotSchema(robotApp);
			InitializeList(Progress);
		}

		private void InitializeList(IREXProgress Progress)
		{
			IRobotStructure structure = robotApp.Project.Structure;
			_ = structure.ExtParams;
			IRobotCollection all = structure.Bars.GetAll();
			string value = "";
			IRobotBar bar = null;
			Progress.Header = Texts.REX_Progress_Title_Analyze_Bars;
			Progress.Text = Texts.REX_Progress_Title_Analyze_Bars;
			Progress.Steps = all.Count;
			Progress.Position = 0;
			int position = 0;
			// Progress refreshes are throttled: step is the bar count divided by STEP_INTERVAL,
			// but never less than MIN_STEP.
			int step = all.Count / GenericCostants.STEP_INTERVAL;
			step = Math.Max(step, GenericCostants.MIN_STEP);
			int nextUpdate = step;
			SteelElement element = null;
			for (int i = 0; i < all.Count; i++)
			{
				value = "";
				// Robot collections are 1-based, hence i + 1.
				bar = (IRobotBar)all.Get(i + 1);
				// The parameter read comes first and fills value by ref; tagged bars that are
				// inactive are skipped but keep their tag.
				if (schema.GetElementParameterValue(bar.UniqueId, "SteelElementType", ref value) && !bar.InactiveBar)
				{
					element = new SteelElement(robotApp, bar.Number, ElementTypeFunctions.DM2008StringToElementType(value));
					if (element.isASteelMember)
					{
						Add(element);
					}
					else
					{
						// The bar's material is no longer steel, so its stale tag is removed from
						// the model and a later load will not find it.
						schema.RemoveParameterFromBar("SteelElementType", bar.UniqueId);
					}
				}
				// The test is strictly greater, so with step 50 the refreshes happen at i = 51,
				// 101, 151 and so on; position always equals i at this point.
				if (i > nextUpdate)
				{
					Progress.Position = position;
					Progress.Step(i + "/" + all.Count);
					Progress.Text = i + "/" + all.Count;
					nextUpdate += step;
				}
				position++;
			}
			Progress.Hide();
		}

		/// <summary>
		/// Writes the list back to the model, replacing whatever tags were there.
		/// </summary>
		public void SaveToRobot()
		{
			// Clearing first removes the tags of bars that were dropped from the list; doing it
			// after the loop would erase the tags just written.
			schema.RemoveParameterFromAllBars("SteelElementType");
			foreach (SteelElement item in this)
			{
				item.SaveToRobot(schema);
			}
		}

		/// <summary>
		/// Returns a plain list of bar numbers, in list order, for the elements of the given type,
		/// or an empty list if there are none.
		/// </summary>
		public List<int> ToRobotSelection(DM2008SteelElementType elementType, IREXProgress Progress)
		{
			_ = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			List<int> list = new List<int>();
			Progress.Header = ElementTypeFunctions.DM2008ElementTypeToGUIString(elementType);
			Progress.Text = "";
			Progress.Steps = Count;
			Progress.Position = 0;
			Progress.Step(ElementTypeFunctions.DM2008ElementTypeToGUIString(elementType));
			int step = Count / GenericCostants.STEP_INTERVAL;
			step = Math.Max(step, GenericCostants.MIN_STEP);
			int nextUpdate = step;
			for (int i = 0; i < Count; i++)
			{
				if (this[i].dm2008ElementType == elementType)
				{
					list.Add(this[i].elementNumber);
				}
				// Progress refreshes at indices 0, 300, 600 and so on.
				if (i % 300 == 0)
				{
					Progress.Position = i;
					Progress.Text = i + "/" + Count;
					nextUpdate += step;
				}
			}
			Progress.Hide();
			return list;
		}

		/// <summary>
		/// Returns the bar numbers of all elements in list order, updating progress for every
		/// element.
		/// </summary>
		public List<int> ToRobotSelection(IREXProgress Progress)
		{
			_ = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			List<int> list = new List<int>();
			Progress.Header = Texts.REX_Progress_Title_Analyze_Bars;
			Progress.Text = "";
			Progress.Steps = Count;
			Progress.Position = 0;
			for (int i = 0; i < Count; i++)
			{
				list.Add(this[i].elementNumber);
				Progress.Position = i;
				Progress.Text = i + "/" + Count;
			}
			Progress.Hide();
			return list;
		}

		/// <summary>
		/// Builds one Robot bar selection for each of the fourteen handled element types, adds each
		/// element's bar number to the matching selection, and returns each selection's ToText form
		/// in the matching field. Elements whose type matches no case are left out of every
		/// selection.
		/// </summary>
		public BarRobotSelectionString ToRobotSelectionString(IREXProgress Progress)
		{
			IRobotSelection mrfSecondaryBeams = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection mrfPrimaryBeams = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection diagonalConcentricBracings = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection mrfColumns = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection concentricBracingBeams = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection vConcentricBracingBeams = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection concentricBracingColumns = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection vConcentricBracings = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection horizontalLinks = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection eccentricBracingsBeams = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection eccentricBracingsColumns = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection eccentricBracingsDiagonals = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection verticalLinks = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			IRobotSelection xConcentricBracings = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			Progress.Steps = Count;
			int step = Count / GenericCostants.STEP_INTERVAL;
			step = Math.Max(step, GenericCostants.MIN_STEP);
			int nextUpdate = step;
			int index = 0;
			foreach (SteelElement item in this)
			{
				switch (item.dm2008ElementType)
				{
				case DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS:
					concentricBracingBeams.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS:
					vConcentricBracingBeams.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS:
					concentricBracingColumns.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS:
					diagonalConcentricBracings.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS:
					eccentricBracingsBeams.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS:
					eccentricBracingsColumns.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS:
					eccentricBracingsDiagonals.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS:
					horizontalLinks.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS:
					verticalLinks.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.MRF_COLUMN:
					mrfColumns.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.MRF_PRIMARY_BEAM:
					mrfPrimaryBeams.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.MRF_SECONDARY_BEAM:
					mrfSecondaryBeams.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.V_CONCENTRIC_BRACINGS:
					vConcentricBracings.AddOne(item.elementNumber);
					break;
				case DM2008SteelElementType.X_CONCENTRIC_BRACINGS:
					xConcentricBracings.AddOne(item.elementNumber);
					break;
				}
				// Same throttling as InitializeList: refresh only when index passes nextUpdate,
				// then move the threshold on by step.
				if (index > nextUpdate)
				{
					Progress.Position = index;
					Progress.Text = index + "/" + Count;
					nextUpdate += step;
				}
				index++;
			}
			BarRobotSelectionString result = default(BarRobotSelectionString);
			result.ConcentricBracingBeamsStr = concentricBracingBeams.ToText();
			result.ConcentricBracingColumnsStr = concentricBracingColumns.ToText();
			result.DiagonalConcentricBracingStr = diagonalConcentricBracings.ToText();
			result.EccentricBracingsBeamsStr = eccentricBracingsBeams.ToText();
			result.EccentricBracingsColumnsStr = eccentricBracingsColumns.ToText();
			result.EccentricBracingsDiagonalsStr = eccentricBracingsDiagonals.ToText();
			result.HorizontalLinksStr = horizontalLinks.ToText();
			result.MRFColumnsStr = mrfColumns.ToText();
			result.MRFPrimaryBeamsStr = mrfPrimaryBeams.ToText();
			result.MRFSecondaryBeamsStr = mrfSecondaryBeams.ToText();
			result.VConcentricBracingBeamsStr = vConcentricBracingBeams.ToText();
			result.VConcentricBracingsStr = vConcentricBracings.ToText();
			result.VerticalLinksStr = verticalLinks.ToText();
			result.XConcentricBracingsStr = xConcentricBracings.ToText();
			Progress.Hide();
			return result;
		}

		/// <summary>
		/// Tallies the elements per type into a BarStatistics that starts from default; elements
		/// whose type matches no case are not counted, so the counters can sum to less than Count.
		/// </summary>
		public BarStatistics CountElementType(IREXProgress Progress)
		{
			BarStatistics result = default(BarStatistics);
			Progress.Steps = Count;
			int step = Count / GenericCostants.STEP_INTERVAL;
			step = Math.Max(step, GenericCostants.MIN_STEP);
			int nextUpdate = step;
			int index = 0;
			foreach (SteelElement item in this)
			{
				switch (item.dm2008ElementType)
				{
				case DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS:
					result.CountConcentricBracingBeams++;
					break;
				case DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS:
					result.CountVConcentricBracingBeams++;
					break;
				case DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS:
					result.CountConcentricBracingColumns++;
					break;
				case DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS:
					result.CountDiagonalConcentricBracing++;
					break;
				case DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS:
					result.CountEccentricBracingsBeams++;
					break;
				case DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS:
					result.CountEccentricBracingsColumns++;
					break;
				case DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS:
					result.CountEccentricBracingsDiagonals++;
					break;
				case DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS:
					result.CountHorizontalLinks++;
					break;
				case DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS:
					result.CountVerticalLinks++;
					break;
				case DM2008SteelElementType.MRF_COLUMN:
					result.CountMRFColumns++;
					break;
				case DM2008SteelElementType.MRF_PRIMARY_BEAM:
					result.CountMRFPrimaryBeams++;
					break;
				case DM2008SteelElementType.MRF_SECONDARY_BEAM:
					result.CountMRFSecondaryBeams++;
					break;
				case DM2008SteelElementType.V_CONCENTRIC_BRACINGS:
					result.CountVConcentricBracings++;
					break;
				case DM2008SteelElementType.X_CONCENTRIC_BRACINGS:
					result.CountXConcentricBracings++;
					break;
				}
				if (index > nextUpdate)
				{
					Progress.Position = index;
					Progress.Text = index + "/" + Count;
					nextUpdate += step;
				}
				index++;
			}
			return result;
		}

		/// <summary>
		/// Linear scan by bar number; returns true at the first match.
		/// </summary>
		public bool AlreadyContainsBar(int barNumber)
		{
			bool result = false;
			foreach (SteelElement item in this)
			{
				if (item.elementNumber == barNumber)
				{
					return true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the list index of the first element with this bar number, or -1; the index can
		/// be used directly with this[index].
		/// </summary>
		public int GetSteelElementIndex(int barNumber)
		{
			int index = 0;
			foreach (SteelElement item in this)
			{
				if (item.elementNumber == barNumber)
				{
					return index;
				}
				index++;
			}
			return -1;
		}

		/// <summary>
		/// Numbers that are not in the list are ignored; each number removes at most one element,
		/// its first match.
		/// </summary>
		public void RemoveElements(List<int> elementsNumber)
		{
			foreach (int item in elementsNumber)
			{
				RemoveByNumber(item);
			}
		}

		/// <summary>
		/// Also clears the bar's tag in the model right away, without waiting for SaveToRobot.
		/// </summary>
		private void RemoveByNumber(int elementNumber)
		{
			foreach (SteelElement item in this)
			{
				if (item.elementNumber == elementNumber)
				{
					schema.RemoveParameterFromBar("SteelElementType", item.uniqueID);
					// Remove uses Equals, which is reference-based here, so the exact object found
					// is removed. Changing the list inside foreach is only allowed because the
					// break leaves before the enumerator advances; without it the next MoveNext
					// throws InvalidOperationException.
					Remove(item);
					break;
				}
			}
		}

		/// <summary>
		/// True when both lists have the same count and every element here has a field-equal
		/// element in the other list. Only this direction is checked and duplicates are not paired:
		/// [A, A] against [A, B] gives true.
		/// </summary>
		public bool IsEqualTo(SteelElementList steelElementList)
		{
			if (steelElementList == null)
			{
				return false;
			}
			if (steelElementList.Count != Count)
			{
				return false;
			}
			foreach (SteelElement item in this)
			{
				if (!steelElementList.ContainsSteelElement(item))
				{
					return false;
				}
			}
			return true;
		}

		private bool ContainsSteelElement(SteelElement steelElement)
		{
			foreach (SteelElement item in this)
			{
				// Uses the overloaded == for a field-by-field match; List.Contains would fall back
				// to reference Equals and miss equal copies.
				if (steelElement == item)
				{
					return true;
				}
			}
			return false;
		}
	}
}
