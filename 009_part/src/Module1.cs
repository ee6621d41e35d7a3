/*
 * Low-level helpers for native object layouts reached through raw pointers: placement allocation,
 * HRESULT conversion, overflow-checked multiplication, string, VARIANT, handle and
 * critical-section helpers, C stdio byte I/O, and per-type release, copy and delete routines.
 * Objects are read and written as 64-bit words at offset zero, so each helper depends on the real
 * structure putting that field first. Many routines hand back their first pointer argument
 * unchanged so calls can be chained. Release routines for derived types cast to their base and
 * call the base routine. Deleting routines run that release before freeing a fixed number of
 * bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ATL;
using ATL.ATLImplementationDetails;
using std;

internal partial class Module1
{
	/// <summary>
	/// Placement form: ignores the size and tag and returns _Where, so the caller builds the object
	/// in memory it already owns. Nothing is allocated.
	/// </summary>
	internal unsafe static void* @new(ulong __unnamed000, void* _Where, u.__clr_placement_new_t __unnamed002)
	{
		void* result = _Where;
		return result;
	}

	/// <summary>
	/// Matching release for the placement form. The storage belongs to the caller, so nothing is
	/// freed.
	/// </summary>
	internal unsafe static void delete(void* A_0, void* A_1, u.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Same placement behaviour without the tag. _Size is unused and _Where is returned as is.
	/// </summary>
	internal unsafe static void* @new(ulong _Size, void* _Where)
	{
		void* result = _Where;
		return result;
	}

	internal static int HRESULT_FROM_WIN32(uint x)
	{
		// Values that are zero or negative as an int pass through unchanged. A positive code keeps
		// its low 16 bits and has 0x70000 and the top bit ORed in, e.g. 5 becomes 0x80070005,
		// which is negative as an int.
		uint result2 = (((int)x <= 0) ? x : ((x & 65535u) | 458752u | 2147483648u));
		return (int)result2;
	}

	internal unsafe static char* wmemcpy(char* _S1, char* _S2, ulong _N)
	{
		// _N counts two-byte chars, so the byte count given to memcpy is doubled: 3 chars move 6
		// bytes. As with memcpy, the regions must not overlap.
		return (char*)memcpy((void*)_S1, (void*)_S2, _N * 2uL);
	}

	internal unsafe static int grj(uint* piResult, uint iLeft, uint iRight)
	{
		int num = 0;
		// Both operands are widened to 64 bits before multiplying, so the product cannot wrap.
		// E.g. 70000 * 70000 = 4,900,000,000 exceeds 4,294,967,295 and takes the error branch.
		ulong num2 = (ulong)iLeft * (ulong)iRight;
		if (num2 > 4294967295uL)
		{
			// On overflow *piResult is left untouched and 534 is converted to 0x80070216. Callers
			// must check the return value before reading the output.
			num = HRESULT_FROM_WIN32(534u);
		}
		else
		{
			*piResult = (uint)num2;
		}
		// Zero means the product fit and was stored.
		return num;
	}

	/// <summary>
	/// This routine and each other one taking _This and lpsz that follows ignores lpsz, writes
	/// nothing and returns _This.
	/// </summary>
	internal unsafe static CBswstrW* grk(CBswstrW* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBswstrA* grm(CBswstrA* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBwstrW* gro(CBwstrW* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBwstrA* grq(CBwstrA* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBrwstrW* grs(CBrwstrW* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBrwstrA* gru(CBrwstrA* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBrcwstrW* grw(CBrcwstrW* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBrcwstrA* gry(CBrcwstrA* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBtwstrW* gsa(CBtwstrW* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBtwstrA* gsc(CBtwstrA* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBFat2WstrW* gse(CBFat2WstrW* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBFat2WstrA* gsg(CBFat2WstrA* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBFat4WstrW* gsi(CBFat4WstrW* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBFat4WstrA* gsk(CBFat4WstrA* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBtwswapWstrW* gsm(CBtwswapWstrW* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBtwswapWstrA* gso(CBtwswapWstrA* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBtrcdWstrW* gsq(CBtrcdWstrW* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBtrcdWstrA* gss(CBtrcdWstrA* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBcncrtdWstrW* gsu(CBcncrtdWstrW* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBcncrtdWstrA* gsw(CBcncrtdWstrA* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBFbsordWstrW* gsy(CBFbsordWstrW* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBFbsordWstrA* gta(CBFbsordWstrA* _This, char* lpsz)
	{
		return _This;
	}

	internal unsafe static CBcncrtdWswapWstrW* gtc(CBcncrtdWswapWstrW* _This, char* lpsz)
	{
		return _This;
	}

	/// <summary>
	/// Turns a failing HRESULT into an exception. The single code -2147024882, which gtu passes
	/// when a copy fails, goes to the memory-exception thrower. Every other value goes to the
	/// OLE-exception thrower with hr attached.
	/// </summary>
	internal static void gte(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		else
		{
			AfxThrowOleException(hr);
		}
	}

	internal unsafe static CComCriticalSection* gtf(CComCriticalSection* _This)
	{
		// Clears 40 bytes from _This so the section starts zeroed. Expected order: gtf, then gth
		// to initialise, then gti to delete.
		memset((void*)_This, 0, 40uL);
		return _This;
	}

	/// <summary>
	/// Does nothing. Teardown happens only through gti.
	/// </summary>
	internal unsafe static void gtg(CComCriticalSection* _This)
	{
	}

	internal unsafe static int gth(CComCriticalSection* _This)
	{
		int result = 0;
		// leu gets the section and two zero arguments. A zero return counts as failure and
		// GetLastError is converted. Otherwise 0 is returned.
		if (leu((_RTL_CRITICAL_SECTION*)_This, 0u, 0u) == 0)
		{
			result = HRESULT_FROM_WIN32(GetLastError());
		}
		return result;
	}

	internal unsafe static int gti(CComCriticalSection* _This)
	{
		// No failure path exists here, so 0 is returned. Call it only after gth succeeded.
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)_This);
		return 0;
	}

	[SpecialName]
	internal unsafe static com_ptr_t* gtr(com_ptr_t* A_0, com_ptr_t* lp)
	{
		// Only the first 64-bit word of lp, the raw interface pointer, is read and handed to jew,
		// which performs the actual assignment.
		jew((com_ptr_t_base*)A_0, *(long*)lp);
		return A_0;
	}

	[SpecialName]
	internal unsafe static com_ptr* gts(com_ptr* A_0, com_ptr* A_1)
	{
		// Same pattern for com_ptr: the first 64-bit word of A_1 goes to jet.
		jet((com_ptr_base*)A_0, *(long*)A_1);
		return A_0;
	}

	internal unsafe static void gtt(com_ptr_base* thisp)
	{
		jeu((com_ptr_storage*)thisp);
	}

	[SpecialName]
	internal unsafe static CComBSTR* gtu(CComBSTR* A_0, CComBSTR* src)
	{
		*(long*)A_0 = (long)gtv(src);
		// A null copy from a non-null source means allocation failed, so the memory-exception path
		// of gte is taken. Copying a null source gives null and is not an error.
		if (!gtw(src) && gtw(A_0))
		{
			gte(-2147024882);
		}
		return A_0;
	}

	internal unsafe static char* gtv(CComBSTR* A_0)
	{
		// A null string copies to null, not to an empty string.
		if (gtw(A_0))
		{
			return null;
		}
		if (*(long*)A_0 != 0L)
		{
			// Copies by byte length rather than by character count, so embedded null chars and odd
			// byte lengths are kept. A 3-char string has byte length 6, and all 6 bytes are
			// duplicated.
			uint num = SysStringByteLen((char*)*(long*)A_0);
			return SysAllocStringByteLen((sbyte*)*(long*)A_0, num);
		}
		return SysAllocStringByteLen((sbyte*)null, 0u);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool gtw(CComBSTR* A_0)
	{
		// Empty means the stored pointer is zero. A non-null zero-length string counts as
		// non-empty.
		return *(long*)A_0 == 0L;
	}

	internal unsafe static void gtx(CComBSTR* A_0)
	{
		// The field keeps the old pointer after freeing, so this must run at most once per string.
		SysFreeString((char*)*(long*)A_0);
	}

	[SpecialName]
	internal unsafe static CComVariant* gve(CComVariant* A_0, CComVariant* varSrc)
	{
		*(short*)A_0 = 0;
		gvg(A_0, (tagVARIANT*)varSrc);
		return A_0;
	}

	internal unsafe static int gvf(CComVariant* A_0, tagVARIANT* pSrc)
	{
		// VariantCopy's HRESULT is passed back unchanged for the caller to check.
		int result = VariantCopy((tagVARIANT*)A_0, pSrc);
		return result;
	}

	/// <summary>
	/// Stores the manager pointer into the first 64-bit word of the nil-string object. Nothing else
	/// is set.
	/// </summary>
	internal unsafe static void gvj(CNilStringData* _This, IAtlStringMgr* pMgr)
	{
		*(long*)_This = (long)pMgr;
	}

	/// <summary>
	/// Copies the single 64-bit span value.
	/// </summary>
	[SpecialName]
	internal unsafe static CFileTimeSpan* gvk(CFileTimeSpan* A_0, CFileTimeSpan* span)
	{
		*(long*)A_0 = *(long*)span;
		return A_0;
	}

	/// <summary>
	/// Reports success without doing any work.
	/// </summary>
	internal static int _AfxInitManaged()
	{
		return 0;
	}

	internal unsafe static CObject* gvl(CObject* _This)
	{
		return _This;
	}

	internal unsafe static void gvm(CObject* _This)
	{
	}

	/// <summary>
	/// Unsized delete wrapper. The deleting routines below use it when flag value 4 is clear.
	/// </summary>
	internal unsafe static void gvn(void* p)
	{
		delete(p);
	}

	internal unsafe static void* gvo(ulong nSize)
	{
		return @new(nSize);
	}

	internal unsafe static void gvp(CObject* _This)
	{
	}

	internal unsafe static void gvq(CObject* _This, CDumpContext* dc)
	{
	}

	[SpecialName]
	internal unsafe static CDumpContext* gvs(CDumpContext* A_0, CDumpContext* dcSrc)
	{
		return A_0;
	}

	/// <summary>
	/// Moves ownership: A_0 is zeroed, then gvv takes the handle out of h and clears h. If h held
	/// H, afterwards A_0 holds H and h holds 0.
	/// </summary>
	[SpecialName]
	internal unsafe static CHandle* gvt(CHandle* A_0, CHandle* h)
	{
		*(long*)A_0 = 0L;
		gvu(A_0, gvv(h));
		return A_0;
	}

	internal unsafe static void gvu(CHandle* _This, void* h)
	{
		*(long*)_This = (long)h;
	}

	/// <summary>
	/// Detaches the handle: returns the stored value and sets the field to zero, so the caller now
	/// owns it. An empty object yields null and stays empty.
	/// </summary>
	internal unsafe static void* gvv(CHandle* _This)
	{
		void* result;
		if (*(long*)_This != 0)
		{
			void* ptr = (void*)(*(long*)_This);
			*(long*)_This = 0L;
			result = ptr;
		}
		else
		{
			result = null;
		}
		return result;
	}

	internal unsafe static CAtlReleaseManagedClassFactories* gwf(CAtlReleaseManagedClassFactories* _This)
	{
		return _This;
	}

	/// <summary>
	/// Returns the same address typed as the interface, with no pointer adjustment.
	/// </summary>
	internal unsafe static IAtlStringMgr* gwv(CAtlStringMgr* _This)
	{
		return (IAtlStringMgr*)_This;
	}

	internal unsafe static CAtlStringMgrStaticInitializer* gwz(CAtlStringMgrStaticInitializer* _This)
	{
		// The initializer's only work on construction is calling gwq.
		gwq();
		return _This;
	}

	internal unsafe static void* gxa(CAtlStringMgrStaticInitializer* A_0)
	{
		return (void*)A_0;
	}

	[SpecialName]
	internal unsafe static _Vb_const_iterator* gxe(_Vb_const_iterator* A_0, _Vb_const_iterator* cp)
	{
		// The iterator copy is handled by jem on the base part.
		jem((_Vb_iter_base*)A_0, (_Vb_iter_base*)cp);
		return A_0;
	}

	internal unsafe static void gxg(CComTypeInfoHolder.stringdispid* thisp)
	{
		// Frees the string at the start of the entry through gtx.
		gtx((CComBSTR*)thisp);
	}

	internal unsafe static void gxn(bad_alloc* thisp)
	{
		// Exception release chains cast to the base type and call the base routine, ending at gxi.
		// E.g. gzi → gyt → gyr → gyl → gxi.
		gxi((exception*)thisp);
	}

	internal unsafe static void gxq(bad_array_new_length* thisp)
	{
		gxn((bad_alloc*)thisp);
	}

	internal unsafe static void gxr(exception_ptr* thisp)
	{
		__ExceptionPtrDestroy((void*)thisp);
	}

	internal unsafe static void gxu(bad_variant_access* thisp)
	{
		gxi((exception*)thisp);
	}

	internal unsafe static void* gxy(ulong _Bytes)
	{
		return @new(_Bytes);
	}

	internal unsafe static void gya(_Container_base0* A_0)
	{
	}

	internal unsafe static void gyb(_Container_base0* A_0, _Container_base0* _Right)
	{
	}

	internal unsafe static void gyc(_Container_base0* A_0, _Fake_allocator* _Al)
	{
	}

	internal unsafe static void gyd(_Iterator_base0* A_0, void* A_1)
	{
	}

	/// <summary>
	/// Copies only the first 64-bit word of _Right.
	/// </summary>
	internal unsafe static _Iterator_base12* gyf(_Iterator_base12* A_0, _Iterator_base12* _Right)
	{
		*(long*)A_0 = *(long*)_Right;
		return A_0;
	}

	internal unsafe static _Fake_proxy_ptr_impl* gyg(_Fake_proxy_ptr_impl* A_0, _Fake_allocator* A_1, _Container_base0* A_2)
	{
		return A_0;
	}

	internal unsafe static void gyh(_Fake_proxy_ptr_impl* A_0)
	{
	}

	[SpecialName]
	internal unsafe static _Num_float_base* gyi(_Num_float_base* A_0, _Num_float_base* A_1)
	{
		return A_0;
	}

	internal unsafe static void gyl(runtime_error* thisp)
	{
		gxi((exception*)thisp);
	}

	internal unsafe static void gyn(range_error* thisp)
	{
		gyl((runtime_error*)thisp);
	}

	internal unsafe static void gyr(_System_error* thisp)
	{
		gyl((runtime_error*)thisp);
	}

	internal unsafe static void gyt(system_error* thisp)
	{
		gyr((_System_error*)thisp);
	}

	internal unsafe static void gyy(bad_cast* thisp)
	{
		gxi((exception*)thisp);
	}

	internal unsafe static void gzc(bad_weak_ptr* thisp)
	{
		gxi((exception*)thisp);
	}

	internal unsafe static void gzi(ios_base.failure* thisp)
	{
		gyt((system_error*)thisp);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool gzk(sbyte* _Byte, _iobuf* _File)
	{
		// fgetc returns -1 at end of file or on error. In that case false is returned and *_Byte
		// is unchanged. Otherwise the int is narrowed into the byte.
		bool result = true;
		int num = fgetc(_File);
		if (num == -1)
		{
			result = false;
		}
		else
		{
			*_Byte = (sbyte)num;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool gzl(sbyte _Byte, _iobuf* _File)
	{
		// True unless fputc reports -1.
		return fputc(_Byte, _File) != -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool gzm(sbyte* _Byte, _iobuf* _File)
	{
		// The byte is widened as unsigned, so a stored -1 is pushed back as 255 and is not
		// confused with the -1 that ungetc returns on failure.
		return ungetc(unchecked((byte)(*_Byte)), _File) != -1;
	}

	internal unsafe static char* gzn(char* _Ptr)
	{
		// Adds one char for the terminator. The checked addition throws instead of wrapping. For
		// "ab", num is 3 and calloc zeroes 6 bytes.
		ulong num = (ulong)(checked(wcslen(_Ptr) + 1));
		char* ptr = (char*)calloc(num, 2uL);
		if (ptr == null)
		{
			ljy();
		}
		// num includes the terminator, so it is copied too.
		wmemcpy(ptr, _Ptr, num);
		return ptr;
	}

	[SpecialName]
	internal unsafe static _Num_int_base* gzo(_Num_int_base* A_0, _Num_int_base* _X)
	{
		// The copy is handled by jef on the value part.
		jef((_Num_int_value*)A_0, (_Num_int_value*)_X);
		return A_0;
	}

	internal unsafe static void gzp(_Num_base* thisp)
	{
		jec((_Num_base_value*)thisp);
	}

	internal unsafe static PrinorelNetMarkupSerializationTools* gzq(PrinorelNetMarkupSerializationTools* A_0, PrinorelNetMarkupSerializationTools* A_1)
	{
		return A_0;
	}

	internal unsafe static PrinorelNetMarkupSerializationTools* nzv(PrinorelNetMarkupSerializationTools* A_0, PrinorelNetMarkupSerializationTools* A_1)
	{
		return A_0;
	}

	internal unsafe static PrinorelNetRcSectionDrawWrapper* gzr(PrinorelNetRcSectionDrawWrapper* A_0, PrinorelNetRcSectionDrawWrapper* A_1)
	{
		return A_0;
	}

	internal unsafe static PrinorelNetRcSectionDrawWrapper* nzw(PrinorelNetRcSectionDrawWrapper* A_0, PrinorelNetRcSectionDrawWrapper* A_1)
	{
		return A_0;
	}

	internal unsafe static void gzt(_Num_ldbl_base* thisp)
	{
		jdq((_Num_ldbl_value*)thisp);
	}

	internal unsafe static _Num_ldbl_base* gzu(_Num_ldbl_base* A_0, _Num_ldbl_base* _X)
	{
		jdp((_Num_ldbl_value*)A_0, (_Num_ldbl_value*)_X);
		return A_0;
	}

	internal unsafe static ulong gzv(CRC_DataServer* _This)
	{
		return jdn((_Object_id_holder*)_This);
	}

	internal unsafe static void hab(CRC_DataServer.EvNotifyDocument* thisp)
	{
		lfg((UEvent*)thisp);
	}

	internal unsafe static void hag(_Hash_pair* thisp)
	{
		jdm((_Hash_pair_base*)thisp);
	}

	internal unsafe static void hai(RC_DumpFile* thisp)
	{
		hal((_Dump_file_base*)thisp);
	}

	internal unsafe static RC_DumpFile* haj(RC_DumpFile* A_0, RC_DumpFile* other)
	{
		// haj and hak differ only in calling jcy with an extra 1 versus calling jcx.
		jcy((_Dump_file_base*)A_0, (_Dump_file_base*)other, 1);
		return A_0;
	}

	internal unsafe static RC_DumpFile* hak(RC_DumpFile* A_0, RC_DumpFile* other)
	{
		jcx((_Dump_file_base*)A_0, (_Dump_file_base*)other);
		return A_0;
	}

	internal unsafe static void han(CRC_Director* _This)
	{
		// Calls lic with -1 and nothing else.
		lic(_This, -1);
	}

	/// <summary>
	/// Runs hap, then frees 16 bytes only if bit 0 of A_0 is set. A_0 = 1 releases and frees, A_0 =
	/// 0 only releases. The pointer is returned either way and must not be used after a free.
	/// </summary>
	internal unsafe static void* hat(CRC_Request* _This, uint A_0)
	{
		void* result = (void*)_This;
		hap(_This);
		if ((A_0 & 1) != 0)
		{
			delete(_This, 16uL);
		}
		return result;
	}

	internal unsafe static void haw(CRC_RequestPrgrBar* _This)
	{
		hap((CRC_Request*)_This);
	}

	/// <summary>
	/// Same shape with a 48-byte free. hbe below uses hbb and 24 bytes, and hbp uses lin and 672
	/// bytes.
	/// </summary>
	internal unsafe static void* hay(CRC_RequestPrgrBar* _This, uint A_0)
	{
		void* result = (void*)_This;
		haw(_This);
		if ((A_0 & 1) != 0)
		{
			delete(_This, 48uL);
		}
		return result;
	}

	internal unsafe static void* hbe(CRC_SwapObjRequest* _This, uint A_0)
	{
		void* result = (void*)_This;
		hbb(_This);
		if ((A_0 & 1) != 0)
		{
			delete(_This, 24uL);
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hbg(CRC_CalOptionsData* _This, CRC_CalOptionsData* rhs)
	{
		// Inequality is the negation of lio.
		return !lio(_This, rhs);
	}

	internal unsafe static void* hbp(CRC_CalOptionsData* _This, uint A_0)
	{
		void* result = (void*)_This;
		lin(_This);
		if ((A_0 & 1) != 0)
		{
			delete(_This, 672uL);
		}
		return result;
	}

	internal unsafe static CRC_GammaCoef* hbr(CRC_GammaCoef* _This)
	{
		return _This;
	}

	internal unsafe static CRC_GammaCoef* hbs(CRC_GammaCoef* A_0, CRC_GammaCoef* A_1)
	{
		return A_0;
	}

	internal unsafe static CRC_GammaCoef* oaa(CRC_GammaCoef* A_0, CRC_GammaCoef* A_1)
	{
		return A_0;
	}

	internal unsafe static CRC_FoundGammaCoef* hbt(CRC_FoundGammaCoef* _This)
	{
		return _This;
	}

	internal unsafe static CRC_FoundGammaCoef* hbu(CRC_FoundGammaCoef* A_0, CRC_FoundGammaCoef* A_1)
	{
		return A_0;
	}

	internal unsafe static CRC_FoundGammaCoef* oab(CRC_FoundGammaCoef* A_0, CRC_FoundGammaCoef* A_1)
	{
		return A_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hbx(CRC_Cncrt* _This, double Ec)
	{
		// Returns false for every input. Ec is never read.
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hdn(CRC_Cncrt* _This, CRC_Cncrt* rhs)
	{
		// Inequality is the negation of lla.
		return !lla(_This, rhs);
	}

	/// <summary>
	/// Each *_Cncrt type from here on repeats one pattern: a release that casts to CRC_Cncrt and
	/// calls lkz, two copy routines that both call llb and return the target, and a deleting
	/// routine.
	/// </summary>
	internal unsafe static void hdo(CBA_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CBA_Cncrt* hdq(CBA_Cncrt* A_0, CBA_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CBA_Cncrt* oad(CBA_Cncrt* A_0, CBA_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	/// <summary>
	/// After release, bit 0 clear leaves the memory alone. Bit 0 set with value 4 clear frees
	/// through gvn. Bit 0 set with value 4 set frees 264 bytes by sized delete. So A_0 = 1 uses gvn
	/// and A_0 = 5 uses delete(_This, 264).
	/// </summary>
	internal unsafe static void* hdr(CBA_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hdo(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hdt(CEN1992_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CEN1992_Cncrt* hdv(CEN1992_Cncrt* A_0, CEN1992_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CEN1992_Cncrt* oaf(CEN1992_Cncrt* A_0, CEN1992_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	/// <summary>
	/// Identical flag handling and 264-byte size for CEN1992_Cncrt.
	/// </summary>
	internal unsafe static void* hdw(CEN1992_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hdt(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hdy(CEU_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CEU_Cncrt* hea(CEU_Cncrt* A_0, CEU_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CEU_Cncrt* oah(CEU_Cncrt* A_0, CEU_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static void* heb(CEU_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hdy(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hed(CEB_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CEB_Cncrt* hef(CEB_Cncrt* A_0, CEB_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CEB_Cncrt* oaj(CEB_Cncrt* A_0, CEB_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static void* heg(CEB_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hed(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hei(CEI_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CEI_Cncrt* hek(CEI_Cncrt* A_0, CEI_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CEI_Cncrt* oal(CEI_Cncrt* A_0, CEI_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	/// <summary>
	/// CEI_Cncrt follows the same flag rules. A_0 = 0 only runs hei.
	/// </summary>
	internal unsafe static void* hel(CEI_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hei(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hen(CDM_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CDM_Cncrt* hep(CDM_Cncrt* A_0, CDM_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CDM_Cncrt* oan(CDM_Cncrt* A_0, CDM_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static void* heq(CDM_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hen(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hes(CAC_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CAC_Cncrt* heu(CAC_Cncrt* A_0, CAC_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CAC_Cncrt* oap(CAC_Cncrt* A_0, CAC_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static void* hev(CAC_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hes(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hex(CAI_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CAI_Cncrt* hez(CAI_Cncrt* A_0, CAI_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CAI_Cncrt* oar(CAI_Cncrt* A_0, CAI_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static void* hfa(CAI_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hex(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hfc(CAT_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CAT_Cncrt* hfe(CAT_Cncrt* A_0, CAT_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CAT_Cncrt* oat(CAT_Cncrt* A_0, CAT_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static void* hff(CAT_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hfc(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hfh(CBS_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CBS_Cncrt* hfj(CBS_Cncrt* A_0, CBS_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CBS_Cncrt* oav(CBS_Cncrt* A_0, CBS_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	/// <summary>
	/// Same rules for CBS_Cncrt: the release via hfh always runs first.
	/// </summary>
	internal unsafe static void* hfk(CBS_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hfh(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hfm(CNS_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CNS_Cncrt* hfo(CNS_Cncrt* A_0, CNS_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CNS_Cncrt* oax(CNS_Cncrt* A_0, CNS_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static void* hfp(CNS_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hfm(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hfr(CGB_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CGB_Cncrt* hft(CGB_Cncrt* A_0, CGB_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CGB_Cncrt* oaz(CGB_Cncrt* A_0, CGB_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static void* hfu(CGB_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hfr(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	internal unsafe static void hfw(CPN_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	internal unsafe static CPN_Cncrt* hfy(CPN_Cncrt* A_0, CPN_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static CPN_Cncrt* obb(CPN_Cncrt* A_0, CPN_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}

	internal unsafe static void* hfz(CPN_Cncrt* _This, uint A_0)
	{
		void* result = (void*)_This;
		hfw(_This);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				gvn(_This);
			}
			else
			{
				delete(_This, 264uL);
			}
		}
		return result;
	}

	/// <summary>
	/// Returns lib's value directly, passing the CSN_Cncrt pointer without a cast.
	/// </summary>
	internal unsafe static double hgb(CSN_Cncrt* _This)
	{
		return lib(_This);
	}

	internal unsafe static void hgc(CSN_Cncrt* _This)
	{
		lkz((CRC_Cncrt*)_This);
	}

	/// <summary>
	/// Copy for CSN_Cncrt goes through llb on the CRC_Cncrt part, like the other types.
	/// </summary>
	internal unsafe static CSN_Cncrt* hge(CSN_Cncrt* A_0, CSN_Cncrt* A_1)
	{
		llb((CRC_Cncrt*)A_0, (CRC_Cncrt*)A_1);
		return A_0;
	}
}
