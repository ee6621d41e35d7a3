/*
 * Maps a "group;item" key to a result flag group and a single bit mask. It then reports whether
 * that bit is set in the active view's flag word for the group. Init must run after construction
 * to bind the key. Until then the object stays at WSOLI with mode 0, and both IsChecked and
 * IsEnabled read false.
 */
using System;
using System.Runtime.InteropServices;

namespace RBindings
{
	internal class ViewBuildingStatus : RViewAccessor
	{
		private estatus @object;
		private short mode;
		private bool isEnabled;
		public ViewBuildingStatus()
		{
			@object = estatus.WSOLI;
			mode = 0;
			isEnabled = true;
		}

		public void Init(string A_0)
		{
			string[] array = null;
			// A null key throws here. A key that does not split into exactly two parts, such as
			// "A" or "A;B;C", leaves the defaults in place.
			array = A_0.Split(';');
			if (array.Length != 2)
			{
				return;
			}
			string text = array[0];
			// Each known group sets @object first and then maps the item name to one bit. An
			// unknown item name leaves @object set but mode at 0, so the status stays unchecked
			// and disabled.
			if (text == "ST_SryFrc")
			{
				@object = estatus.RS_RSLT_A;
				string text2 = array[1];
				if (text2 == "SRY_FRC_FX")
				{
					mode = 8;
				}
				else if (text2 == "SRY_FRC_FY")
				{
					mode = 16;
				}
				else if (text2 == "SRY_FRC_FZ")
				{
					mode = 32;
				}
				else if (text2 == "SRY_FRC_MX")
				{
					mode = 64;
				}
				else if (text2 == "SRY_FRC_MY")
				{
					mode = 128;
				}
				else if (text2 == "SRY_FRC_MZ")
				{
					mode = 256;
				}
				else if (text2 == "SRY_FRC_F_CENTER")
				{
					mode = 1024;
				}
				else if (text2 == "SRY_FRC_G_CENTER")
				{
					mode = 1;
				}
				else if (text2 == "SRY_FRC_R_CENTER")
				{
					mode = 2;
				}
				else if (text2 == "SRY_FRC_COORD_DESCR")
				{
					mode = 4;
				}
				else if (text2 == "SRY_FRC_DESCR")
				{
					mode = 512;
				}
			}
			else if (text == "ST_SryDep")
			{
				@object = estatus.RS_RSLT_B;
				string text2 = array[1];
				// Example: "ST_SryDep;SRY_DEP_MIN_UX" yields RS_RSLT_B with mode 8.
				if (text2 == "SRY_DEP_MAX_UX")
				{
					mode = 2;
				}
				else if (text2 == "SRY_DEP_MAX_UY")
				{
					mode = 4;
				}
				else if (text2 == "SRY_DEP_MIN_UX")
				{
					mode = 8;
				}
				else if (text2 == "SRY_DEP_MIN_UY")
				{
					mode = 16;
				}
				else if (text2 == "SRY_DEP_DR_UX")
				{
					mode = 32;
				}
				else if (text2 == "SRY_DEP_DR_UY")
				{
					mode = 64;
				}
				else if (text2 == "SRY_DEP_D_UX")
				{
					mode = 128;
				}
				else if (text2 == "SRY_DEP_D_UY")
				{
					mode = 256;
				}
				else if (text2 == "SRY_DEP_M_UX")
				{
					mode = 512;
				}
				else if (text2 == "SRY_DEP_M_UY")
				{
					mode = 1024;
				}
			}
			else if (text == "ST_CrwFrc")
			{
				@object = estatus.RS_RSLT_E;
				string text2 = array[1];
				if (text2 == "CRW_FRC_FX")
				{
					mode = 1;
				}
				else if (text2 == "CRW_FRC_FY")
				{
					mode = 2;
				}
				else if (text2 == "CRW_FRC_FZ")
				{
					mode = 4;
				}
				else if (text2 == "CRW_FRC_MX")
				{
					mode = 8;
				}
				else if (text2 == "CRW_FRC_MY")
				{
					mode = 16;
				}
				else if (text2 == "CRW_FRC_MZ")
				{
					mode = 32;
				}
			}
			else
			{
				// An unrecognised group returns with both fields still at their defaults.
				if (!(text == "ST_CrwVal"))
				{
					return;
				}
				@object = estatus.RS_RSLT_D;
				// This group recognises one item; any other item name leaves mode at 0.
				if (array[1] == "ST_VAL_FLG_VALRCT")
				{
					mode = 1;
				}
			}
		}

		public unsafe bool IsChecked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				RView* ptr = base.GetActiveRView();
				// All three conditions guard the read, so an unbound status never touches the view
				// flags.
				if (ptr != null && @object != estatus.WSOLI && mode != 0)
				{
					short val = Module1.GetRViewFlag(ptr, (short)@object);
					// The group's flag word is masked with this status's bit. Example: a flag word
					// of 24 with mode 8 gives true, and with mode 4 gives false.
					result = (val & mode) != 0;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		public unsafe bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				RView* ptr = GetActiveRView();
				// isEnabled is set to true in the constructor, so only an unbound state or a missing
				// view makes this return false.
				return ptr != null && @object != estatus.WSOLI && isEnabled && mode != 0;
			}
		}
	}
}
