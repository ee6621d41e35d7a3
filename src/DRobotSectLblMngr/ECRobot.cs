/*
 * Wraps one RobotOM application session. It creates the application object once, caches the
 * project, structure and servers it hands out, and offers helpers that read selections, node
 * geometry, bar connectivity and internal forces, and that create and assign section and material
 * labels. The typed getters form a lazy chain from application to project to structure to servers,
 * with side chains through project preferences to units and through the print engine to page
 * setup. Each getter caches its result until clearRobotServers drops it. RobotOpen contacts the
 * application only on its first call, and every later call repeats that first outcome. Most
 * helpers reach the model through late-bound calls on robapp without opening it, so a getter or
 * RobotOpen must have succeeded before they run.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RobotOM;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace DRobotSectLblMngr
{
	internal class ECRobot
	{
		/// <summary>
		/// These values mirror the application's enumerations. The late-bound calls below pass them,
		/// so the two must stay in step.
		/// </summary>
		private const short I_VT_STANDARD = 1;

		private const short I_VDA_STRUCTURE_BAR_NUMBERS = 3;

		private const short I_VP_3DXYZ = 3;

		/// <summary>
		/// Object-type codes passed to Selections.Get by the selection helpers: 0 for nodes, 1 for
		/// bars, 2 for cases.
		/// </summary>
		private const short I_OT_NODE = 0;

		private const short I_OT_BAR = 1;

		private const short I_OT_CASE = 2;

		/// <summary>
		/// Load-case type codes compared with a case's Type in GetEfforts. Simple and combination
		/// cases read Value, code combinations read ValueEx, and any other type, mobile included,
		/// leaves the result null.
		/// </summary>
		private const short I_CT_SIMPLE = 0;

		private const short I_CT_COMBINATION = 1;

		private const short I_CT_CODE_COMBINATION = 2;

		private const short I_CT_MOBILE = 3;

		/// <summary>
		/// Label-type codes: section is 3 and material is 8 under both spellings.
		/// CreateSectionLabel and SetBarSectionLabel pass I_LT_BAR_SECTION. SetBarMaterialLabel
		/// passes I_LT_BAR_MATERIAL, and CreateMaterialLabel passes I_LT_MATERIAL, which has the
		/// same value 8.
		/// </summary>
		private const short ILT_BAR_SECTION = 3;

		private const short ILT_BAR_MATERIAL = 8;

		private const short I_LT_BAR_MATERIAL = 8;

		private const short I_LT_BAR_SECTION = 3;

		private const short I_BSDV_AX = 0;

		private const short I_BSDV_AY = 1;

		private const short I_BSDV_AZ = 2;

		private const short I_BSDV_IX = 3;

		private const short I_BSDV_IY = 4;

		private const short I_BSDV_IZ = 5;

		private const short I_BSDV_VY = 6;

		private const short I_BSDV_VPY = 7;

		private const short I_BSDV_VZ = 8;

		private const short I_BSDV_VPZ = 9;

		private const short I_BSDV_SURFACE = 10;

		private const short I_BSDV_WEIGHT = 11;

		private const short I_BSDV_D = 12;

		private const short I_BSDV_BF = 13;

		private const short I_BSDV_TW = 14;

		private const short I_BSDV_TF = 15;

		private const short I_BSDV_RA = 16;

		private const short I_BSDV_RI = 17;

		private const short I_BSDV_S = 18;

		private const short I_BSDV_ZY = 19;

		private const short I_BSDV_ZZ = 20;

		private const short I_BSDV_WX = 21;

		private const short I_BSDV_WY = 22;

		private const short I_BSDV_WZ = 23;

		private const short I_BSDV_GAMMA = 24;

		private const short I_BSDV_IOMEGA = 25;

		private const short I_BSDV_P1_LENGTH = 26;

		private const short I_BSDV_P1_THICKNESS = 27;

		private const short I_BSDV_P2_LENGTH = 28;

		private const short I_BSDV_P2_THICKNESS = 29;

		private const short I_BSDV_P3_LENGTH = 30;

		private const short I_BSDV_P3_THICKNESS = 31;

		private const short I_BSDV_P4_LENGTH = 32;

		private const short I_BSDV_P4_THICKNESS = 33;

		private const short I_BSDV_BF2 = 34;

		private const short I_BSDV_TF2 = 35;

		private const short I_BSDV_DIM1 = 36;

		private const short I_BSDV_DIM2 = 37;

		private const short I_BSDV_DIM3 = 38;

		private const short I_BSDV_ANGLE1 = 39;

		private const short I_BSDV_ANGLE2 = 40;

		private const short I_LT_MATERIAL = 8;

		/// <summary>
		/// Late-bound handle to the application. RobotOpen sets it and sets it back to null on any
		/// failure. The late-bound helpers below dereference it without calling RobotOpen first.
		/// </summary>
		public object robapp;

		/// <summary>
		/// Set by RobotVw to the view it creates.
		/// </summary>
		public object view;

		/// <summary>
		/// Cached model objects. Each getter fills its field once and returns the cached object
		/// until clearRobotServers resets it.
		/// </summary>
		private RobotProject m_Project;

		private RobotStructure m_Structure;

		private RobotNodeServer m_NodeServer;

		private RobotBarServer m_BarServer;

		private RobotObjObjectServer m_ObjServer;

		private RobotLabelServer m_LabServer;

		private RobotView m_View;

		/// <summary>
		/// Backing fields for the read-only properties below; the preference getters assign these
		/// fields directly.
		/// </summary>
		private RobotProjectPreferences _m_ProjectPreferences;

		private RobotPreferences _m_Preferences;

		private RobotUnitMngr m_UnitMngr;

		private RobotPrintEngine m_PrintEngine;

		private RobotPageSetup m_PageSetup;

		/// <summary>
		/// Becomes true only once RobotOpen has obtained a visible application; IsRobotOpen reports
		/// it.
		/// </summary>
		private bool IsRbtOpen;

		/// <summary>
		/// Starts true so that the first RobotOpen tries to launch. RobotOpen clears it before
		/// trying, so each instance makes at most one launch attempt.
		/// </summary>
		private bool IsFirstRobotOpen;

		public bool wasRobotOpen;

		private const string RobotMsgCell = "_RobotMsgString";

		public string Sheet;

		public string projName;

		public bool protectionFailed;

		/// <summary>
		/// Read-only views of the backing fields. GetRobotProjectPreferences and
		/// GetRobotPreferences test these and write the underscore fields.
		/// </summary>
		private RobotProjectPreferences m_ProjectPreferences
		{
			[DebuggerNonUserCode]
			get
			{
				return _m_ProjectPreferences;
			}
		}

		private RobotPreferences m_Preferences
		{
			[DebuggerNonUserCode]
			get
			{
				return _m_Preferences;
			}
		}

		private void Class_Initialize_Renamed()
		{
			IsFirstRobotOpen = true;
		}

		/// <summary>
		/// Sets the first-open flag. The application is not contacted until a getter or RobotOpen
		/// runs.
		/// </summary>
		public ECRobot()
		{
			Class_Initialize_Renamed();
		}

		private void Class_Terminate_Renamed()
		{
		}

		/// <summary>
		/// Fills bar with the numbers of bars touching nodeNr: positive where the node is the start
		/// node, negative where it is the end node. Bar 7 ending at the node gives -7. Every bar
		/// in the structure is visited. A bar whose start and end are both nodeNr is listed
		/// once, as positive.
		/// </summary>
		public void GetBarsConnectedToNode(int nodeNr, ref int[] bar)
		{
			// Opens on demand. If opening fails, the body is skipped and bar keeps whatever the
			// caller passed in.
			if (robapp == null)
			{
				RobotOpen();
			}
			if (robapp != null)
			{
				RobotBarServer barServer = ((RobotOM.IRobotStructure)GetRobotStructure()).Bars;
				// GetAll yields a collection indexed from 1 to Count, read here through late
				// binding.
				object allBars = ((IRobotBarServer)barServer).GetAll();
				int count = Conversions.ToInteger(NewLateBinding.LateGet(allBars, null, "Count", new object[0], null, null, null));
				// Sized for the case where every bar touches the node; the array is trimmed after
				// the loop.
				bar = new int[count - 1 + 1];
				int foundCount = 0;
				for (int i = 1; i <= count; i++)
				{
					object robotBar = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(allBars, null, "Get", new object[]
					{
						i
					}, null, null, null));
					int barNr = Conversions.ToInteger(NewLateBinding.LateGet(robotBar, null, "Number", new object[0], null, null, null));
					if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(robotBar, null, "StartNode", new object[0], null, null, null), nodeNr, false))
					{
						bar[foundCount] = barNr;
						foundCount++;
					}
					else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(robotBar, null, "EndNode", new object[0], null, null, null), nodeNr, false))
					{
						bar[foundCount] = 0 - barNr;
						foundCount++;
					}
					robotBar = null;
				}
				barServer = null;
				// CopyArray keeps the first foundCount entries. With no match the new upper bound
				// is -1, giving an empty array.
				bar = (int[])Utils.CopyArray(bar, new int[foundCount - 1 + 1]);
				// Goes through the shared Main.TheRobot instance, not necessarily this one.
				// RobotClose only sets Interactive to true and leaves the application running.
				Main.TheRobot.RobotClose();
			}
		}

		/// <summary>
		/// Reads the Gamma property of bar barNr, or returns 0.0 when the bar does not exist.
		/// </summary>
		public double GetGamma(ref int barNr)
		{
			double result = 0.0;
			// Bitwise NOT is applied to Exist's integer result, so the test passes only when Exist
			// returns -1, the COM value for true. GetRobotStructure here already opens the
			// application through the getter chain if needed.
			if (~((RobotOM.IRobotBarServer)((RobotOM.IRobotStructure)GetRobotStructure()).Bars).Exist(barNr) == 0)
			{
				if (robapp == null)
				{
					Main.TheRobot.RobotOpen();
				}
				result = Conversions.ToDouble(NewLateBinding.LateGet(((RobotOM.IRobotBarServer)((RobotOM.IRobotStructure)GetRobotStructure()).Bars).Get(barNr), null, "Gamma", new object[0], null, null, null));
			}
			return result;
		}

		/// <summary>
		/// Opens on demand and casts the late-bound handle; if opening failed, the result is null.
		/// </summary>
		public RobotApplication GetRobotApplication()
		{
			if (robapp == null)
			{
				RobotOpen();
			}
			return (RobotApplication)robapp;
		}

		/// <summary>
		/// First link of the lazy chain: reads Project from the application once and caches it.
		/// Returns null when the application cannot be opened. It keeps returning null on later
		/// calls, because RobotOpen does not retry.
		/// </summary>
		public RobotProject GetRobotProject()
		{
			if (m_Project == null)
			{
				if (robapp == null)
				{
					RobotOpen();
				}
				if (robapp != null)
				{
					m_Project = (RobotProject)NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null);
				}
			}
			return m_Project;
		}

		/// <summary>
		/// Builds on GetRobotProject. Returns null when there is no project; otherwise it reads
		/// Structure once and caches it.
		/// </summary>
		public RobotStructure GetRobotStructure()
		{
			if (m_Structure == null)
			{
				if (m_Project == null)
				{
					GetRobotProject();
				}
				if (m_Project != null)
				{
					m_Structure = ((RobotOM.IRobotProject)m_Project).Structure;
				}
			}
			return m_Structure;
		}

		/// <summary>
		/// The four server getters share one pattern: fill the structure cache if it is empty, then
		/// read and cache one server from it. A null structure gives a null server and leaves that
		/// cache empty, so a later call tries again.
		/// </summary>
		public RobotBarServer GetRobotBarServer()
		{
			if (m_BarServer == null)
			{
				if (m_Structure == null)
				{
					GetRobotStructure();
				}
				if (m_Structure != null)
				{
					m_BarServer = ((RobotOM.IRobotStructure)m_Structure).Bars;
				}
			}
			return m_BarServer;
		}

		public RobotNodeServer GetRobotNodeServer()
		{
			if (m_NodeServer == null)
			{
				if (m_Structure == null)
				{
					GetRobotStructure();
				}
				if (m_Structure != null)
				{
					m_NodeServer = ((RobotOM.IRobotStructure)m_Structure).Nodes;
				}
			}
			return m_NodeServer;
		}

		public RobotObjObjectServer GetRobotObjObjectServer()
		{
			if (m_ObjServer == null)
			{
				if (m_Structure == null)
				{
					GetRobotStructure();
				}
				if (m_Structure != null)
				{
					m_ObjServer = ((RobotOM.IRobotStructure)m_Structure).Objects;
				}
			}
			return m_ObjServer;
		}

		public RobotLabelServer GetRobotLabelServer()
		{
			if (m_LabServer == null)
			{
				if (m_Structure == null)
				{
					GetRobotStructure();
				}
				if (m_Structure != null)
				{
					m_LabServer = ((RobotOM.IRobotStructure)m_Structure).Labels;
				}
			}
			return m_LabServer;
		}

		/// <summary>
		/// Caches the project preferences, the parent of the unit manager. clearRobotServers resets
		/// this cache but keeps the project.
		/// </summary>
		public RobotProjectPreferences GetRobotProjectPreferences()
		{
			if (m_ProjectPreferences == null)
			{
				if (m_Project == null)
				{
					GetRobotProject();
				}
				if (m_Project != null)
				{
					_m_ProjectPreferences = ((RobotOM.IRobotProject)m_Project).Preferences;
				}
			}
			return m_ProjectPreferences;
		}

		/// <summary>
		/// Reads Preferences from the application itself rather than from the project.
		/// clearRobotServers leaves this cache in place.
		/// </summary>
		public RobotPreferences GetRobotPreferences()
		{
			if (m_Preferences == null)
			{
				_m_Preferences = ((RobotOM.IRobotApplication)GetRobotApplication()).Preferences;
			}
			return m_Preferences;
		}

		/// <summary>
		/// Reached through the project preferences, so it depends on the project being available.
		/// </summary>
		public RobotUnitMngr GetRobotUnitMngr()
		{
			if (m_UnitMngr == null)
			{
				if (m_ProjectPreferences == null)
				{
					GetRobotProjectPreferences();
				}
				if (m_ProjectPreferences != null)
				{
					m_UnitMngr = ((RobotOM.IRobotProjectPreferences)m_ProjectPreferences).Units;
				}
			}
			return m_UnitMngr;
		}

		/// <summary>
		/// Caches the print engine from the project; GetRobotPageSetup reads PageSetup from it.
		/// </summary>
		public RobotPrintEngine GetRobotPrintEngine()
		{
			if (m_PrintEngine == null)
			{
				if (m_Project == null)
				{
					GetRobotProject();
				}
				if (m_Project != null)
				{
					m_PrintEngine = ((RobotOM.IRobotProject)m_Project).PrintEngine;
				}
			}
			return m_PrintEngine;
		}

		public RobotPageSetup GetRobotPageSetup()
		{
			if (m_PageSetup == null)
			{
				if (m_PrintEngine == null)
				{
					GetRobotPrintEngine();
				}
				if (m_PrintEngine != null)
				{
					m_PageSetup = ((RobotOM.IRobotPrintEngine)m_PrintEngine).PageSetup;
				}
			}
			return m_PageSetup;
		}

		/// <summary>
		/// Calls RobotOpen only while the flag is false. After the first attempt RobotOpen just
		/// echoes the flag, so a false answer stays false.
		/// </summary>
		public bool IsRobotOpen()
		{
			if (!IsRbtOpen)
			{
				RobotOpen();
			}
			return IsRbtOpen;
		}

		/// <summary>
		/// Tries to start the application only on the first call for this instance. Later calls
		/// return the stored IsRbtOpen without retrying, even if the first attempt failed. Success
		/// requires the protection-info object and a new application object whose Visible is true,
		/// and ends with Interactive set to true. An invisible application, or any exception, sets
		/// robapp to null and returns false after calling DisplayMsg.
		/// </summary>
		public bool RobotOpen()
		{
			ProjectData.ClearProjectError();
			bool result;
			string txt;
			int colorIndx;
			try
			{
				RobotOM.RobotProtectionInfo robotProtectionInfo = new RobotOM.RobotProtectionInfoClass();
				if (IsFirstRobotOpen)
				{
					// Cleared before any other work, so an exception further down still counts as
					// the one attempt.
					IsFirstRobotOpen = false;
					IsRbtOpen = false;
					protectionFailed = true;
					if (robotProtectionInfo != null)
					{
						protectionFailed = false;
					}
					if (protectionFailed)
					{
						robapp = null;
						result = false;
					}
					else
					{
						robapp = new RobotOM.RobotApplicationClass();
						// An application that is not visible is not used; the handle is dropped.
						if (Conversions.ToBoolean(Operators.NotObject(NewLateBinding.LateGet(robapp, null, "Visible", new object[0], null, null, null))))
						{
							robapp = null;
							txt = "";
							colorIndx = 1;
							DisplayMsg(ref Sheet, ref txt, ref colorIndx);
							result = false;
						}
						else
						{
							result = true;
							IsRbtOpen = true;
							NewLateBinding.LateSet(robapp, null, "Interactive", new object[]
							{
								true
							}, null, null);
						}
					}
				}
				else
				{
					// Every call after the first takes this branch.
					result = IsRbtOpen;
				}
			}
			catch (Exception ex)
			{
				// The ProjectData calls keep VB's Err object in step with the caught exception.
				ProjectData.SetProjectError(ex);
				txt = "";
				colorIndx = 1;
				DisplayMsg(ref Sheet, ref txt, ref colorIndx);
				robapp = null;
				result = false;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Does not shut the application down or release any objects. It sets Interactive to true
		/// and returns whether there was a handle to set it on.
		/// </summary>
		public bool RobotClose()
		{
			bool result;
			if (robapp != null)
			{
				NewLateBinding.LateSet(robapp, null, "Interactive", new object[]
				{
					true
				}, null, null);
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns the application's folder for the given directory type, or an empty string when
		/// the application is not open. IsRobotOpen may trigger the one-time open.
		/// </summary>
		public string PathTo(ref IRobotDirectory robotDir)
		{
			string result = "";
			if (IsRobotOpen())
			{
				result = ((RobotOM.IRobotPreferences)((RobotOM.IRobotApplication)GetRobotApplication()).Preferences).GetDirectory(robotDir);
			}
			return result;
		}

		public string PathToRes()
		{
			IRobotDirectory robotDir = RobotOM.IRobotDirectory.I_DIR_TYPE_RES;
			return PathTo(ref robotDir);
		}

		/// <summary>
		/// The view settings use I_VT_STANDARD (1), I_VDA_STRUCTURE_BAR_NUMBERS (3) and I_VP_3DXYZ
		/// (3). Nothing is created unless the application is visible.
		/// </summary>
		public void RobotVw()
		{
			// Visible is compared with true as an object; any other value skips the whole method.
			if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(robapp, null, "Visible", new object[0], null, null, null), true, false))
			{
				view = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "ViewMngr", new object[0], null, null, null), null, "CreateView", new object[]
				{
					I_VT_STANDARD
				}, null, null, null));
				// The view is created whenever the application is visible, but it is sized,
				// configured and shown only if the project is active.
				if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "IsActive", new object[0], null, null, null), true, false))
				{
					// Sets a size of 310 by 155, turns on bar-number display, picks the 3D XYZ
					// projection, shows the view and redraws it, in that order.
					NewLateBinding.LateCall(view, null, "SetSize", new object[]
					{
						310,
						155
					}, null, null, null, true);
					NewLateBinding.LateCall(NewLateBinding.LateGet(view, null, "ParamsDisplay", new object[0], null, null, null), null, "Set", new object[]
					{
						I_VDA_STRUCTURE_BAR_NUMBERS,
						true
					}, null, null, null, true);
					NewLateBinding.LateSet(view, null, "Projection", new object[]
					{
						I_VP_3DXYZ
					}, null, null);
					NewLateBinding.LateSet(view, null, "Visible", new object[]
					{
						true
					}, null, null);
					NewLateBinding.LateCall(view, null, "Redraw", new object[]
					{
						1
					}, null, null, null, true);
				}
			}
		}

		/// <summary>
		/// Counts the current selection of bars, nodes and cases. Each count comes from
		/// Selections.Get for the object type, which the matching server's GetMany turns into a
		/// collection whose Count is read. The outputs are zeroed first, so an inactive project
		/// reports 0 for all three.
		/// </summary>
		public void GetSelectionNumbers(ref int bars, ref int nodes, ref int cases)
		{
			bars = 0;
			nodes = 0;
			cases = 0;
			if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "IsActive", new object[0], null, null, null), true, false))
			{
				object selection = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Selections", new object[0], null, null, null), null, "Get", new object[]
				{
					I_OT_BAR
				}, null, null, null));
				object collection = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "bars", new object[0], null, null, null), null, "GetMany", new object[]
				{
					selection
				}, null, null, null));
				bars = Conversions.ToInteger(NewLateBinding.LateGet(collection, null, "Count", new object[0], null, null, null));
				selection = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Selections", new object[0], null, null, null), null, "Get", new object[]
				{
					I_OT_NODE
				}, null, null, null));
				collection = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "nodes", new object[0], null, null, null), null, "GetMany", new object[]
				{
					selection
				}, null, null, null));
				nodes = Conversions.ToInteger(NewLateBinding.LateGet(collection, null, "Count", new object[0], null, null, null));
				selection = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Selections", new object[0], null, null, null), null, "Get", new object[]
				{
					I_OT_CASE
				}, null, null, null));
				collection = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "cases", new object[0], null, null, null), null, "GetMany", new object[]
				{
					selection
				}, null, null, null));
				cases = Conversions.ToInteger(NewLateBinding.LateGet(collection, null, "Count", new object[0], null, null, null));
			}
		}

		/// <summary>
		/// Copies the selected bar numbers into bars and returns how many there are. The caller
		/// must size the array so that its upper bound equals the selection count, i.e. count + 1
		/// slots, as GetSelectionNodes allocates; 4 selected bars need int[5]. If the bound
		/// differs, nothing is written and 0 is returned. The last slot is not written.
		/// </summary>
		public int GetSelectionBars(ref int[] bars)
		{
			int result = 0;
			if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "IsActive", new object[0], null, null, null), true, false))
			{
				object selection = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Selections", new object[0], null, null, null), null, "Get", new object[]
				{
					I_OT_BAR
				}, null, null, null));
				object collection = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "bars", new object[0], null, null, null), null, "GetMany", new object[]
				{
					selection
				}, null, null, null));
				int count = Conversions.ToInteger(NewLateBinding.LateGet(collection, null, "Count", new object[0], null, null, null));
				if (count == Information.UBound(bars, 1))
				{
					for (int i = 1; i <= count; i++)
					{
						object item = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(collection, null, "Get", new object[]
						{
							i
						}, null, null, null));
						// The collection is indexed from 1 and the array from 0, hence i - 1.
						bars[i - 1] = Conversions.ToInteger(NewLateBinding.LateGet(item, null, "number", new object[0], null, null, null));
					}
					// An empty selection returns 0, the same value as a size mismatch or an
					// inactive project.
					if (count != 0)
					{
						result = count;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Replaces nodes with a new array of count + 1 slots and fills the first count slots with
		/// selected node numbers; the last slot stays 0. With 3 selected nodes the array becomes
		/// {n1, n2, n3, 0}. Returns the count, or 0 when nothing is selected or the project is
		/// inactive. When the project is inactive, the caller's array is left as it was.
		/// </summary>
		public int GetSelectionNodes(ref int[] nodes)
		{
			int result = 0;
			if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "IsActive", new object[0], null, null, null), true, false))
			{
				object selection = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Selections", new object[0], null, null, null), null, "Get", new object[]
				{
					I_OT_NODE
				}, null, null, null));
				object collection = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "nodes", new object[0], null, null, null), null, "GetMany", new object[]
				{
					selection
				}, null, null, null));
				int count = Conversions.ToInteger(NewLateBinding.LateGet(collection, null, "Count", new object[0], null, null, null));
				nodes = new int[count + 1];
				for (int i = 1; i <= count; i++)
				{
					object item = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(collection, null, "Get", new object[]
					{
						i
					}, null, null, null));
					nodes[i - 1] = Conversions.ToInteger(NewLateBinding.LateGet(item, null, "number", new object[0], null, null, null));
				}
				if (count != 0)
				{
					result = count;
				}
			}
			return result;
		}

		/// <summary>
		/// Reads internal forces in bar barNr for load case caseNr at position xl. The case is
		/// fetched first to learn its Type, which picks the call: Value(bar, case, xl) for simple
		/// and combination cases, ValueEx(bar, case, subcase, xl) for code combinations. Any other
		/// case type, or an inactive project, returns null. The result is the late-bound object as
		/// the application returns it.
		/// </summary>
		public object GetEfforts(ref int barNr, ref int caseNr, ref int caseSubNr, double xl)
		{
			object result = null;
			if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "IsActive", new object[0], null, null, null), true, false))
			{
				// Late-bound calls pass ByRef arguments back only through the args array. A true
				// copyBack flag means the callee may have changed that slot, and the value is then
				// written back to the ref parameter.
				object[] args = new object[]
				{
					caseNr
				};
				bool[] copyBack = new bool[]
				{
					true
				};
				object loadCase = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "cases", new object[0], null, null, null), null, "Get", args, null, null, copyBack));
				if (copyBack[0])
				{
					caseNr = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(int));
				}
				if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(loadCase, null, "Type", new object[0], null, null, null), I_CT_SIMPLE, false))
				{
					object forces = NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Results", new object[0], null, null, null), null, "bars", new object[0], null, null, null), null, "Forces", new object[0], null, null, null);
					args = new object[]
					{
						barNr,
						caseNr,
						xl
					};
					copyBack = new bool[]
					{
						true,
						true,
						true
					};
					// xl is passed by value, so its copied-back slot is never read.
					object value = NewLateBinding.LateGet(forces, null, "Value", args, null, null, copyBack);
					if (copyBack[0])
					{
						barNr = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(int));
					}
					if (copyBack[1])
					{
						caseNr = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[1]), typeof(int));
					}
					result = RuntimeHelpers.GetObjectValue(value);
				}
				else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(loadCase, null, "Type", new object[0], null, null, null), I_CT_COMBINATION, false))
				{
					object forces = NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Results", new object[0], null, null, null), null, "bars", new object[0], null, null, null), null, "Forces", new object[0], null, null, null);
					args = new object[]
					{
						barNr,
						caseNr,
						xl
					};
					copyBack = new bool[]
					{
						true,
						true,
						true
					};
					object value = NewLateBinding.LateGet(forces, null, "Value", args, null, null, copyBack);
					if (copyBack[0])
					{
						barNr = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(int));
					}
					if (copyBack[1])
					{
						caseNr = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[1]), typeof(int));
					}
					result = RuntimeHelpers.GetObjectValue(value);
				}
				else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(loadCase, null, "Type", new object[0], null, null, null), I_CT_CODE_COMBINATION, false))
				{
					object forces = NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Results", new object[0], null, null, null), null, "bars", new object[0], null, null, null), null, "Forces", new object[0], null, null, null);
					args = new object[]
					{
						barNr,
						caseNr,
						caseSubNr,
						xl
					};
					copyBack = new bool[]
					{
						true,
						true,
						true,
						true
					};
					// Code combinations need the sub-case number, which only ValueEx takes.
					object value = NewLateBinding.LateGet(forces, null, "ValueEx", args, null, null, copyBack);
					if (copyBack[0])
					{
						barNr = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(int));
					}
					if (copyBack[1])
					{
						caseNr = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[1]), typeof(int));
					}
					if (copyBack[2])
					{
						caseSubNr = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[2]), typeof(int));
					}
					result = RuntimeHelpers.GetObjectValue(value);
				}
			}
			return result;
		}

		public int GetNodesNumber()
		{
			return 0;
		}

		public int GetBarsNumber()
		{
			return 0;
		}

		/// <summary>
		/// Creates a bar-section label named profName, fills its data through LoadFromDBase keyed
		/// by the same name, and hands it to Store on the Labels server. The steps must run in that
		/// order, because Store receives the label object that Create returned and LoadFromDBase
		/// filled. The name may be updated by either late-bound call through the copied-back slot.
		/// </summary>
		public void CreateSectionLabel(ref string profName)
		{
			object labels = NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Labels", new object[0], null, null, null);
			object[] args = new object[]
			{
				I_LT_BAR_SECTION,
				profName
			};
			// The label type is a constant, so only the name slot is copied back.
			bool[] copyBack = new bool[]
			{
				false,
				true
			};
			object label = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(labels, null, "Create", args, null, null, copyBack));
			if (copyBack[1])
			{
				profName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[1]), typeof(string));
			}
			// LoadFromDBase is called on the label's Data object, not on the label itself.
			object data = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(label, null, "Data", new object[0], null, null, null));
			args = new object[]
			{
				profName
			};
			copyBack = new bool[]
			{
				true
			};
			NewLateBinding.LateCall(data, null, "LoadFromDBase", args, null, null, copyBack, true);
			if (copyBack[0])
			{
				profName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(string));
			}
			labels = NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Labels", new object[0], null, null, null);
			NewLateBinding.LateCall(labels, null, "Store", new object[]
			{
				label
			}, null, null, null, true);
		}

		/// <summary>
		/// Same three steps as CreateSectionLabel, using label type I_LT_MATERIAL (8) and matName
		/// as the key for LoadFromDBase.
		/// </summary>
		public void CreateMaterialLabel(ref string matName)
		{
			object labels = NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Labels", new object[0], null, null, null);
			object[] args = new object[]
			{
				I_LT_MATERIAL,
				matName
			};
			bool[] copyBack = new bool[]
			{
				false,
				true
			};
			object label = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(labels, null, "Create", args, null, null, copyBack));
			if (copyBack[1])
			{
				matName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[1]), typeof(string));
			}
			object data = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(label, null, "Data", new object[0], null, null, null));
			args = new object[]
			{
				matName
			};
			copyBack = new bool[]
			{
				true
			};
			NewLateBinding.LateCall(data, null, "LoadFromDBase", args, null, null, copyBack, true);
			if (copyBack[0])
			{
				matName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(string));
			}
			labels = NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "Labels", new object[0], null, null, null);
			NewLateBinding.LateCall(labels, null, "Store", new object[]
			{
				label
			}, null, null, null, true);
		}

		/// <summary>
		/// Returns the straight-line distance between the bar's start and end nodes, or 0.0 for a
		/// null bar. Node coordinates are read late-bound and combined with VB object operators
		/// before conversion to double.
		/// </summary>
		public double barLength(ref object bar)
		{
			double result = 0.0;
			if (bar != null)
			{
				object startNode = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "nodes", new object[0], null, null, null), null, "Get", new object[]
				{
					NewLateBinding.LateGet(bar, null, "StartNode", new object[0], null, null, null)
				}, null, null, null));
				object endNode = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "nodes", new object[0], null, null, null), null, "Get", new object[]
				{
					NewLateBinding.LateGet(bar, null, "EndNode", new object[0], null, null, null)
				}, null, null, null));
				// Computes the square root as exp(0.5 * ln s), where s is the sum of squared
				// coordinate differences. Nodes (0,0,0) and (3,4,0) give s = 25, ln 25 ≈ 3.219,
				// half of that is 1.609, and exp gives 5. For coincident nodes s = 0: Math.Log
				// returns negative infinity and Math.Exp of that is 0, so the length is 0.
				result = Math.Exp(0.5 * Math.Log(Conversions.ToDouble(Operators.AddObject(Operators.AddObject(Operators.ExponentObject(Operators.SubtractObject(NewLateBinding.LateGet(startNode, null, "x", new object[0], null, null, null), NewLateBinding.LateGet(endNode, null, "x", new object[0], null, null, null)), 2), Operators.ExponentObject(Operators.SubtractObject(NewLateBinding.LateGet(startNode, null, "y", new object[0], null, null, null), NewLateBinding.LateGet(endNode, null, "y", new object[0], null, null, null)), 2)), Operators.ExponentObject(Operators.SubtractObject(NewLateBinding.LateGet(startNode, null, "Z", new object[0], null, null, null), NewLateBinding.LateGet(endNode, null, "Z", new object[0], null, null, null)), 2)))));
			}
			return result;
		}

		/// <summary>
		/// Assigns the material label matName to bar i. Bar number 0 is treated as no bar and does
		/// nothing. The label-type slot is never copied back; the name slot is, so matName may be
		/// updated by the call.
		/// </summary>
		public void SetBarMaterialLabel(ref int i, ref string matName)
		{
			if (i != 0)
			{
				object[] args = new object[]
				{
					i
				};
				bool[] copyBack = new bool[]
				{
					true
				};
				object bar = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "bars", new object[0], null, null, null), null, "Get", args, null, null, copyBack));
				if (copyBack[0])
				{
					i = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(int));
				}
				args = new object[]
				{
					I_LT_BAR_MATERIAL,
					matName
				};
				copyBack = new bool[]
				{
					false,
					true
				};
				NewLateBinding.LateCall(bar, null, "SetLabel", args, null, null, copyBack, true);
				if (copyBack[1])
				{
					matName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[1]), typeof(string));
				}
			}
		}

		/// <summary>
		/// Section counterpart of SetBarMaterialLabel: fetches bar i, then calls SetLabel with
		/// I_LT_BAR_SECTION (3) and profName. A value of 0 for i is skipped.
		/// </summary>
		public void SetBarSectionLabel(ref int i, ref string profName)
		{
			if (i != 0)
			{
				object[] args = new object[]
				{
					i
				};
				bool[] copyBack = new bool[]
				{
					true
				};
				object bar = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "bars", new object[0], null, null, null), null, "Get", args, null, null, copyBack));
				if (copyBack[0])
				{
					i = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(int));
				}
				args = new object[]
				{
					I_LT_BAR_SECTION,
					profName
				};
				copyBack = new bool[]
				{
					false,
					true
				};
				NewLateBinding.LateCall(bar, null, "SetLabel", args, null, null, copyBack, true);
				if (copyBack[1])
				{
					profName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[1]), typeof(string));
				}
			}
		}

		/// <summary>
		/// Has an empty body, so the failure paths in RobotOpen that call it show no message.
		/// </summary>
		public void DisplayMsg(ref string Sheet, ref string txt, ref int colorIndx)
		{
		}

		/// <summary>
		/// Tells which end of bar barNr lies on nodeNr: 1 for the end node, 0 for the start node,
		/// -1 when the bar does not touch it. The end is tested first, so a bar with both ends on
		/// nodeNr gives 1. GetBarsConnectedToNode lists such a bar as positive, i.e. as starting
		/// there.
		/// </summary>
		public int GetBarNodeEnd(ref int barNr, ref int nodeNr)
		{
			object[] args = new object[]
			{
				barNr
			};
			bool[] copyBack = new bool[]
			{
				true
			};
			object bar = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "bars", new object[0], null, null, null), null, "Get", args, null, null, copyBack));
			if (copyBack[0])
			{
				barNr = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(int));
			}
			int result = -1;
			if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(bar, null, "EndNode", new object[0], null, null, null), nodeNr, false))
			{
				result = 1;
			}
			else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(bar, null, "StartNode", new object[0], null, null, null), nodeNr, false))
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Looks for a node shared by the bars in the array and returns it. Returns -1 when the
		/// first compared pair shares no node or a later pair has no node in common, and 0 when no
		/// pair is compared. Each bar i is paired with every later bar j. The first pair sets the
		/// result, trying the other bar's start node against both ends of bar i before its end
		/// node. Later pairs are checked only for sharing some node with each other.
		/// </summary>
		public int GetBarsCommonNode(ref int[] bars)
		{
			int result = 0;
			int upperBound = Information.UBound(bars, 1);
			// Indices run only up to upperBound - 1, so the element at the upper bound is never
			// read. With bars = {3, 5, 8, 0}, bars 3, 5 and 8 are compared; if bar 3 runs 1→2 and
			// bar 5 runs 2→4, the result becomes 2, bar 5's start node.
			for (int i = 0; i <= upperBound - 2; i++)
			{
				object[] args = new object[]
				{
					bars[i]
				};
				bool[] copyBack = new bool[]
				{
					true
				};
				object bar = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "bars", new object[0], null, null, null), null, "Get", args, null, null, copyBack));
				if (copyBack[0])
				{
					bars[i] = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(int));
				}
				int barStart = Conversions.ToInteger(NewLateBinding.LateGet(bar, null, "StartNode", new object[0], null, null, null));
				int barEnd = Conversions.ToInteger(NewLateBinding.LateGet(bar, null, "EndNode", new object[0], null, null, null));
				for (int j = i + 1; j <= upperBound - 1; j++)
				{
					args = new object[]
					{
						bars[j]
					};
					copyBack = new bool[]
					{
						true
					};
					object otherBar = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "bars", new object[0], null, null, null), null, "Get", args, null, null, copyBack));
					if (copyBack[0])
					{
						bars[j] = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(int));
					}
					int otherStart = Conversions.ToInteger(NewLateBinding.LateGet(otherBar, null, "StartNode", new object[0], null, null, null));
					int otherEnd = Conversions.ToInteger(NewLateBinding.LateGet(otherBar, null, "EndNode", new object[0], null, null, null));
					// The result is still unset only for the first compared pair.
					if (result == 0)
					{
						if (otherStart == barStart || otherStart == barEnd)
						{
							result = otherStart;
							continue;
						}
						if (otherEnd == barStart || otherEnd == barEnd)
						{
							result = otherEnd;
							continue;
						}
						// The first pair shares no node, so there is no common node.
						result = -1;
						return result;
					}
					else if (!(otherStart == barStart || otherStart == barEnd || otherEnd == barStart || otherEnd == barEnd))
					{
						result = -1;
						return result;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the array index, not the bar number, of the steepest bar, measured as |Δz| /
		/// length. A bar from (0,0,0) to (3,0,4) has length 5 and steepness 0.8; a plumb bar scores
		/// 1. Only a strictly greater value replaces the best, so ties keep the earlier index. If
		/// every bar is horizontal or missing, index 0 is returned.
		/// </summary>
		public int GetVerticalBar(ref int[] bars)
		{
			double maxSteepness = 0.0;
			int steepestIndex = 0;
			// As in GetBarsCommonNode, the slot at the upper bound is not visited.
			int lastIndex = Information.UBound(bars, 1) - 1;
			for (int i = 0; i <= lastIndex; i++)
			{
				object[] args = new object[]
				{
					bars[i]
				};
				bool[] copyBack = new bool[]
				{
					true
				};
				object bar = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "bars", new object[0], null, null, null), null, "Get", args, null, null, copyBack));
				if (copyBack[0])
				{
					bars[i] = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(int));
				}
				if (bar != null)
				{
					object startNode = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "nodes", new object[0], null, null, null), null, "Get", new object[]
					{
						NewLateBinding.LateGet(bar, null, "StartNode", new object[0], null, null, null)
					}, null, null, null));
					object endNode = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(NewLateBinding.LateGet(robapp, null, "Project", new object[0], null, null, null), null, "Structure", new object[0], null, null, null), null, "nodes", new object[0], null, null, null), null, "Get", new object[]
					{
						NewLateBinding.LateGet(bar, null, "EndNode", new object[0], null, null, null)
					}, null, null, null));
					// Math.Abs is called through late binding because the coordinate difference is
					// an object.
					double steepness = Conversions.ToDouble(Operators.DivideObject(NewLateBinding.LateGet(null, typeof(Math), "Abs", new object[]
					{
						Operators.SubtractObject(NewLateBinding.LateGet(endNode, null, "Z", new object[0], null, null, null), NewLateBinding.LateGet(startNode, null, "Z", new object[0], null, null, null))
					}, null, null, null), barLength(ref bar)));
					if (steepness > maxSteepness)
					{
						maxSteepness = steepness;
						steepestIndex = i;
					}
				}
			}
			return steepestIndex;
		}

		/// <summary>
		/// Drops the cached structure, servers, view, project preferences, unit manager, print
		/// engine and page setup, so the next getter call reads them afresh. The project, the
		/// application preferences and robapp stay as they are. Always returns null.
		/// </summary>
		public object clearRobotServers()
		{
			object result = null;
			m_Structure = null;
			m_NodeServer = null;
			m_BarServer = null;
			m_ObjServer = null;
			m_LabServer = null;
			m_View = null;
			_m_ProjectPreferences = null;
			m_UnitMngr = null;
			m_PrintEngine = null;
			m_PageSetup = null;
			return result;
		}

		/// <summary>
		/// Passes the application preferences' dialog OK on to Main.OnPrefChange; the
		/// project-preferences handler below calls Main.OnJPrefChange instead.
		/// </summary>
		private void m_Preferences_OnDialogOK()
		{
			Main.OnPrefChange();
		}

		private void m_ProjectPreferences_OnDialogOK()
		{
			Main.OnJPrefChange();
		}
	}
}
