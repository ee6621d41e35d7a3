/*
 * Unsafe helpers work on native-layout structures through raw pointers. Most cast the pointer to a
 * related type, forward to another method, and return the first argument so calls can be chained.
 * Boolean pair helpers return the negation of a paired method. Destroy helpers run a cleanup call
 * and then release the memory according to flag bits. Iterator helpers advance or read an 8-byte
 * address kept at the start of a structure. Indexing helpers add a fixed element size to a base
 * address without range checks, and two string helpers compare or regex-match text read through
 * lgv.
 */
#pragma warning disable 109

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ATL;
using prinorelNet;
using static prinorelNet.RegexWrapper;

internal partial class Module1
{
	/// <summary>
	/// Returns true exactly when llc(b, rhs) returns false; the int temporary only carries that
	/// negation into the single-byte bool marshalled to native callers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool irj(CRC_SF_Grd* b, CRC_SF_Grd* rhs)
	{
		int num;
		if (!llc(b, rhs))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Same negation shape as irj: true only when lis(b, r) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool irv(CRC_CF_SoilParam* b, CRC_CF_SoilParam* r)
	{
		int num;
		if (!lis(b, r))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// True only when lkh(b, r) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool irx(CRC_CF_Grd* b, CRC_CF_Grd* r)
	{
		int num;
		if (!lkh(b, r))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// True only when ljp(b, val) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool isg(CRC_CL_Slenderness* b, CRC_CL_Slenderness* val)
	{
		int num;
		if (!ljp(b, val))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Returns 0 only when both ish and isi return 0, otherwise 1. For example, ish giving 0 and
	/// isi giving 3 yields 1. isi is not called when ish is nonzero, because &amp;&amp;
	/// short-circuits.
	/// </summary>
	internal unsafe static int isj(CRC_CL_Slenderness* b)
	{
		int result;
		if (ish(b) == 0 && isi(b) == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// True if iso(b) is true; isp(b) is consulted only when iso(b) is false, so isp is skipped
	/// whenever iso already decides the result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool isn(CRC_CL_Slenderness* b)
	{
		int num;
		if (!iso(b))
		{
			num = (isp(b) ? 1 : 0);
		}
		else
		{
			num = 1;
		}
		return num != 0;
	}

	internal unsafe static void isx(CRC_CL_Slenderness* b, int UpS, int DnS, CRC_CL_Geometry* rGeom)
	{
	}

	internal unsafe static double isy(CRC_CL_Slenderness* b, CRC_CL_Slenderness.MODEL_ENUM modelNo, [MarshalAs(UnmanagedType.U1)] bool sway)
	{
		double result = 0.0;
		return result;
	}

	/// <summary>
	/// Treats both pointers as CRC_CL_Slenderness and hands them to ljo, so the shared leading part
	/// of the object is what gets processed. Returns b for chaining.
	/// </summary>
	internal unsafe static CEC_CL_Slenderness* itg(CEC_CL_Slenderness* b, CEC_CL_Slenderness* A_0)
	{
		ljo((CRC_CL_Slenderness*)b, (CRC_CL_Slenderness*)A_0);
		return b;
	}

	/// <summary>
	/// Flag-driven teardown. itf(b) always runs first. Bit 0 (value 1) then asks for the memory to
	/// be released. If bit 2 (value 4) is clear, release goes through gvn(b); if set, through
	/// delete with a size of 128 bytes. Example: A_0 = 0 only runs itf, A_0 = 1 runs itf then gvn,
	/// A_0 = 5 runs itf then delete(b, 128).
	/// </summary>
	internal unsafe static void* ith(CEC_CL_Slenderness* b, uint A_0)
	{
		itf(b);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				gvn(b);
			}
			else
			{
				delete(b, 128UL);
			}
		}
		return b;
	}

	/// <summary>
	/// Same shape as itg: both pointers are viewed as CRC_CL_Slenderness for ljo, and b is
	/// returned.
	/// </summary>
	internal unsafe static CPN_CL_Slenderness* itl(CPN_CL_Slenderness* b, CPN_CL_Slenderness* A_0)
	{
		ljo((CRC_CL_Slenderness*)b, (CRC_CL_Slenderness*)A_0);
		return b;
	}

	/// <summary>
	/// Same flag scheme as ith, with itk as the cleanup call and 128 bytes passed to delete when
	/// bits 0 and 2 are both set.
	/// </summary>
	internal unsafe static void* itm(CPN_CL_Slenderness* b, uint A_0)
	{
		itk(b);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				gvn(b);
			}
			else
			{
				delete(b, 128UL);
			}
		}
		return b;
	}

	/// <summary>
	/// Forwards both pointers, viewed as CRC_CL_Slenderness, to ljo and returns b.
	/// </summary>
	internal unsafe static CSN_CL_Slenderness* itq(CSN_CL_Slenderness* b, CSN_CL_Slenderness* A_0)
	{
		ljo((CRC_CL_Slenderness*)b, (CRC_CL_Slenderness*)A_0);
		return b;
	}

	/// <summary>
	/// Same flag scheme as ith, using itp for cleanup; the release branch only runs when bit 0 of
	/// A_0 is set.
	/// </summary>
	internal unsafe static void* itr(CSN_CL_Slenderness* b, uint A_0)
	{
		itp(b);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				gvn(b);
			}
			else
			{
				delete(b, 128UL);
			}
		}
		return b;
	}

	/// <summary>
	/// Forwards to ljo through the CRC_CL_Slenderness view and returns b.
	/// </summary>
	internal unsafe static CIS_CL_Slenderness* itv(CIS_CL_Slenderness* b, CIS_CL_Slenderness* A_0)
	{
		ljo((CRC_CL_Slenderness*)b, (CRC_CL_Slenderness*)A_0);
		return b;
	}

	/// <summary>
	/// Same flag scheme as ith, using itu for cleanup.
	/// </summary>
	internal unsafe static void* itw(CIS_CL_Slenderness* b, uint A_0)
	{
		itu(b);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				gvn(b);
			}
			else
			{
				delete(b, 128UL);
			}
		}
		return b;
	}

	/// <summary>
	/// Forwards to ljo through the CRC_CL_Slenderness view and returns b.
	/// </summary>
	internal unsafe static CBS_CL_Slenderness* iua(CBS_CL_Slenderness* b, CBS_CL_Slenderness* A_0)
	{
		ljo((CRC_CL_Slenderness*)b, (CRC_CL_Slenderness*)A_0);
		return b;
	}

	/// <summary>
	/// Same flag scheme as ith, using itz for cleanup.
	/// </summary>
	internal unsafe static void* iub(CBS_CL_Slenderness* b, uint A_0)
	{
		itz(b);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				gvn(b);
			}
			else
			{
				delete(b, 128UL);
			}
		}
		return b;
	}

	/// <summary>
	/// Forwards to ljo through the CRC_CL_Slenderness view and returns b.
	/// </summary>
	internal unsafe static CNS_CL_Slenderness* iuf(CNS_CL_Slenderness* b, CNS_CL_Slenderness* A_0)
	{
		ljo((CRC_CL_Slenderness*)b, (CRC_CL_Slenderness*)A_0);
		return b;
	}

	/// <summary>
	/// Same flag scheme as ith, using iue for cleanup.
	/// </summary>
	internal unsafe static void* iug(CNS_CL_Slenderness* b, uint A_0)
	{
		iue(b);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				gvn(b);
			}
			else
			{
				delete(b, 128UL);
			}
		}
		return b;
	}

	/// <summary>
	/// Forwards to ljo through the CRC_CL_Slenderness view and returns b.
	/// </summary>
	internal unsafe static CAC_CL_Slenderness* iuk(CAC_CL_Slenderness* b, CAC_CL_Slenderness* A_0)
	{
		ljo((CRC_CL_Slenderness*)b, (CRC_CL_Slenderness*)A_0);
		return b;
	}

	/// <summary>
	/// Same flag scheme as ith, using iuj for cleanup.
	/// </summary>
	internal unsafe static void* iul(CAC_CL_Slenderness* b, uint A_0)
	{
		iuj(b);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				gvn(b);
			}
			else
			{
				delete(b, 128UL);
			}
		}
		return b;
	}

	/// <summary>
	/// Forwards to ljo through the CRC_CL_Slenderness view and returns b.
	/// </summary>
	internal unsafe static CEH_CL_Slenderness* iup(CEH_CL_Slenderness* b, CEH_CL_Slenderness* A_0)
	{
		ljo((CRC_CL_Slenderness*)b, (CRC_CL_Slenderness*)A_0);
		return b;
	}

	/// <summary>
	/// Same flag scheme as ith, using iuo for cleanup.
	/// </summary>
	internal unsafe static void* iuq(CEH_CL_Slenderness* b, uint A_0)
	{
		iuo(b);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				gvn(b);
			}
			else
			{
				delete(b, 128UL);
			}
		}
		return b;
	}

	/// <summary>
	/// Forwards to ljo through the CRC_CL_Slenderness view and returns b.
	/// </summary>
	internal unsafe static CEN1992_CL_Slenderness* iuw(CEN1992_CL_Slenderness* b, CEN1992_CL_Slenderness* A_0)
	{
		ljo((CRC_CL_Slenderness*)b, (CRC_CL_Slenderness*)A_0);
		return b;
	}

	/// <summary>
	/// Same flag scheme as ith, using iut for cleanup.
	/// </summary>
	internal unsafe static void* iux(CEN1992_CL_Slenderness* b, uint A_0)
	{
		iut(b);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				gvn(b);
			}
			else
			{
				delete(b, 128UL);
			}
		}
		return b;
	}

	/// <summary>
	/// True only when llf(b, rhs) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool iuz(CRC_MapMemberToString* b, CRC_MapMemberToString* rhs)
	{
		int num;
		if (!llf(b, rhs))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// True only when ljv(b, rhs) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool iva(CRC_DrawingOpt* b, CRC_DrawingOpt* rhs)
	{
		int num;
		if (!ljv(b, rhs))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal unsafe static void ive(std.jo* b)
	{
		lgt((fz*)b);
	}

	internal unsafe static jb* ivn(jb* b, jb* A_0)
	{
		jdl((std.mg*)b, (std.mg*)A_0);
		return b;
	}

	/// <summary>
	/// ljd(b) always runs. Unlike the slenderness variants there is no bit-2 branch: bit 0 alone
	/// sends b to delete with a size of 40 bytes.
	/// </summary>
	internal unsafe static void* ivo(CRC_DataClient* b, uint A_0)
	{
		ljd(b);
		if ((A_0 & 1U) != 0U)
		{
			delete(b, 40UL);
		}
		return b;
	}

	/// <summary>
	/// Views the CRC_CL_Dim as a CRC_Dim and returns whatever ljg produces for val.
	/// </summary>
	internal unsafe static CRC_Dim* ivy(CRC_CL_Dim* b, double val)
	{
		return ljg((CRC_Dim*)b, val);
	}

	/// <summary>
	/// lkx(b) runs first. With bit 0 set, release goes through gvn when bit 2 is clear, or through
	/// delete with 64 bytes when bit 2 is set.
	/// </summary>
	internal unsafe static void* ivz(CRC_CL_Dim* b, uint A_0)
	{
		lkx(b);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				gvn(b);
			}
			else
			{
				delete(b, 64UL);
			}
		}
		return b;
	}

	/// <summary>
	/// True only when lkj(b, rhs) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool iwi(CRC_VUtlValue* b, CRC_VUtlValue* rhs)
	{
		int num;
		if (!lkj(b, rhs))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Reads the first 8 bytes of the CRC_Units structure as a double.
	/// </summary>
	internal unsafe static double iwq(CRC_Units* b)
	{
		return *(double*)b;
	}

	/// <summary>
	/// Reinterprets the MessageBase pointer as std.jp* with no adjustment, so the two share the
	/// same starting address.
	/// </summary>
	internal unsafe static std.jp* iwz(MessageBase* b)
	{
		return (std.jp*)b;
	}

	internal unsafe static MessageBase* ixa(MessageBase* b)
	{
		jae((std.jp*)b);
		return b;
	}

	internal unsafe static void ixb(MessageBase* b)
	{
		jad((std.jp*)b);
	}

	/// <summary>
	/// Two-argument overload of ixa: forwards both messages, viewed as std.jp, to jae and returns
	/// b.
	/// </summary>
	[SpecialName]
	internal unsafe static MessageBase* ixa(MessageBase* b, MessageBase* A_0)
	{
		jae((std.jp*)b, (std.jp*)A_0);
		return b;
	}

	internal unsafe static MessageBase* odp(MessageBase* b, MessageBase* A_0)
	{
		odv((std.jp*)b, (std.jp*)A_0);
		return b;
	}

	internal unsafe static MessageBase* ixc(MessageBase* b, MessageBase* A_0)
	{
		jab((std.jp*)b, (std.jp*)A_0);
		return b;
	}

	internal unsafe static MessageBase* odq(MessageBase* b, MessageBase* A_0)
	{
		odu((std.jp*)b, (std.jp*)A_0);
		return b;
	}

	/// <summary>
	/// True only when ljr(b, r) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ixh(CRC_CalcMessage* b, CRC_CalcMessage* r)
	{
		int num;
		if (!ljr(b, r))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// True only when lki(b, r) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ixi(CRC_Inspector* b, CRC_Inspector* r)
	{
		int num;
		if (!lki(b, r))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal unsafe static CRC_Steel.net_steel* ixr(CRC_Steel.net_steel* b)
	{
		lgu((fz*)b);
		return b;
	}

	internal unsafe static void ixs(CRC_Steel.net_steel* b)
	{
		lgt((fz*)b);
	}

	internal unsafe static void ixv(jq* b)
	{
		jay((std.kw*)b);
	}

	/// <summary>
	/// The pattern string is built first, then the input string. Both are read through lgv into
	/// managed strings and passed to RegexWrapper.HasMatch with input first and pattern second.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool iyn(fz* input, fz* pattern)
	{
		string arg = new string(lgv((ph*)pattern));
		return HasMatch(new string(lgv((ph*)input)), arg);
	}

	/// <summary>
	/// Takes the first 8 bytes of the structure as a 64-bit value and passes it to jnx.
	/// </summary>
	internal unsafe static BAR_SEC* iys(std.js* b)
	{
		return jnx(*(long*)b);
	}

	/// <summary>
	/// True only when jfm(b, _Right) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool iyt(std.jt* b, std.jt* _Right)
	{
		int num;
		if (!jfm(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Advances the address stored in the first 8 bytes by a stride of 72, in place. For example, a
	/// stored 1000 becomes 1072. The matching read in iyv then yields the next 72-byte element.
	/// </summary>
	internal unsafe static std.jt* iyu(std.jt* b)
	{
		*(long*)b += 72;
		return b;
	}

	/// <summary>
	/// Returns the stored address itself, typed as a MessageBaseMember pointer; nothing is checked
	/// before use.
	/// </summary>
	internal unsafe static MessageBase.MessageBaseMember* iyv(std.jt* b)
	{
		return (MessageBase.MessageBaseMember*)(*(long*)b);
	}

	internal unsafe static std.ju* iyw(std.ju* b)
	{
		jfp((std.jv*)b);
		return b;
	}

	internal unsafe static CRC_BM_LongBarLayer* iyx(std.ju* b)
	{
		return jfq((std.jv*)b);
	}

	/// <summary>
	/// True only when jfo(b, _Right) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool iyy(std.jv* b, std.jv* _Right)
	{
		int num;
		if (!jfo(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal unsafe static std.jw* iyz(std.jw* b)
	{
		jft((std.jx*)b);
		return b;
	}

	internal unsafe static CRC_BM_LongBarDiam* iza(std.jw* b)
	{
		return jfu((std.jx*)b);
	}

	/// <summary>
	/// True only when jfs(b, _Right) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool izb(std.jx* b, std.jx* _Right)
	{
		int num;
		if (!jfs(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal unsafe static std.jy* izc(std.jy* b)
	{
		jfx((std.jz*)b);
		return b;
	}

	internal unsafe static CRC_BM_LongBarCol* izd(std.jy* b)
	{
		return jfy((std.jz*)b);
	}

	/// <summary>
	/// True only when jfw(b, _Right) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ize(std.jz* b, std.jz* _Right)
	{
		int num;
		if (!jfw(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// True only when jga(b, _Right) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool izf(std.ka* b, std.ka* _Right)
	{
		int num;
		if (!jga(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Moves the stored address forward by a 24-byte stride, so repeated calls step through
	/// consecutive 24-byte BM_PTD_ZONE slots read back by izh.
	/// </summary>
	internal unsafe static std.ka* izg(std.ka* b)
	{
		*(long*)b += 24;
		return b;
	}

	internal unsafe static BM_PTD_ZONE* izh(std.ka* b)
	{
		return (BM_PTD_ZONE*)(*(long*)b);
	}

	internal unsafe static std.kb* izi(std.kb* b)
	{
		jgd((std.kc*)b);
		return b;
	}

	internal unsafe static jq* izj(std.kb* b)
	{
		return jge((std.kc*)b);
	}

	/// <summary>
	/// True only when jgc(b, _Right) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool izk(std.kc* b, std.kc* _Right)
	{
		int num;
		if (!jgc(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal unsafe static std.kd* izl(std.kd* b)
	{
		jgh((std.ke*)b);
		return b;
	}

	internal unsafe static int* izm(std.kd* b)
	{
		return jgi((std.ke*)b);
	}

	/// <summary>
	/// True only when jgg(b, _Right) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool izn(std.ke* b, std.ke* _Right)
	{
		int num;
		if (!jgg(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal unsafe static std.kf* izo(std.kf* b)
	{
		jgl((std.kg*)b);
		return b;
	}

	internal unsafe static jb* izp(std.kf* b)
	{
		return jgm((std.kg*)b);
	}

	/// <summary>
	/// True only when jgk(b, _Right) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool izq(std.kg* b, std.kg* _Right)
	{
		int num;
		if (!jgk(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal unsafe static std.kh* izr(std.kh* b)
	{
		jgp((std.ki*)b);
		return b;
	}

	internal unsafe static CRC_Steel.net_steel* izs(std.kh* b)
	{
		return jgq((std.ki*)b);
	}

	/// <summary>
	/// True only when jgo(b, _Right) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool izt(std.ki* b, std.ki* _Right)
	{
		int num;
		if (!jgo(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// True only when jgs(b, _Right) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool izu(std.kj* b, std.kj* _Right)
	{
		int num;
		if (!jgs(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Stride of 40 bytes in place. For example, 2000 becomes 2040, the next address izw returns as
	/// a CDiam pointer.
	/// </summary>
	internal unsafe static std.kj* izv(std.kj* b)
	{
		*(long*)b += 40;
		return b;
	}

	internal unsafe static CRC_Steel.CDiam* izw(std.kj* b)
	{
		return (CRC_Steel.CDiam*)(*(long*)b);
	}

	/// <summary>
	/// Fills the caller-supplied c rather than returning a new value. jex receives the container's
	/// first 8-byte field and the pointer jny returns for the same container, and c itself is
	/// returned.
	/// </summary>
	internal unsafe static std.kl* izz(std.jp* b, std.kl* c)
	{
		std.qa* ptr = (std.qa*)b;
		std.qa* ptr2 = jny(ptr);
		long num = *(long*)ptr;
		jex(c, num, (std._Container_base0*)ptr2);
		return c;
	}

	internal unsafe static void jac(std.jp* b, MessageBase.MessageBaseMember* _Val)
	{
		jod(b, _Val);
	}

	internal unsafe static void jad(std.jp* b)
	{
		jgw(b);
	}

	/// <summary>
	/// If joe(_Right) yields b itself, b is returned untouched. Otherwise both sides' oed results
	/// are taken before jgw(b) runs. Then jof pairs those two results and jgu processes b with
	/// _Right.
	/// </summary>
	internal unsafe static std.jp* odu(std.jp* b, std.jp* _Right)
	{
		std.jp* result;
		if (b == joe(_Right))
		{
			result = b;
		}
		else
		{
			std.qb* alB = oed(b);
			std.qb* alR = oed(_Right);
			jgw(b);
			jof(alB, alR);
			jgu((std.qa*)b, (std.qa*)_Right);
			result = b;
		}
		return result;
	}

	/// <summary>
	/// Element address is the base pointer stored at the start of the container plus _Pos * 56. For
	/// example, _Pos = 3 gives base + 168. _Pos is not compared with any size here, so callers must
	/// keep it in range.
	/// </summary>
	internal unsafe static CRC_CF_SoilParam* jaf(std.km* b, ulong _Pos)
	{
		std.adg* ptr = (std.adg*)b;
		return (CRC_CF_SoilParam*)(*(long*)ptr + (long)(_Pos * 56UL));
	}

	internal unsafe static void jai(std.km* b, CRC_CF_SoilParam* _Val)
	{
		jon(b, _Val);
	}

	internal unsafe static NSoilDB.SSoilLayer* jaj(std.kn* b, ulong _Pos)
	{
		std.yw* ptr = (std.yw*)b;
		return (NSoilDB.SSoilLayer*)(*(long*)ptr + (long)(_Pos * 272UL));
	}

	/// <summary>
	/// _Val is passed through jop before joq receives it; odw below hands _Val to jor directly.
	/// </summary>
	internal unsafe static void jam(std.kn* b, NSoilDB.SSoilLayer* _Val)
	{
		joq(b, jop(_Val));
	}

	internal unsafe static void odw(std.kn* b, NSoilDB.SSoilLayer* _Val)
	{
		jor(b, _Val);
	}

	/// <summary>
	/// Returns the first 4 bytes of the structure as an int.
	/// </summary>
	internal unsafe static int jan(ku* b)
	{
		return *(int*)b;
	}

	internal unsafe static void jao(ku* b)
	{
	}

	/// <summary>
	/// Returns the first 8 bytes of the structure as a double.
	/// </summary>
	internal unsafe static double jaq(kv* b)
	{
		return *(double*)b;
	}

	internal unsafe static void jar(kv* b)
	{
	}

	internal unsafe static void jat(jn* b, jq* VectElem)
	{
		jhe((qi*)b, VectElem);
	}

	internal unsafe static void jau(jq* b, BM_PTD_ZONE* Elem)
	{
		jhc((std.kw*)b, Elem);
	}

	internal unsafe static jq* jav(jq* b)
	{
		jhd((std.kw*)b);
		return b;
	}

	/// <summary>
	/// Same shape as izz: c is filled by jgb from the container's first 8-byte field and the
	/// pointer from jou, then returned.
	/// </summary>
	internal unsafe static std.ka* jax(std.kw* b, std.ka* c)
	{
		std.tt* ptr = (std.tt*)b;
		std.tt* ptr2 = jou(ptr);
		long num = *(long*)ptr;
		jgb(c, num, (std._Container_base0*)ptr2);
		return c;
	}

	internal unsafe static void jay(std.kw* b)
	{
		jhb(b);
	}

	/// <summary>
	/// c is filled by jey from the first 8-byte field and the pointer from jov, then returned.
	/// </summary>
	internal unsafe static std.kb* jba(std.kx* b, std.kb* c)
	{
		std.tu* ptr = (std.tu*)b;
		std.tu* ptr2 = jov(ptr);
		long num = *(long*)ptr;
		jey(c, num, (std._Container_base0*)ptr2);
		return c;
	}

	internal unsafe static void jbc(jm* b, jb* VectElem)
	{
		jhg((qk*)b, VectElem);
	}

	/// <summary>
	/// c is filled by jez from the first 8-byte field and the pointer from jox, then returned.
	/// </summary>
	internal unsafe static std.kf* jbe(std.ky* b, std.kf* c)
	{
		std.tv* ptr = (std.tv*)b;
		std.tv* ptr2 = jox(ptr);
		long num = *(long*)ptr;
		jez(c, num, (std._Container_base0*)ptr2);
		return c;
	}

	internal unsafe static void jbg(kz* b, CRC_BM_LongBarCol* Elem)
	{
		jhj((std.la*)b, Elem);
	}

	/// <summary>
	/// c is filled by jfa from the first 8-byte field and the pointer from joz, then returned.
	/// </summary>
	internal unsafe static std.jy* jbi(std.la* b, std.jy* c)
	{
		std.tw* ptr = (std.tw*)b;
		std.tw* ptr2 = joz(ptr);
		long num = *(long*)ptr;
		jfa(c, num, (std._Container_base0*)ptr2);
		return c;
	}

	internal unsafe static void jbk(lb* b, CRC_BM_LongBarDiam* Elem)
	{
		jhl((std.lc*)b, Elem);
	}

	/// <summary>
	/// c is filled by jfb from the first 8-byte field and the pointer from jpb, then returned.
	/// </summary>
	internal unsafe static std.jw* jbm(std.lc* b, std.jw* c)
	{
		std.tx* ptr = (std.tx*)b;
		std.tx* ptr2 = jpb(ptr);
		long num = *(long*)ptr;
		jfb(c, num, (std._Container_base0*)ptr2);
		return c;
	}

	internal unsafe static void jbo(ld* b, CRC_BM_LongBarLayer* Elem)
	{
		jhn((std.le*)b, Elem);
	}

	/// <summary>
	/// c is filled by jfc from the first 8-byte field and the pointer from jpd, then returned.
	/// </summary>
	internal unsafe static std.ju* jbq(std.le* b, std.ju* c)
	{
		std.ty* ptr = (std.ty*)b;
		std.ty* ptr2 = jpd(ptr);
		long num = *(long*)ptr;
		jfc(c, num, (std._Container_base0*)ptr2);
		return c;
	}

	/// <summary>
	/// Hands the first 8 bytes, read as a 64-bit value, to jpf and returns its result.
	/// </summary>
	internal unsafe static CRC_NetBaseRecord* jbt(std.jj* b)
	{
		return jpf(*(long*)b);
	}

	internal unsafe static void jbw(std.jj* b, CRC_NetBaseRecord* _Val)
	{
		jpk(b, _Val);
	}

	internal unsafe static void jbx(lf* b, CRC_Steel.net_steel* Elem)
	{
		jhq((std.lg*)b, Elem);
	}

	/// <summary>
	/// c is filled by jfd from the first 8-byte field and the pointer from jpl, then returned.
	/// </summary>
	internal unsafe static std.kh* jbz(std.lg* b, std.kh* c)
	{
		std.tz* ptr = (std.tz*)b;
		std.tz* ptr2 = jpl(ptr);
		long num = *(long*)ptr;
		jfd(c, num, (std._Container_base0*)ptr2);
		return c;
	}

	internal unsafe static jk* jcb(jk* b)
	{
		jht((std.lh*)b);
		return b;
	}

	/// <summary>
	/// c is filled by jgt from the first 8-byte field and the pointer from jpn, then returned.
	/// </summary>
	internal unsafe static std.kj* jcd(std.lh* b, std.kj* c)
	{
		std.ua* ptr = (std.ua*)b;
		std.ua* ptr2 = jpn(ptr);
		long num = *(long*)ptr;
		jgt(c, num, (std._Container_base0*)ptr2);
		return c;
	}

	/// <summary>
	/// _Val goes through jpp before jpq stores or uses it on b.
	/// </summary>
	internal unsafe static void jcf(std.lh* b, CRC_Steel.CDiam* _Val)
	{
		jpq(b, jpp(_Val));
	}

	internal unsafe static void jcg(std.lh* b)
	{
		jhs(b);
	}

	internal unsafe static void jch(std.lj* b, std.locale* _Loc)
	{
		jhw(b, jpr(_Loc));
	}

	/// <summary>
	/// Returns the pointer whose target is smaller when read as unsigned 64-bit values. Ties go to
	/// _Left: 5 and 5 gives _Left, while a left of 5 and a right of 3 gives _Right. A right value
	/// with the top bit set counts as very large, not negative.
	/// </summary>
	internal unsafe static ulong* jco(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if ((ulong)(*(long*)_Right) < (ulong)(*(long*)_Left))
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	/// <summary>
	/// _Right is passed through jps before jib applies it to b; b is returned.
	/// </summary>
	internal unsafe static std.jg* jcx(std.jg* b, std.jg* _Right)
	{
		jib(b, jps(_Right));
		return b;
	}

	/// <summary>
	/// Address of slot _Pos in an 8-byte-stride array whose base is the container's first field.
	/// For example, _Pos = 4 gives base + 32. No range check is made.
	/// </summary>
	internal unsafe static fz* jdb(std.ji* b, ulong _Pos)
	{
		std.qu* ptr = (std.qu*)b;
		return (fz*)(*(long*)ptr + (long)(_Pos * 8UL));
	}

	internal unsafe static void jde(std.ji* b, fz* _Val)
	{
		jpy(b, jpx(_Val));
	}

	internal unsafe static void jdf(std.ji* b)
	{
		jif(b);
	}

	/// <summary>
	/// Same order as odu on different types. If jpz(_Right) is b, nothing happens. Otherwise the
	/// oeo results of both sides are captured, jif(b) runs, and then jqa and jid work from the
	/// captured values and _Right.
	/// </summary>
	internal unsafe static std.ji* odx(std.ji* b, std.ji* _Right)
	{
		std.ji* result;
		if (b == jpz(_Right))
		{
			result = b;
		}
		else
		{
			std.qv* alB = oeo(b);
			std.qv* alR = oeo(_Right);
			jif(b);
			jqa(alB, alR);
			jid((std.qu*)b, (std.qu*)_Right);
			result = b;
		}
		return result;
	}

	internal unsafe static void jdh(jb* b, int* Elem)
	{
		jij((std.mg*)b, Elem);
	}

	/// <summary>
	/// Overload taking a second jb: both are viewed as std.mg for jik, and b is returned.
	/// </summary>
	[SpecialName]
	internal unsafe static jb* jdi(jb* b, jb* _X)
	{
		jik((std.mg*)b, (std.mg*)_X);
		return b;
	}

	internal unsafe static jb* jdi(jb* b)
	{
		jik((std.mg*)b);
		return b;
	}

	/// <summary>
	/// c is filled by jfg from the first 8-byte field and the pointer from jqh, then returned.
	/// </summary>
	internal unsafe static std.kd* jdk(std.mg* b, std.kd* c)
	{
		std.uc* ptr = (std.uc*)b;
		std.uc* ptr2 = jqh(ptr);
		long num = *(long*)ptr;
		jfg(c, num, (std._Container_base0*)ptr2);
		return c;
	}

	internal unsafe static void jdm(std.mg* b)
	{
		jii(b);
	}

	internal unsafe static ja* jdo(ja* b)
	{
		jin((std.mi*)b);
		return b;
	}

	internal unsafe static void jdq(std.mi* b)
	{
		jim(b);
	}

	internal unsafe static std.cx* jdr(std.cx* b)
	{
		jip((std.mk*)b);
		return b;
	}

	internal unsafe static double* jds(std.cx* b)
	{
		return jiq((std.mk*)b);
	}

	/// <summary>
	/// True only when jio(b, _Right) reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool jdt(std.mk* b, std.mk* _Right)
	{
		int num;
		if (!jio(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal unsafe static void jdu(iy* b, double* Elem)
	{
		jeb((std.jh*)b, Elem);
	}

	internal unsafe static iy* jdv(iy* b)
	{
		jed((std.jh*)b);
		return b;
	}

	/// <summary>
	/// Address of double number _Pos, at base + _Pos * 8. For example, _Pos = 2 gives base + 16. No
	/// range check is made.
	/// </summary>
	internal unsafe static double* jdw(std.jh* b, ulong _Pos)
	{
		std.ud* ptr = (std.ud*)b;
		return (double*)(*(long*)ptr + (long)(_Pos * 8UL));
	}

	/// <summary>
	/// Computes the same address as jdw: base + _Pos * 8 with no range check.
	/// </summary>
	internal unsafe static double* odz(std.jh* b, ulong _Pos)
	{
		std.ud* ptr = (std.ud*)b;
		return (double*)(*(long*)ptr + (long)(_Pos * 8UL));
	}

	/// <summary>
	/// c is filled by jfh from the first 8-byte field and the pointer from jqp, then returned.
	/// </summary>
	internal unsafe static std.cx* jdz(std.jh* b, std.cx* c)
	{
		std.ud* ptr = (std.ud*)b;
		std.ud* ptr2 = jqp(ptr);
		long num = *(long*)ptr;
		jfh(c, num, (std._Container_base0*)ptr2);
		return c;
	}

	internal unsafe static void jeb(std.jh* b, double* _Val)
	{
		jqr((std.jh*)b, _Val);
	}

	internal unsafe static void jec(std.jh* b)
	{
		jit((std.jh*)b);
	}

	internal unsafe static void jee(std.mm* b)
	{
		jiv((std.rj*)b);
	}

	[SpecialName]
	internal unsafe static std.mm* jef(std.mm* b, std.mm* _Right)
	{
		jiw((std.rj*)b, (std.rj*)_Right);
		return b;
	}

	/// <summary>
	/// Only the first 8 bytes of lp are used; they go to jjx as a 64-bit value along with b viewed
	/// as ny.
	/// </summary>
	[SpecialName]
	internal unsafe static hh* jek(hh* b, hh* lp)
	{
		jjx((ny*)b, *(long*)lp);
		return b;
	}

	/// <summary>
	/// The first 8 bytes of cp are copied into b before jjy(b) runs, so jjy sees the copied value.
	/// </summary>
	[SpecialName]
	internal unsafe static oh* jem(oh* b, oh* cp)
	{
		*(long*)b = *(long*)cp;
		jjy(b);
		return b;
	}

	/// <summary>
	/// True when lgr, comparing str1 with the text lgv reads from str2, returns a negative number;
	/// 0 or any positive value gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool jer(fz* str1, fz* str2)
	{
		int num;
		if (lgr(str1, lgv((ph*)str2)) < 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// True only when the same lgr comparison returns exactly 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool jes(fz* str1, fz* str2)
	{
		int num;
		if (lgr(str1, lgv((ph*)str2)) == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}
}
