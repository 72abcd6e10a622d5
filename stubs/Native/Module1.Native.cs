// Stand-in for the native MFC/ATL/STL/COM functions and renamed thunks that Module1 calls, which
// are not here: declarations only, each throws. Module1 has no job; it only compiles.
unsafe partial class Module1
{
    internal static bool amz;
    static System.Exception StandIn() => new System.NotSupportedException("stand-in for native code that isn't here");

    // Win32, COM and CRT (handles as the int that Module1 passes)
    static int A2WBSTR(sbyte* s, int n) => throw StandIn();
    static int AfxFindResourceHandle(ushort id, int type) => throw StandIn();
    static void AfxTryCleanup() => throw StandIn();
    static int AppendMenuA(int hMenu, uint flags, uint id, sbyte* text) => throw StandIn();
    static int BringWindowToTop(int hWnd) => throw StandIn();
    static int ClientToScreen(int hWnd, tagPOINT* p) => throw StandIn();
    static int CreatePopupMenu() => throw StandIn();
    static int EnableMenuItem(int hMenu, uint id, uint enable) => throw StandIn();
    static int FillRect(int hDC, tagRECT* r, HBRUSH__* brush) => throw StandIn();
    static int GetClientRect(int hWnd, tagRECT* r) => throw StandIn();
    static int GetSubMenu(int hMenu, int pos) => throw StandIn();
    static int GXDiscardNcActivate() => throw StandIn();
    static int InvalidateRect(int hWnd, tagRECT* r, int erase) => throw StandIn();
    static int LoadMenuW(int hInst, ushort id) => throw StandIn();
    /// <summary>
    /// The Win32 OpenClipboard reports failure by returning zero, but this one throws on every
    /// call.
    /// </summary>
    static int OpenClipboard(int hWnd) => throw StandIn();
    static int SendMessageA(HWND__* hWnd, uint msg, uint wParam, int lParam) => throw StandIn();
    static int SysAllocString(char* s) => throw StandIn();
    /// <summary>
    /// The COM SysFreeString does nothing for a null BSTR, but this one throws even for 0.
    /// </summary>
    static void SysFreeString(int bstr) => throw StandIn();
    /// <summary>
    /// The COM SysStringLen gives 0 for a null BSTR, but this one throws for every argument.
    /// </summary>
    static uint SysStringLen(int bstr) => throw StandIn();
    static int UpdateWindow(int hWnd) => throw StandIn();
    static int VarBstrCmp(int a, int b, uint lcid, uint flags) => throw StandIn();
    static void _com_issue_error(int hr) => throw StandIn();
    /// <summary>
    /// The CRT _time64 returns the current time and also stores it through a non-null pointer, but
    /// this one throws instead.
    /// </summary>
    static long _time64(long* t) => throw StandIn();

    // MFC dialog data exchange
    static void DDX_CBIndex(CDataExchange* dx, int id, int* v) => throw StandIn();
    static void DDX_CBString(CDataExchange* dx, int id, ATL.CString* v) => throw StandIn();
    static void DDX_Check(CDataExchange* dx, int id, int* v) => throw StandIn();
    static void DDX_Control(CDataExchange* dx, int id, CWnd* w) => throw StandIn();
    static void DDX_TalrelorXmlFloat(CDataExchange* dx, int id, float* v) => throw StandIn();
    static void DDX_TalrelorXmlInt(CDataExchange* dx, int id, int* v) => throw StandIn();
    static void DDX_Text(CDataExchange* dx, int id, ATL.CString* v) => throw StandIn();

    // Renamed thunks, typed as Module1 calls them
    static void byh(CDataChannelList* c) => throw StandIn();
    static bool byk(CDataChannelList* c) => throw StandIn();
    static void byn(CDataChannelList* c, bool whole) => throw StandIn();
    static int ccc(ATL.CComBSTR* c) => throw StandIn();
    static void cci(int hr) => throw StandIn();
    static void cex(CMethodEditorGrid* c, GXCmdType t, int n) => throw StandIn();
    static void cfg(CMethodEditorGrid* c, GXCmdType t, int n) => throw StandIn();
    static void cfp(CMethodEditorGrid* c, GXCmdType t, int n) => throw StandIn();
    static void cft(CMethodEditorGrid* c, GXCmdType t, int n) => throw StandIn();
    static void cfx(CMethodEditorGrid* c, GXCmdType t, int n) => throw StandIn();
    static void cgl(CMethodEditorGrid* c, bool autoClear) => throw StandIn();
    static void cid() => throw StandIn();
    static void cie() => throw StandIn();
    static AFX_MSGMAP* czy() => throw StandIn();
    static void dah(CDataPage* c) => throw StandIn();
    static AFX_MSGMAP* dba() => throw StandIn();
    static AFX_MSGMAP* dca() => throw StandIn();
    static void dcn(CEventGrid* c) => throw StandIn();
    static AFX_MSGMAP* dec() => throw StandIn();
    static AFX_MSGMAP* dfi() => throw StandIn();
    static void dfs(CExpandedGrid* c) => throw StandIn();
    static void dga(CWnd* c, int x, int y, int cx, int cy, int repaint) => throw StandIn();
    static void dgk(int grid) => throw StandIn();
    static void dgl(int grid) => throw StandIn();
    static void dgm(int grid) => throw StandIn();
    static void dgo(int grid, int start, int end) => throw StandIn();
    static AFX_MSGMAP* dhf() => throw StandIn();
    static void dig(CGeneralPage* c) => throw StandIn();
    static void dim(CGeneralPage* c) => throw StandIn();
    static void dmd(CGeneralPage* c, sbyte* text) => throw StandIn();
    static void dot(CMethodEditDlg* c) => throw StandIn();
    static void dou(int dlg, int n) => throw StandIn();
    static void dph(int dlg) => throw StandIn();
    static void dzg(CWnd* c) => throw StandIn();
    static void* eaf(CGXGridCore* c) => throw StandIn();
    static void ebn(void* p, int v) => throw StandIn();
    static int eda(CWnd* c, int save) => throw StandIn();
    static CWnd* edg(CEditorPropertyPage* c) => throw StandIn();
    static int efk(CWnd* c, int enable) => throw StandIn();
    static int efo(COleDropTarget* c, CWnd* w) => throw StandIn();
    static CRuntimeClass* efr() => throw StandIn();
    static int efs(int method) => throw StandIn();
    static int ego(int events) => throw StandIn();
    static CMenu* egy(int hMenu) => throw StandIn();
    static int egz(CMenu* c, int hMenu) => throw StandIn();
    static int eha(CGXGridCore* c, CGXRange* r, CDWordArray* a) => throw StandIn();
    static int eht(CWnd* c) => throw StandIn();
    static CRuntimeClass* eia() => throw StandIn();
    static int eib(CDialog* c, tagMSG* m) => throw StandIn();
    static int ejh(CWnd* c, int enable) => throw StandIn();
    static void ejr(CStatic* c) => throw StandIn();
}
