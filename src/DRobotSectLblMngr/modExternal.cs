/*
 * Declares Win32 API entry points from user32, gdi32, kernel32, shell32, advapi32 and the HTML
 * Help control as static P/Invoke methods that pass handles as int, together with the constants
 * and structures those calls take. A few helper methods sit on top of them. SetValueEx picks one
 * of two RegSetValueExA overloads by value type, Execute starts a command line through
 * CreateProcess and can poll until it ends, KeyState tests a key through GetKeyState, and
 * TwipsToPixelsCoeff reads the screen's logical pixels per inch. DBG_Print keeps the only shared
 * state, the debugFile and debugEnabled fields, and a configuring call must set them before any
 * later call appends text. The registry helpers expect an open key handle that the caller gets
 * from RegOpenKeyEx or RegCreateKeyEx.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RobotOM;
using System.Windows.Forms;

namespace DRobotSectLblMngr
{
	/// <summary>
	/// StandardModule marks a VB module: the class is never instantiated and every member is
	/// static, so callers reach everything as modExternal.Member.
	/// </summary>
	[StandardModule]
	internal sealed class modExternal
	{
		/// <summary>
		/// Passed by reference to ExtCreatePen as the brush of a geometric pen; lbStyle, lbColor
		/// and lbHatch are plain ints in declaration order.
		/// </summary>
		public struct LOGBRUSH
		{
			public int lbStyle;
			public int lbColor;
			public int lbHatch;
		}

		/// <summary>
		/// Pair of ints used for the minimized and maximized positions inside WindowPlacement.
		/// </summary>
		public struct POINTAPI
		{
			public int x;
			public int y;
		}

		/// <summary>
		/// Filled by CreateProcess in Execute; only hProcess is read afterwards, as the handle
		/// polled with GetExitCodeProcess.
		/// </summary>
		public struct PROCESS_INFORMATION
		{
			public int hProcess;
			public int hThread;
			public int dwProcessId;
			public int dwThreadId;
		}

		/// <summary>
		/// Execute passes a default instance of this for the process and thread parameters.
		/// </summary>
		public struct SECURITY_ATTRIBUTES
		{
			/// <summary>
			/// Execute never sets these fields, so in every call it makes nLength stays 0,
			/// lpSecurityDescriptor stays null and bInheritHandle stays 0.
			/// </summary>
			public int nLength;
			public string lpSecurityDescriptor;
			public int bInheritHandle;
		}

		public struct STARTUPINFO
		{
			/// <summary>
			/// Execute sets cb from Strings.Len of the whole structure before calling
			/// CreateProcess, which reads it as the structure size.
			/// </summary>
			public int cb;
			public string lpReserved;
			public string lpDesktop;
			public string lpTitle;
			public int dwX;
			public int dwY;
			public int dwXSize;
			public int dwYSize;
			public int dwXCountChars;
			public int dwYCountChars;
			public int dwFillAttribute;
			/// <summary>
			/// wShowWindow below takes effect only when this mask includes STARTF_USESHOWWINDOW;
			/// Execute sets that bit only when MainWindow is false.
			/// </summary>
			public int dwFlags;
			public short wShowWindow;
			public short cbReserved2;
			public int lpReserved2;
			public int hStdInput;
			public int hStdOutput;
			public int hStdError;
		}

		/// <summary>
		/// Buffer exchanged by reference with GetWindowPlacement and SetWindowPlacement;
		/// rcNormalPosition reuses rect and the two positions reuse POINTAPI.
		/// </summary>
		public struct WindowPlacement
		{
			public short length;
			public short flags;
			public short showCmd;
			public POINTAPI ptMinPosition;
			public POINTAPI ptMaxPosition;
			public rect rcNormalPosition;
		}

		/// <summary>
		/// Filled by GetWindowRect and GetClientRect; fields run left, top, right, bottom, so a
		/// width is right_Renamed minus Left_Renamed, e.g. 100 and 740 give 640.
		/// </summary>
		public struct rect
		{
			public int Left_Renamed;
			public int top;
			public int right_Renamed;
			public int bottom;
		}

		/// <summary>
		/// Virtual-key codes for KeyState and GetKeyState; VK_P and VK_T equal the character codes
		/// of 'P' and 'T', 80 and 84.
		/// </summary>
		public const short VK_NUMLOCK = 145;
		public const short VK_SCROLL = 146;
		public const short VK_LSHIFT = 160;
		public const short VK_RSHIFT = 161;
		public const short VK_LCONTROL = 162;
		public const short VK_RCONTROL = 163;
		public const short VK_LMENU = 164;
		public const short VK_RMENU = 165;
		public const short VK_P = 80;
		public const short VK_T = 84;

		/// <summary>
		/// Values for SetWindowPos's hWndInsertAfter; the short constants widen to int, so
		/// HWND_TOPMOST arrives as -1 and HWND_NOTOPMOST as -2.
		/// </summary>
		public const short HWND_TOP = 0;
		public const short HWND_BOTTOM = 1;
		public const short HWND_TOPMOST = -1;
		public const short HWND_NOTOPMOST = -2;

		public const short FILE_ATTRIBUTE_READONLY = 1;
		public const short FILE_ATTRIBUTE_HIDDEN = 2;
		public const short FILE_ATTRIBUTE_SYSTEM = 4;
		public const short FILE_ATTRIBUTE_DIRECTORY = 10;
		public const short FILE_ATTRIBUTE_ARCHIVE = 20;
		public const short FILE_ATTRIBUTE_ENCRYPTED = 40;
		public const short FILE_ATTRIBUTE_NORMAL = 80;
		public const short FILE_ATTRIBUTE_TEMPORARY = 100;
		public const short FILE_ATTRIBUTE_SPARSE_FILE = 200;
		public const short FILE_ATTRIBUTE_REPARSE_POINT = 400;
		public const short FILE_ATTRIBUTE_COMPRESSED = 800;
		public const short FILE_ATTRIBUTE_OFFLINE = 1000;
		public const short FILE_ATTRIBUTE_NOT_CONTENT_INDEXED = 2000;

		/// <summary>
		/// Hook type ids for SetWindowsHookEx's idHook; HC_ACTION is the nCode value a hook
		/// procedure compares against before passing the call on with CallNextHookEx.
		/// </summary>
		public const short WH_KEYBOARD = 2;
		public const short WH_MOUSE = 7;
		/// <summary>
		/// 536870912 is 2 to the 29th, a mask that isolates a single bit of a 32-bit value.
		/// </summary>
		public const int KBH_MASK = 536870912;
		public const short HC_ACTION = 0;

		public const int WM_LBUTTONDOWN = 513;
		public const int WM_LBUTTONUP = 514;

		public const short SW_SHOWNORMAL = 1;
		public const short SW_SHOWMINIMIZED = 2;
		public const short SW_SHOWMAXIMIZED = 3;
		public const short SW_SHOW = 5;
		public const short SW_MINIMIZE = 6;
		public const short SW_SHOWMINNOACTIVE = 7;
		public const short SW_SHOWNA = 8;
		public const short SW_RESTORE = 9;
		public const short SW_SHOWDEFAULT = 10;

		/// <summary>
		/// Creation flags that can be OR'ed into CreateProcess's dwCreationFlags; each is a single
		/// bit, e.g. 134217728 is 2 to the 27th.
		/// </summary>
		public const int CREATE_NEW_PROCESS_GROUP = 512;
		public const int CREATE_UNICODE_ENVIRONMENT = 1024;
		public const int CREATE_SEPARATE_WOW_VDM = 2048;
		public const int CREATE_SHARED_WOW_VDM = 4096;
		public const int CREATE_FORCEDOS = 8192;
		public const int CREATE_DEFAULT_ERROR_MODE = 67108864;
		public const int CREATE_NO_WINDOW = 134217728;

		public const short SWP_NOSIZE = 1;
		public const short SWP_NOMOVE = 2;
		public const short SWP_NOZORDER = 4;
		public const short SWP_NOREDRAW = 8;
		public const short SWP_NOACTIVATE = 10;
		public const short SWP_FRAMECHANGED = 20;
		public const short SWP_SHOWWINDOW = 40;
		public const short SWP_HIDEWINDOW = 80;
		public const short SWP_NOCOPYBITS = 100;
		public const short SWP_NOOWNERZORDER = 200;
		public const short SWP_NOSENDCHANGING = 400;
		public const short SWP_DRAWFRAME = 20;
		public const short SWP_NOREPOSITION = 200;

		/// <summary>
		/// WinHelp command values; some names share a value (HELP_INDEX and HELP_CONTENTS are both
		/// 3, HELP_SETINDEX and HELP_SETCONTENTS both 5), so a comparison cannot tell such a pair
		/// apart.
		/// </summary>
		public const short HELP_CONTEXT = 1;
		public const short HELP_QUIT = 2;
		public const short HELP_INDEX = 3;
		public const short HELP_CONTENTS = 3;
		public const short HELP_HELPONHELP = 4;
		public const short HELP_SETINDEX = 5;
		public const short HELP_SETCONTENTS = 5;
		public const short HELP_CONTEXTPOPUP = 8;
		public const short HELP_FORCEFILE = 9;
		public const int HELP_KEY = 257;
		public const int HELP_COMMAND = 258;
		public const int HELP_PARTIALKEY = 261;
		public const int HELP_MULTIKEY = 513;
		public const int HELP_SETWINPOS = 515;
		public const int HELP_CONTEXTMENU = 10;
		public const int HELP_FINDER = 11;
		public const int HELP_WM_HELP = 12;
		public const int HELP_SETPOPUP_POS = 13;
		public const int HELP_TCARD = 32768;
		public const int HELP_TCARD_DATA = 16;
		public const int HELP_TCARD_OTHER_CALLER = 17;

		/// <summary>
		/// uCommand values for HtmlHelp; HH_DISPLAY_TOPIC and HH_HELP_FINDER are both 0.
		/// </summary>
		public const int HH_DISPLAY_TOPIC = 0;
		public const int HH_HELP_FINDER = 0;
		public const int HH_DISPLAY_TOC = 1;
		public const int HH_DISPLAY_INDEX = 2;
		public const int HH_DISPLAY_SEARCH = 3;
		public const int HH_SET_WIN_TYPE = 4;
		public const int HH_GET_WIN_TYPE = 5;
		public const int HH_GET_WIN_HANDLE = 6;
		public const int HH_ENUM_INFO_TYPE = 7;
		public const int HH_SET_INFO_TYPE = 8;
		public const int HH_SYNC = 9;
		public const int HH_RESERVED1 = 10;
		public const int HH_RESERVED2 = 11;
		public const int HH_RESERVED3 = 12;
		public const int HH_KEYWORD_LOOKUP = 13;
		public const int HH_DISPLAY_TEXT_POPUP = 14;
		public const int HH_HELP_CONTEXT = 15;
		public const int HH_TP_HELP_CONTEXTMENU = 16;
		public const int HH_TP_HELP_WM_HELP = 17;
		public const int HH_CLOSE_ALL = 18;
		public const int HH_ALINK_LOOKUP = 19;
		public const int HH_GET_LAST_ERROR = 20;
		public const int HH_ENUM_CATEGORY = 21;
		public const int HH_ENUM_CATEGORY_IT = 22;
		public const int HH_RESET_IT_FILTER = 23;
		public const int HH_SET_INCLUSIVE_FILTER = 24;
		public const int HH_SET_EXCLUSIVE_FILTER = 25;
		public const int HH_INITIALIZE = 28;
		public const int HH_UNINITIALIZE = 29;
		public const int HH_PRETRANSLATEMESSAGE = 253;
		public const int HH_SET_GLOBAL_PROPERTY = 252;

		public const short IDC_ARROW = 32512;
		public const short IDC_IBEAM = 32513;
		public const short IDC_WAIT = 32514;
		public const short IDC_CROSS = 32515;
		public const short IDC_UPARROW = 32516;
		public const short IDC_SIZE = 32640;
		public const short IDC_ICON = 32641;
		public const short IDC_SIZENWSE = 32642;
		public const short IDC_SIZENESW = 32643;
		public const short IDC_SIZEWE = 32644;
		public const short IDC_SIZENS = 32645;

		/// <summary>
		/// MessageBox uType parts occupy separate bit ranges, so one value from each group is OR'ed
		/// together; e.g. MB_YESNO | MB_ICONQUESTION | MB_DEFBUTTON2 is 4 + 32 + 256 = 292. Aliases
		/// such as MB_ICONWARNING and MB_ICONEXCLAMATION (both 48) give the same result.
		/// </summary>
		public const int MB_OK = 0;
		public const int MB_OKCANCEL = 1;
		public const int MB_ABORTRETRYIGNORE = 2;
		public const int MB_YESNOCANCEL = 3;
		public const int MB_YESNO = 4;
		public const int MB_RETRYCANCEL = 5;
		public const int MB_ICONHAND = 16;
		public const int MB_ICONQUESTION = 32;
		public const int MB_ICONEXCLAMATION = 48;
		public const int MB_ICONASTERISK = 64;
		public const int MB_USERICON = 128;
		public const int MB_ICONWARNING = 48;
		public const int MB_ICONERROR = 16;
		public const int MB_ICONINFORMATION = 64;
		public const int MB_ICONSTOP = 16;
		public const int MB_DEFBUTTON1 = 0;
		public const int MB_DEFBUTTON2 = 256;
		public const int MB_DEFBUTTON3 = 512;
		public const int MB_DEFBUTTON4 = 768;
		public const int MB_APPLMODAL = 0;
		public const int MB_SYSTEMMODAL = 4096;
		public const int MB_TASKMODAL = 8192;
		public const int MB_HELP = 16384;
		public const int MB_NOFOCUS = 32768;
		public const int MB_SETFOREGROUND = 65536;
		public const int MB_DEFAULT_DESKTOP_ONLY = 131072;
		public const int MB_TOPMOST = 262144;
		public const int MB_RIGHT = 524288;
		public const int MB_RTLREADING = 1048576;

		/// <summary>
		/// Button ids that MessageBox returns; compare its result with these, e.g. 6 means the Yes
		/// button was chosen.
		/// </summary>
		public const int IDOK = 1;
		public const int IDCANCEL = 2;
		public const int IDABORT = 3;
		public const int IDRETRY = 4;
		public const int IDIGNORE = 5;
		public const int IDYES = 6;
		public const int IDNO = 7;
		public const int IDCLOSE = 8;
		public const int IDHELP = 9;

		/// <summary>
		/// Character-set ids; HANGEUL_CHARSET and HANGUL_CHARSET are the same value, 129.
		/// </summary>
		public const short ANSI_CHARSET = 0;
		public const short DEFAULT_CHARSET = 1;
		public const short SYMBOL_CHARSET = 2;
		public const short SHIFTJIS_CHARSET = 128;
		public const short HANGEUL_CHARSET = 129;
		public const short HANGUL_CHARSET = 129;
		public const short GB2312_CHARSET = 134;
		public const short CHINESEBIG5_CHARSET = 136;
		public const short OEM_CHARSET = 255;
		public const short JOHAB_CHARSET = 130;
		public const short HEBREW_CHARSET = 177;
		public const short ARABIC_CHARSET = 178;
		public const short GREEK_CHARSET = 161;
		public const short TURKISH_CHARSET = 162;
		public const short VIETNAMESE_CHARSET = 163;
		public const short THAI_CHARSET = 222;
		public const short EASTEUROPE_CHARSET = 238;
		public const short RUSSIAN_CHARSET = 204;
		public const short MAC_CHARSET = 77;
		public const short BALTIC_CHARSET = 186;

		/// <summary>
		/// Pen style parts for ExtCreatePen's dwPenStyle, combined by OR, e.g. PS_GEOMETRIC |
		/// PS_SOLID | PS_ENDCAP_FLAT is 65536 + 0 + 512 = 66048.
		/// </summary>
		public const int PS_GEOMETRIC = 65536;
		public const short PS_SOLID = 0;
		public const int PS_ENDCAP_SQUARE = 256;
		public const int PS_ENDCAP_FLAT = 512;

		/// <summary>
		/// Private capability indexes that TwipsToPixelsCoeff passes to GetDeviceCaps to read
		/// horizontal or vertical pixels per logical inch.
		/// </summary>
		private const short WU_LOGPIXELSX = 88;
		private const short WU_LOGPIXELSY = 90;

		public const short SM_CYCAPTION = 4;
		public const short SM_CXFRAME = 32;
		public const short SM_CYFRAME = 33;
		public const int SYNCHRONIZE = 1048576;
		public const int NORMAL_PRIORITY_CLASS = 32;
		/// <summary>
		/// STARTUPINFO dwFlags bits, each a distinct power of two so they can be OR'ed; Execute
		/// uses only STARTF_USESHOWWINDOW.
		/// </summary>
		public const int STARTF_USESHOWWINDOW = 1;
		public const int STARTF_USESIZE = 2;
		public const int STARTF_USEPOSITION = 4;
		public const int STARTF_USECOUNTCHARS = 8;
		public const int STARTF_USEFILLATTRIBUTE = 16;
		public const int STARTF_RUNFULLSCREEN = 32;
		public const int STARTF_FORCEONFEEDBACK = 64;
		public const int STARTF_FORCEOFFFEEDBACK = 128;
		public const int STARTF_USESTDHANDLES = 256;

		/// <summary>
		/// Indexes for GetSysColor; the later names COLOR_DESKTOP through COLOR_BTNHILIGHT repeat
		/// earlier values (1, 15, 16, 20), so they are aliases, not new entries.
		/// </summary>
		public const short COLOR_SCROLLBAR = 0;
		public const short COLOR_BACKGROUND = 1;
		public const short COLOR_ACTIVECAPTION = 2;
		public const short COLOR_INACTIVECAPTION = 3;
		public const short COLOR_MENU = 4;
		public const short COLOR_WINDOW = 5;
		public const short COLOR_WINDOWFRAME = 6;
		public const short COLOR_MENUTEXT = 7;
		public const short COLOR_WINDOWTEXT = 8;
		public const short COLOR_CAPTIONTEXT = 9;
		public const short COLOR_ACTIVEBORDER = 10;
		public const short COLOR_INACTIVEBORDER = 11;
		public const short COLOR_APPWORKSPACE = 12;
		public const short COLOR_HIGHLIGHT = 13;
		public const short COLOR_HIGHLIGHTTEXT = 14;
		public const short COLOR_BTNFACE = 15;
		public const short COLOR_BTNSHADOW = 16;
		public const short COLOR_GRAYTEXT = 17;
		public const short COLOR_BTNTEXT = 18;
		public const short COLOR_INACTIVECAPTIONTEXT = 19;
		public const short COLOR_BTNHIGHLIGHT = 20;
		public const short COLOR_3DDKSHADOW = 21;
		public const short COLOR_3DLIGHT = 22;
		public const short COLOR_INFOTEXT = 23;
		public const short COLOR_INFOBK = 24;
		public const short COLOR_HOTLIGHT = 26;
		public const short COLOR_GRADIENTACTIVECAPTION = 27;
		public const short COLOR_GRADIENTINACTIVECAPTION = 28;
		public const short COLOR_DESKTOP = 1;
		public const short COLOR_3DFACE = 15;
		public const short COLOR_3DSHADOW = 16;
		public const short COLOR_3DHIGHLIGHT = 20;
		public const short COLOR_3DHILIGHT = 20;
		public const short COLOR_BTNHILIGHT = 20;
		public const short WH_CBT = 5;

		/// <summary>
		/// REG_SZ and REG_DWORD are the only two lType values SetValueEx handles.
		/// </summary>
		public const int REG_SZ = 1;
		public const int REG_DWORD = 4;
		/// <summary>
		/// Status codes compared with the return value of the advapi32 registry functions;
		/// ERROR_NONE, 0, means success.
		/// </summary>
		public const short ERROR_NONE = 0;
		public const short ERROR_BADDB = 1;
		public const short ERROR_BADKEY = 2;
		public const short ERROR_CANTOPEN = 3;
		public const short ERROR_CANTREAD = 4;
		public const short ERROR_CANTWRITE = 5;
		public const short ERROR_OUTOFMEMORY = 6;
		public const short ERROR_ARENA_TRASHED = 7;
		public const short ERROR_ACCESS_DENIED = 8;
		public const short ERROR_INVALID_PARAMETERS = 87;
		public const short ERROR_NO_MORE_ITEMS = 259;
		/// <summary>
		/// samDesired access masks for RegOpenKeyEx and RegCreateKeyEx.
		/// </summary>
		public const int KEY_ALL_ACCESS = 63;
		public const int KEY_READ = 131097;
		public const short REG_OPTION_NON_VOLATILE = 0;

		/// <summary>
		/// Path of the debug log, set only by a DBG_Print call that supplies a file; it stays null
		/// until then, and while it is null DBG_Print writes nothing.
		/// </summary>
		private static string debugFile;
		/// <summary>
		/// Set together with debugFile by the configuring DBG_Print call; lines are logged only
		/// while this is true and debugFile is non-empty.
		/// </summary>
		private static bool debugEnabled;

		/// <summary>
		/// Every import sets SetLastError, so after a failing call the Win32 error code can be read
		/// with Marshal.GetLastWin32Error before another P/Invoke call overwrites it.
		/// </summary>
		[DllImport("user32", EntryPoint = "GetDC", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetDC(int hw);
		[DllImport("user32", EntryPoint = "ReleaseDC", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int ReleaseDC(int hw, int hdc);
		[DllImport("gdi32", EntryPoint = "GetDeviceCaps", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetDeviceCaps(int hdc, int iCapability);
		[DllImport("user32", EntryPoint = "GetSystemMetrics", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern short GetSystemMetrics(short nIndex);
		[DllImport("user32", EntryPoint = "GetWindowDC", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetWindowDC(int hWnd);
		[DllImport("gdi32", EntryPoint = "GetPixel", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetPixel(int hdc, int x, int y);
		[DllImport("gdi32", EntryPoint = "SetPixel", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SetPixel(int hdc, int x, int y, int col);
		[DllImport("gdi32", EntryPoint = "MoveToEx", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern bool MoveToEx(int hdc, int x, int y, ref int ptr);
		[DllImport("gdi32", EntryPoint = "LineTo", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern bool LineTo(int hdc, int x, int y);
		/// <summary>
		/// Returns a pen handle that the caller owns; once the pen is selected out of the device
		/// context again, it is freed with DeleteObject.
		/// </summary>
		[DllImport("gdi32", EntryPoint = "ExtCreatePen", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int ExtCreatePen(int dwPenStyle, int dwWidth, ref LOGBRUSH lplb, int dwStyleCount, int lpStyle);
		[DllImport("gdi32", EntryPoint = "SelectObject", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SelectObject(int hdc, int hObject);
		[DllImport("gdi32", EntryPoint = "DeleteObject", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int DeleteObject(int hObject);
		[DllImport("user32", EntryPoint = "CallNextHookEx", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int CallNextHookEx(int hHook, int nCode, int wParam, int lParam);
		[DllImport("user32", EntryPoint = "UnhookWindowsHookEx", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int UnhookWindowsHookEx(int hHook);
		[DllImport("user32", EntryPoint = "SetWindowsHookExA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SetWindowsHookEx(int idHook, int lpfn, int hmod, int dwThreadId);
		/// <summary>
		/// lpBuffer must already hold at least nSize characters, because VBByRefStr lets the native
		/// side write into the string's buffer and then copies the text back.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "GetSystemDirectoryA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetSystemDirectory([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer, int nSize);
		[DllImport("user32", EntryPoint = "GetSysColor", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetSysColor(short Index);
		[DllImport("user32", EntryPoint = "LoadCursorA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern short LoadCursor(short HINSTANCE, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpCursorName);
		[DllImport("user32", EntryPoint = "SetCursor", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern short SetCursor(short hCursor);
		/// <summary>
		/// Declared to return a byte; KeyState tests the 128 bit of that byte.
		/// </summary>
		[DllImport("user32", EntryPoint = "GetKeyState", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern byte GetKeyState(short nVirtKey);
		[DllImport("user32", EntryPoint = "SetWindowPos", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SetWindowPos(int hWnd, int hWndInsertAfter, short x, short y, short cx, short cy, short uFlags);
		[DllImport("user32", EntryPoint = "WinHelpA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int WinHelp(int hWnd, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpszHelp, short uCommand, int dwData);
		[DllImport("HHCtrl.ocx", EntryPoint = "HtmlHelpA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int HtmlHelp(int hwndCaller, [MarshalAs(UnmanagedType.VBByRefStr)] ref string pszFile, int uCommand, ref int dwData);
		[DllImport("user32", EntryPoint = "SetParent", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SetParent(int hwndChild, int hWndNewParent);
		[DllImport("user32", EntryPoint = "GetParent", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetParent(int hWnd);
		[DllImport("user32", EntryPoint = "IsIconic", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int IsIconic(int hWnd);
		[DllImport("user32", EntryPoint = "IsZoomed", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int IsZoomed(int hWnd);
		[DllImport("user32", EntryPoint = "ShowWindow", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int ShowWindow(int hWnd, short nCmdShow);
		[DllImport("user32", EntryPoint = "GetTopWindow", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetTopWindow(int hWnd);
		[DllImport("user32", EntryPoint = "SetActiveWindow", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SetActiveWindow(int hWnd);
		[DllImport("user32", EntryPoint = "BringWindowToTop", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int BringWindowToTop(int hWnd);
		/// <summary>
		/// Both strings are passed by reference as ANSI text; a hwndChild of 0 starts the search at
		/// the first child of hwndParent.
		/// </summary>
		[DllImport("user32", EntryPoint = "FindWindowExA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int FindWindowEx(int hwndParent, int hwndChild, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpszClass, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpszWindow);
		[DllImport("user32", EntryPoint = "GetWindowRect", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetWindowRect(int hWnd, ref rect lpRect);
		[DllImport("user32", EntryPoint = "GetClientRect", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetClientRect(int hWnd, ref rect lpRect);
		[DllImport("user32", EntryPoint = "GetDesktopWindow", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetDesktopWindow();

		[DllImport("user32", EntryPoint = "SetLayeredWindowAttributes", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SetLayeredWindowAttributes(int hWnd, int crKey, byte bAlpha, int dwFlags);
		[DllImport("user32", EntryPoint = "GetWindowPlacement", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetWindowPlacement(int hWnd, ref WindowPlacement lpWindowPlacement);
		[DllImport("user32", EntryPoint = "SetWindowPlacement", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SetWindowPlacement(int hWnd, ref WindowPlacement lpWindowPlacement);

		[DllImport("kernel32", EntryPoint = "GetModuleHandle", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetModuleHandle([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpModuleName);
		[DllImport("shell32", EntryPoint = "ShellExecuteA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int ShellExecute(int hWnd, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpVerb, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFile, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpParameters, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDirectory, int nShowCmd);

		[DllImport("kernel32", EntryPoint = "WinExec", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern short WinExec([MarshalAs(UnmanagedType.VBByRefStr)] ref string CmdLine, short CmdShow);
		[DllImport("user32", EntryPoint = "MessageBoxA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int MessageBox(int hWnd, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpText, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpCaption, int uType);
		[DllImport("kernel32", EntryPoint = "SetCurrentDirectoryA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SetCurrentDirectory([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpPathName);
		[DllImport("kernel32", EntryPoint = "GetProcessWorkingSetSize", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetProcessWorkingSetSize(int hProcess, ref int lpMinimumWorkingSetSize, ref int lpMaximumWorkingSetSize);
		[DllImport("kernel32", EntryPoint = "GetExitCodeProcess", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetExitCodeProcess(int hProcess, ref int lpExitCode);
		/// <summary>
		/// Returns nonzero on success and 0 on failure; on success the handles written into
		/// lpProcessInformation belong to the caller.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "CreateProcessA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int CreateProcess([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpCommandLine, ref SECURITY_ATTRIBUTES lpProcessAttributes, ref SECURITY_ATTRIBUTES lpThreadAttributes, int bInheritHandles, int dwCreationFlags, IntPtr lpEnvironment, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpCurrentDriectory, ref STARTUPINFO lpStartupInfo, ref PROCESS_INFORMATION lpProcessInformation);
		[DllImport("kernel32", EntryPoint = "GetCurrentThreadId", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetCurrentThreadId();
		[DllImport("kernel32", EntryPoint = "GetCurrentThread", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetCurrentThread();
		[DllImport("kernel32", EntryPoint = "TerminateThread", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int TerminateThread(int hProcess, int uExitCode);
		[DllImport("kernel32", EntryPoint = "OpenProcess", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int OpenProcess(int dwAccess, short fInherit, int hObject);
		[DllImport("kernel32", EntryPoint = "TerminateProcess", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int TerminateProcess(int hProcess, int uExitCode);
		[DllImport("kernel32", EntryPoint = "GetCurrentProcessId", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetCurrentProcessId();
		[DllImport("kernel32", EntryPoint = "GetCurrentProcess", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetCurrentProcess();
		[DllImport("kernel32", EntryPoint = "CloseHandle", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int CloseHandle(int hObject);
		/// <summary>
		/// Blocks the calling thread for the given milliseconds; Execute uses it as its polling
		/// interval.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "Sleep", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern void Sleep(int dwMilliseconds);
		[DllImport("kernel", EntryPoint = "LoadLibrary", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern short LoadLibrary([MarshalAs(UnmanagedType.VBByRefStr)] ref string f);
		[DllImport("kernel", EntryPoint = "FreeLibrary", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern void FreeLibrary(short h);
		[DllImport("kernel32", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetProcAddress(int hModule, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpProcName);
		[DllImport("advapi32.dll", EntryPoint = "RegCloseKey", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int RegCloseKey(int hKey);
		/// <summary>
		/// phkResult receives the key handle, which is then closed with RegCloseKey;
		/// lpdwDisposition reports whether the key was created or an existing one was opened.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint = "RegCreateKeyExA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int RegCreateKeyEx(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpSubKey, int Reserved, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpClass, int dwOptions, int samDesired, int lpSecurityAttributes, ref int phkResult, ref int lpdwDisposition);
		[DllImport("advapi32.dll", EntryPoint = "RegOpenKeyExA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int RegOpenKeyEx(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpSubKey, int ulOptions, int samDesired, ref int phkResult);
		/// <summary>
		/// The three RegQueryValueExA declarations share one entry point and differ only in how
		/// lpData is typed: a string buffer, an int for a DWORD, or a plain int so that 0 can be
		/// passed.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint = "RegQueryValueExA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int RegQueryValueExString(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, int lpReserved, ref int lpType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpData, ref int lpcbData);
		[DllImport("advapi32.dll", EntryPoint = "RegQueryValueExA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int RegQueryValueExLong(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, int lpReserved, ref int lpType, ref int lpData, ref int lpcbData);
		/// <summary>
		/// With lpData passed as 0, the call fills only lpType and lpcbData with the value's type
		/// and byte size, which lets the caller size a buffer before calling RegQueryValueExString.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint = "RegQueryValueExA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int RegQueryValueExNULL(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, int lpReserved, ref int lpType, int lpData, ref int lpcbData);
		/// <summary>
		/// cbData counts bytes including the terminating null; SetValueEx passes Strings.Len of a
		/// string that already ends in '\0'.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint = "RegSetValueExA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int RegSetValueExString(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, int Reserved, int dwType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValue, int cbData);
		/// <summary>
		/// Writes one 4-byte int through lpValue, so cbData is 4, as SetValueEx passes.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint = "RegSetValueExA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int RegSetValueExLong(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, int Reserved, int dwType, ref int lpValue, int cbData);

		/// <summary>
		/// Writes vValue under sValueName in the open key hKey and chooses the native overload from
		/// lType. It returns the RegSetValueExA status, 0 on success, or -1 when lType is neither
		/// REG_SZ nor REG_DWORD, in which case nothing is written. sValueName and lType are passed
		/// by reference, but lType is not changed.
		/// </summary>
		public static int SetValueEx(int hKey, ref string sValueName, ref int lType, ref object vValue)
		{
			// -1 stays the result for an unhandled lType, because no branch of the switch below
			// replaces it.
			int SetValueExRet = -1;

			switch (lType)
			{
				case REG_SZ:
				{
					// Appends the null terminator so the length sent includes it; e.g. vValue
					// "abc" becomes "abc\0" and Strings.Len gives a cbData of 4.
					string vtmp = Conversions.ToString(Operators.ConcatenateObject(vValue, '\0'));
					SetValueExRet = RegSetValueExString(hKey, ref sValueName, 0, lType, ref vtmp, Strings.Len(vtmp));
					break;
				}

				case REG_DWORD:
				{
					// Conversions.ToInteger follows VB's CInt rules: "12" becomes 12, a value
					// ending in .5 rounds to the even neighbour (2.5 gives 2), and a non-numeric
					// value throws InvalidCastException.
					int vtmp = Conversions.ToInteger(vValue);
					// 4 is the byte size of the DWORD being written.
					SetValueExRet = RegSetValueExLong(hKey, ref sValueName, 0, lType, ref vtmp, 4);
					break;
				}
			}

			return SetValueExRet;
		}

		/// <summary>
		/// Starts File as a command line through CreateProcess with normal priority and
		/// CREATE_NO_WINDOW, and returns the CreateProcess result, which is nonzero when the
		/// process started. With MainWindow false the new window is requested minimized and not
		/// activated. With wait true the call blocks and polls every 100 ms until the process's
		/// exit code is no longer 259.
		/// </summary>
		public static int Execute(ref string File, [Optional] [DefaultParameterValue(false)] ref bool wait, [Optional] [DefaultParameterValue(false)] ref bool MainWindow)
		{
			int ExecuteRet = 0;

			// proc_info receives the new process's handles; only hProcess is used, in the wait
			// loop.
			PROCESS_INFORMATION proc_info = default;
			STARTUPINFO start_info = default(STARTUPINFO);
			SECURITY_ATTRIBUTES dummy = default(SECURITY_ATTRIBUTES);
			// Left null and passed as both the application name and the current directory, so the
			// command line in File is the only input that names what to run.
			string arg_zero = null;

			// While dwFlags is 0 the wShowWindow value set next is not applied, so MainWindow true
			// leaves the child at its default show state.
			start_info.cb = Strings.Len(start_info);
			start_info.dwFlags = 0;
			start_info.wShowWindow = SW_SHOWNORMAL;

			// For a background run, STARTF_USESHOWWINDOW makes CreateProcess honor
			// SW_SHOWMINNOACTIVE, 7: minimized and without taking focus.
			if (!MainWindow)
			{
				start_info.dwFlags = STARTF_USESHOWWINDOW;
				start_info.wShowWindow = SW_SHOWMINNOACTIVE;
			}

			// The flags combine to 32 | 134217728 = 134217760. bInheritHandles is 1, so
			// inheritable handles of this process pass to the child, and dummy serves as both the
			// process and the thread attributes.
			ExecuteRet = CreateProcess(ref arg_zero, ref File, ref dummy, ref dummy, 1, (NORMAL_PRIORITY_CLASS | CREATE_NO_WINDOW), IntPtr.Zero, ref arg_zero, ref start_info, ref proc_info);
			int exitcode = default;

			// The loop sleeps before each check, so even a process that has already ended costs at
			// least 100 ms; it exits on the first poll whose exit code is not 259.
			if (wait)
			{
				do
				{
					Sleep(100);
					GetExitCodeProcess(proc_info.hProcess, ref exitcode);
				}
				while ((exitcode == 259));
			}

			return ExecuteRet;
		}

		/// <summary>
		/// Returns true when the 128 bit of the byte from GetKeyState is set, which the code takes
		/// as the key being down; e.g. VK_LSHIFT, 160, while left Shift is held.
		/// </summary>
		public static bool KeyState(short VK)
		{
			bool KeyStateRet = false;

			// Masking with 128 leaves only 0 or 128, so the checked cast to byte cannot overflow.
			if (checked((byte)(modExternal.GetKeyState(VK) & 128)) == 128)
			{
				KeyStateRet = true;
			}
			else
			{
				KeyStateRet = false;
			}

			return KeyStateRet;
		}

		/// <summary>
		/// File chooses between two modes. A call with a non-empty File only configures: it stores
		/// File and enabled in the shared fields, deletes any existing file of that name and
		/// returns without writing txt. A call with File empty appends txt as one line to the
		/// configured file. It does nothing if no file was configured or if enabled was false when
		/// the file was configured.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public static void DBG_Print(ref string txt, [Optional] [DefaultParameterValue("")] ref string File, [Optional] [DefaultParameterValue(false)] ref bool enabled)
		{
			if (!string.IsNullOrEmpty(File))
			{
				debugEnabled = enabled;
				debugFile = File;

				// FileSystem.Dir returns the file name when the file exists and an empty string
				// when it doesn't, so Kill runs only on an existing file and each configuration
				// starts a fresh log.
				string existing = FileSystem.Dir(debugFile, FileAttribute.Normal);
				if (!string.IsNullOrEmpty(existing))
				{
					FileSystem.Kill(debugFile);
				}
				// Because of this return, the txt passed with a configuring call is never logged.
				return;
			}

			if (debugEnabled && !string.IsNullOrEmpty(debugFile))
			{
				// File number 1 is opened, written and closed within this call, so it must not be
				// open elsewhere in the program when a line is logged; Append mode creates the
				// file if it is missing.
				FileSystem.FileOpen(1, debugFile, OpenMode.Append, OpenAccess.Write, OpenShare.Default, -1);
				FileSystem.PrintLine(1, txt);
				FileSystem.FileClose(1);
			}
		}

		/// <summary>
		/// Returns pixels per twip for the screen, horizontal by default or vertical when isX is
		/// false. It reads logical pixels per inch from the screen's device context and divides by
		/// the 1440 twips in an inch.
		/// </summary>
		public static double TwipsToPixelsCoeff([Optional] [DefaultParameterValue(true)] ref bool isX)
		{
			double TwipsToPixelsCoeffRet = 0.0D;
			// GetDC(0) gets the device context of the whole screen; it is released below once the
			// single value is read.
			int hdc = modExternal.GetDC(0);
			int PixelsPerInch;

			if (isX)
			{
				PixelsPerInch = modExternal.GetDeviceCaps(hdc, WU_LOGPIXELSX);
			}
			else
			{
				PixelsPerInch = modExternal.GetDeviceCaps(hdc, WU_LOGPIXELSY);
			}

			// The ReleaseDC result overwrites hdc, which is not read again.
			hdc = modExternal.ReleaseDC(0, hdc);
			// The factor is 1/1440; at 96 pixels per inch it gives 96 / 1440 ≈ 0.0667 pixels per
			// twip, so 15 twips make one pixel and 1440 twips make 96 pixels.
			TwipsToPixelsCoeffRet = 0.0006944444444444445D * PixelsPerInch;
			return TwipsToPixelsCoeffRet;
		}
	}
}
