internal partial class Module1
{
    /// <summary>
    /// Returns its argument unchanged; cyo does the same for its own type.
    /// </summary>
    internal static unsafe std.op* cyi(std.op* c)
    {
        return c;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cym(MSXML2.IXMLDOMNodePtr* c, int @null)
    {
        if (@null != 0) _com_issue_error(-2147467261);
        byte btmp = (byte)(*(int*)c == 0 ? 1 : 0);
        bool ret;
        ret = ((btmp != 0) ? 0 : 1) != 0;
        return ret;
    }

    internal static unsafe MSXML2.IXMLDOMNode* cyn(MSXML2.IXMLDOMNodePtr* c)
    {
        // A held pointer of 0 goes to _com_issue_error before the cast. A non-null one is returned
        // as the raw interface pointer, with no AddRef or Release made here.
        if (*(int*)c == 0) _com_issue_error(-2147467261);
        MSXML2.IXMLDOMNode* ret = (MSXML2.IXMLDOMNode*)*(int*)c;
        return ret;
    }

    internal static unsafe std.ou* cyo(std.ou* c)
    {
        return c;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cyq(MSXML2.IXMLDOMNodePtr* c, int @null)
    {
        // Uses the same @null check as cym, but the result is the opposite: true only when the
        // held pointer is 0.
        if (@null != 0) _com_issue_error(-2147467261);
        bool ret;
        ret = ((*(int*)c == 0) ? 1 : 0) != 0;
        return ret;
    }

    internal static unsafe void cyr(std.ou* c, std.ol** _Ptr)
    {
        // Empty
    }

    internal static unsafe void cys(std.ou* c, std.ov* _Ptr)
    {
        // Empty
    }

    /// <summary>
    /// Copies the pointer-sized value at value into the slot at _Ptr. A null _Ptr leaves memory
    /// untouched.
    /// </summary>
    internal static unsafe void cyt(std.ou* c, std.ol** _Ptr, std.ol** value)
    {
        std.ol** target = _Ptr;
        std.ol** result;
        if (target != null)
        {
            *(int*)target = *(int*)value;
            result = target;
        }
        else
        {
            result = null;
        }
    }

    internal static unsafe int cyu(COleObjectFactory* c)
    {
        int ret;
        // Yields 1 when the int at offset 36 of the factory is nonzero and 0 otherwise, so any
        // nonzero value collapses to 1.
        ret = ((*(int*)((nint)c + 36) != 0) ? 1 : 0);
        return ret;
    }

    /// <summary>
    /// The window handle comes from offset 32 of the CWnd, the offset every CWnd helper in this
    /// class reads. The reply from SendMessageA is returned as received, and cyw below is
    /// identical.
    /// </summary>
    internal static unsafe int cyv(CWnd* c, uint message, uint wParam, int lParam)
    {
        int ret;
        HWND__* h = (HWND__*)*(int*)((nint)c + 32);
        ret = SendMessageA(h, message, wParam, lParam);
        return ret;
    }

    internal static unsafe int cyw(CWnd* c, uint message, uint wParam, int lParam)
    {
        int ret;
        HWND__* h = (HWND__*)*(int*)((nint)c + 32);
        ret = SendMessageA(h, message, wParam, lParam);
        return ret;
    }

    internal static unsafe void cyx(CWnd* c)
    {
        BringWindowToTop(*(int*)((nint)c + 32));
    }

    /// <summary>
    /// A null source leaves the BSTR null without error. Otherwise A2WBSTR converts the whole
    /// zero-terminated string, since the length is -1. A null result is treated as a failure and
    /// passed to cci with an error code.
    /// </summary>
    internal static unsafe ATL.CComBSTR* ccg(ATL.CComBSTR* c, sbyte* pSrc)
    {
        if (pSrc != null)
        {
            *(int*)c = A2WBSTR(pSrc, -1);
            if (((*(int*)c == 0) ? 1 : 0) != 0) cci(-2147024882);
        }
        else
        {
            *(int*)c = 0;
        }
        ATL.CComBSTR* result = c;
        return result;
    }

    internal static unsafe void cyy(AFX_EXCEPTION_LINK* c)
    {
        AfxTryCleanup();
    }

    /// <summary>
    /// Returns the int stored at offset 8 of the array.
    /// </summary>
    internal static unsafe int cyz(CPtrArray* c)
    {
        int ret;
        ret = *(int*)((nint)c + 8);
        return ret;
    }

    internal static unsafe tagRECT* czb(CRect* c)
    {
        tagRECT* ret;
        ret = (tagRECT*)c;
        return ret;
    }

    /// <summary>
    /// The brush handle is read from offset 4 of the CBrush. A null pBrush passes a null handle to
    /// FillRect instead of being dereferenced. The device context handle comes from offset 4 of the
    /// CDC.
    /// </summary>
    internal static unsafe void czc(CDC* c, tagRECT* lpRect, CBrush* pBrush)
    {
        void* brushHandle;
        if (pBrush == null)
        {
            brushHandle = null;
        }
        else
        {
            brushHandle = (void*)*(int*)((nint)pBrush + 4);
        }
        void* result = (void*)brushHandle;
        FillRect(*(int*)((nint)c + 4), lpRect, (HBRUSH__*)result);
    }

    internal static unsafe void czh(CWnd* c)
    {
        UpdateWindow(*(int*)((nint)c + 32));
    }

    /// <summary>
    /// A null rectangle makes InvalidateRect cover the whole client area; bErase is passed through
    /// unchanged.
    /// </summary>
    internal static unsafe void czi(CWnd* c, int bErase)
    {
        InvalidateRect(*(int*)((nint)c + 32), (tagRECT*)0, bErase);
    }

    /// <summary>
    /// A null object gives a null handle; otherwise the handle is the int at offset 4.
    /// </summary>
    internal static unsafe void* czj(CGdiObject* c)
    {
        void* result;
        if (c == null)
        {
            result = null;
        }
        else
        {
            result = (void*)*(int*)((nint)c + 4);
        }
        void* ret = (void*)result;
        return ret;
    }

    /// <summary>
    /// _time64 returns the current time and also stores it through _Time when _Time is non-null.
    /// </summary>
    internal static unsafe long czl(long* _Time)
    {
        long ret;
        ret = _time64(_Time);
        return ret;
    }

    /// <summary>
    /// Reads the flag byte at offset 152 of the channel list. CDataPage code reaches the same byte
    /// as 616 + 152, because its list sits at offset 616.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool czo(CDataChannelList* c)
    {
        bool ret;
        ret = (*(byte*)((nint)c + 152) != 0);
        return ret;
    }

    internal static unsafe CMethodEditDlg* czp(CDataPage* c)
    {
        CMethodEditDlg* result;
        result = (CMethodEditDlg*)edg((CEditorPropertyPage*)c);
        return result;
    }

    /// <summary>
    /// cid and cie run in that order before amz is set, so amz becoming true means both calls have
    /// returned. dbg, ddt, dez and dgr repeat this exact sequence.
    /// </summary>
    internal static unsafe void czq()
    {
        cid();
        cie();
        amz = true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool czs(CMethodEditDlg* c)
    {
        bool ret;
        ret = ((*(byte*)((nint)c + 796) != 0) ? 1 : 0) != 0;
        return ret;
    }

    /// <summary>
    /// Control 2052 is exchanged twice: its check value goes into the int at offset 592, and its
    /// window is bound to the button at 464, which dag, dam and dap later drive directly. The list
    /// at 616 is the channel list that dae, dag and dap work on.
    /// </summary>
    internal static unsafe void czw(CDataPage* c, CDataExchange* pDX)
    {
        DDX_Control(pDX, 2020, (CWnd*)((nint)c + 240));
        DDX_Control(pDX, 2010, (CWnd*)((nint)c + 616));
        DDX_Check(pDX, 2052, (int*)((nint)c + 592));
        DDX_Control(pDX, 2052, (CWnd*)((nint)c + 464));
    }

    internal static unsafe AFX_MSGMAP* czx(CDataPage* c)
    {
        AFX_MSGMAP* result;
        result = czy();
        return result;
    }

    /// <summary>
    /// Returns what byk reports for the channel list at offset 616.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dae(CDataPage* c)
    {
        bool ret;
        ret = byk((CDataChannelList*)((nint)c + 616));
        return ret;
    }

    /// <summary>
    /// Whole mode starts from the check box at 464, read with message 240, where any nonzero reply
    /// counts as checked. When the channel list flag at 616 + 152 is set, whole mode is forced on
    /// and the box is checked with message 241 and wParam 1, so box and list agree. The result goes
    /// to byn before dah runs, and bShow and nStatus are not read. dam repeats these steps.
    /// </summary>
    internal static unsafe void dag(CDataPage* c, int bShow, uint nStatus)
    {
        bool bWhole;
        bool isChecked;
        HWND__* hWndCheck = (HWND__*)*(int*)((nint)c + 464 + 32);
        if (SendMessageA(hWndCheck, 240u, 0u, 0) != 0)
        {
            isChecked = true;
        }
        else
        {
            isChecked = false;
        }
        bWhole = isChecked;
        if (*(byte*)((nint)c + 616 + 152) != 0)
        {
            bWhole = true;
            HWND__* hWndSetCheck = (HWND__*)*(int*)((nint)c + 464 + 32);
            SendMessageA(hWndSetCheck, 241u, 1u, 0);
        }
        byn((CDataChannelList*)((nint)c + 616), bWhole);
        dah(c);
    }

    /// <summary>
    /// A pos of -1 returns false without sending a message. Otherwise message 4140 asks the list
    /// control about item pos with mask 61440. Only a reply exactly equal to 8192 gives true; for
    /// example, 4096 or 12288 gives false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dak(CDataPage* c, int pos)
    {
        bool result;
        if (pos == -1)
        {
            result = false;
        }
        else
        {
            uint h;
            HWND__* hWndList = (HWND__*)*(int*)((nint)c + 616 + 32);
            h = ((uint)SendMessageA(hWndList, 4140u, (uint)pos, 61440));
            bool ret;
            ret = ((h == 8192u) ? 1 : 0) != 0;
            result = ret;
        }
        return result;
    }

    internal static unsafe void dam(CDataPage* c)
    {
        bool bWhole;
        bool isChecked;
        HWND__* hWndCheck = (HWND__*)*(int*)((nint)c + 464 + 32);
        if (SendMessageA(hWndCheck, 240u, 0u, 0) != 0)
        {
            isChecked = true;
        }
        else
        {
            isChecked = false;
        }
        bWhole = isChecked;
        if (*(byte*)((nint)c + 616 + 152) != 0)
        {
            bWhole = true;
            HWND__* hWndSetCheck = (HWND__*)*(int*)((nint)c + 464 + 32);
            SendMessageA(hWndSetCheck, 241u, 1u, 0);
        }
        byn((CDataChannelList*)((nint)c + 616), bWhole);
        dah(c);
    }

    /// <summary>
    /// Sets *pResult to 1 when the bit of value 2 is set in the int at offset 20 of the
    /// notification, and to 0 otherwise; c is not read.
    /// </summary>
    internal static unsafe void dan(CDataPage* c, tagNMHDR* pNMHDR, int* pResult)
    {
        tagNMLISTVIEW* pNMListView = (tagNMLISTVIEW*)pNMHDR;
        if ((*(int*)((nint)pNMListView + 20) & 2) != 0)
        {
            *pResult = 1;
        }
        else
        {
            *pResult = 0;
        }
    }

    /// <summary>
    /// When edg returns null, dot is skipped.
    /// </summary>
    internal static unsafe void dao(CDataPage* c)
    {
        CMethodEditDlg* result;
        result = (CMethodEditDlg*)edg((CEditorPropertyPage*)c);
        CMethodEditDlg* pMethodEditDlg = result;
        if (pMethodEditDlg != null)
        {
            dot(pMethodEditDlg);
        }
    }

    /// <summary>
    /// byh runs on the channel list before the flag at 616 + 152 is read. efk enables the check box
    /// at 464 only while that flag is zero. The notification result is 0 in every case.
    /// </summary>
    internal static unsafe void dap(CDataPage* c, tagNMHDR* pNMHDR, int* pResult)
    {
        int enableTrack;
        byh((CDataChannelList*)((nint)c + 616));
        if (*(byte*)((nint)c + 616 + 152) == 0)
        {
            enableTrack = 1;
        }
        else
        {
            enableTrack = 0;
        }
        efk((CWnd*)((nint)c + 464), enableTrack);
        *pResult = 0;
    }

    /// <summary>
    /// nCheck is sent unchanged with message 241; das reads the state back with message 240.
    /// </summary>
    internal static unsafe void dar(CButton* c, int nCheck)
    {
        HWND__* h = (HWND__*)*(int*)((nint)c + 32);
        SendMessageA(h, 241u, (uint)nCheck, 0);
    }

    internal static unsafe int das(CButton* c)
    {
        int ret;
        HWND__* h = (HWND__*)*(int*)((nint)c + 32);
        ret = SendMessageA(h, 240u, 0u, 0);
        return ret;
    }

    internal static unsafe CRuntimeClass* dat()
    {
        CRuntimeClass* result;
        result = efr();
        return result;
    }

    internal static unsafe AFX_MSGMAP* daz(CDropTarget* c)
    {
        AFX_MSGMAP* result;
        result = dba();
        return result;
    }

    /// <summary>
    /// Returns 1 whatever the window, data object, key state or point; dbd below does the same.
    /// </summary>
    internal static unsafe uint dbb(CDropTarget* c, CWnd* pWnd, COleDataObject* pDataObject, uint dwKeyState, CPoint point)
    {
        uint ret;
        ret = 1u;
        return ret;
    }

    internal static unsafe void dbc(CDropTarget* c, CWnd* pWnd)
    {
        efo((COleDropTarget*)c, pWnd);
    }

    internal static unsafe uint dbd(CDropTarget* c, CWnd* pWnd, COleDataObject* pDataObject, uint dwKeyState, CPoint point)
    {
        uint ret;
        ret = 1u;
        return ret;
    }

    /// <summary>
    /// Opens the clipboard for the window handle at offset 32 and returns OpenClipboard's result.
    /// </summary>
    internal static unsafe int dbf(CWnd* c)
    {
        int ret;
        ret = OpenClipboard(*(int*)((nint)c + 32));
        return ret;
    }

    internal static unsafe void dbg()
    {
        cid();
        cie();
        amz = true;
    }

    /// <summary>
    /// The offsets -128 and +128 cancel, so eha receives c itself as the grid core, while the grid
    /// helpers below pass c + 128.
    /// </summary>
    internal static unsafe int dbt(CEventGrid* c, CGXRange* sortRange, CDWordArray* awRowIndex)
    {
        int result;
        result = eha((CGXGridCore*)((nint)c - 128 + 128), sortRange, awRowIndex);
        return result;
    }

    internal static unsafe void dbw(CEventGrid* c)
    {
        dcn(c);
    }

    internal static unsafe AFX_MSGMAP* dbz(CEventGrid* c)
    {
        AFX_MSGMAP* result;
        result = dca();
        return result;
    }

    /// <summary>
    /// ebn is called with 1 on the object from eaf before the gxDo command cfp, and with 0 after
    /// it, so the command runs inside that bracket. dce, dcp and dcq follow the same pattern with
    /// cex, cft and cfx.
    /// </summary>
    internal static unsafe void dcd(CEventGrid* c)
    {
        ebn(eaf((CGXGridCore*)((nint)c + 128)), 1);
        cfp((CMethodEditorGrid*)c, GXCmdType.gxDo, 0);
        ebn(eaf((CGXGridCore*)((nint)c + 128)), 0);
    }

    internal static unsafe void dce(CEventGrid* c)
    {
        ebn(eaf((CGXGridCore*)((nint)c + 128)), 1);
        cex((CMethodEditorGrid*)c, GXCmdType.gxDo, 0);
        ebn(eaf((CGXGridCore*)((nint)c + 128)), 0);
    }

    /// <summary>
    /// Runs the same bracket around cfg, but the whole sequence, both ebn calls included, is
    /// skipped when the int at offset 1908 is 0.
    /// </summary>
    internal static unsafe void dcm(CEventGrid* c)
    {
        if (*(int*)((nint)c + 1908) != 0)
        {
            ebn(eaf((CGXGridCore*)((nint)c + 128)), 1);
            cfg((CMethodEditorGrid*)c, GXCmdType.gxDo, 0);
            ebn(eaf((CGXGridCore*)((nint)c + 128)), 0);
        }
    }

    internal static unsafe void dcp(CEventGrid* c)
    {
        ebn(eaf((CGXGridCore*)((nint)c + 128)), 1);
        cft((CMethodEditorGrid*)c, GXCmdType.gxDo, 0);
        ebn(eaf((CGXGridCore*)((nint)c + 128)), 0);
    }

    internal static unsafe void dcq(CEventGrid* c)
    {
        ebn(eaf((CGXGridCore*)((nint)c + 128)), 1);
        cfx((CMethodEditorGrid*)c, GXCmdType.gxDo, 0);
        ebn(eaf((CGXGridCore*)((nint)c + 128)), 0);
    }

    /// <summary>
    /// The parent page is stored at 2008 and the method at 1992. A null p falls back to the method
    /// pointer at offset 808 of the dialog that edg returns for the parent. If edg gives null, the
    /// method stays 0. dda derives its fields from whatever method is stored, so it must run after
    /// both stores.
    /// </summary>
    internal static unsafe void dcz(CEventGrid* c, CEditorPropertyPage* pParent, CoreBSMXmlMethod* p)
    {
        *(int*)((nint)c + 2008) = (int)pParent;
        *(int*)((nint)c + 1992) = (int)p;
        if (*(int*)((nint)c + 1992) == 0)
        {
            CMethodEditDlg* result;
            result = (CMethodEditDlg*)edg((CEditorPropertyPage*)*(int*)((nint)c + 2008));
            CMethodEditDlg* pMethodEditDlg = result;
            if (pMethodEditDlg != null)
            {
                CoreBSMXmlMethod* pMethod;
                pMethod = (CoreBSMXmlMethod*)*(int*)((nint)pMethodEditDlg + 808);
                *(int*)((nint)c + 1992) = (int)pMethod;
            }
        }
        dda(c);
    }

    /// <summary>
    /// efs receives the stored method even when it is 0, and its status goes to offset 1996. With a
    /// method, 2000 holds the address 4832 bytes into it and 1904 gets ego of that address; a
    /// method at 4096 gives 4096 + 4832 = 8928. Without a method, 2000 is cleared and 1904 is set
    /// to 1.
    /// </summary>
    internal static unsafe void dda(CEventGrid* c)
    {
        int nStatus;
        nStatus = efs(*(int*)((nint)c + 1992));
        *(int*)((nint)c + 1996) = nStatus;
        if (*(int*)((nint)c + 1992) != 0)
        {
            *(int*)((nint)c + 2000) = *(int*)((nint)c + 1992) + 4832;
            *(int*)((nint)c + 1904) = ego(*(int*)((nint)c + 2000));
        }
        else
        {
            *(int*)((nint)c + 2000) = 0;
            *(int*)((nint)c + 1904) = 1;
        }
    }

    /// <summary>
    /// VarBstrCmp reports equality as 1, so the result is true only for strings equal under locale
    /// 1024 with no flags. Less-than and greater-than results give false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ddg(ATL.CComBSTR* c, ATL.CComBSTR* bstrSrc)
    {
        bool ret;
        ret = ((VarBstrCmp(*(int*)c, *(int*)bstrSrc, 1024u, 0u) == 1) ? 1 : 0) != 0;
        return ret;
    }

    /// <summary>
    /// SysStringLen counts characters from the BSTR's length prefix, so embedded zero characters
    /// are counted and a null BSTR gives 0.
    /// </summary>
    internal static unsafe uint ddh(ATL.CComBSTR* c)
    {
        uint ret;
        ret = SysStringLen(*(int*)c);
        return ret;
    }

    /// <summary>
    /// Takes over src's BSTR pointer and zeroes src, so only c holds the string afterwards; nothing
    /// is copied or freed.
    /// </summary>
    internal static unsafe ATL.CComBSTR* enf(ATL.CComBSTR* c, ATL.CComBSTR* src)
    {
        *(int*)c = *(int*)src;
        *(int*)src = 0;
        return c;
    }

    /// <summary>
    /// Returns the pointer at offset 4 of the list as a position.
    /// </summary>
    internal static unsafe __POSITION* ddi(CPtrList* c)
    {
        __POSITION* ret;
        ret = (__POSITION*)*(int*)((nint)c + 4);
        return ret;
    }

    internal static unsafe void ddj(CWnd* c, tagPOINT* lpPoint)
    {
        ClientToScreen(*(int*)((nint)c + 32), lpPoint);
    }

    /// <summary>
    /// The menu handle is read from offset 4 of the CMenu, as in ddl and ddm. EnableMenuItem's
    /// return value is passed back as uint.
    /// </summary>
    internal static unsafe uint ddk(CMenu* c, uint nIDEnableItem, uint nEnable)
    {
        uint ret;
        ret = (uint)EnableMenuItem(*(int*)((nint)c + 4), nIDEnableItem, nEnable);
        return ret;
    }

    /// <summary>
    /// The handle from GetSubMenu is wrapped through egy, and its result is returned.
    /// </summary>
    internal static unsafe CMenu* ddl(CMenu* c, int nPos)
    {
        CMenu* ret;
        ret = egy(GetSubMenu(*(int*)((nint)c + 4), nPos));
        return ret;
    }

    internal static unsafe int ddm(CMenu* c, uint nFlags, uint nIDNewItem, sbyte* lpszNewItem)
    {
        int ret;
        ret = AppendMenuA(*(int*)((nint)c + 4), nFlags, nIDNewItem, lpszNewItem);
        return ret;
    }

    /// <summary>
    /// The handle from CreatePopupMenu is passed to egz together with the menu, and egz's return
    /// value is returned. ddo does the same with a menu loaded from the module that
    /// AfxFindResourceHandle picks for resource nIDResource of type 4.
    /// </summary>
    internal static unsafe int ddn(CMenu* c)
    {
        int ret;
        ret = egz(c, CreatePopupMenu());
        return ret;
    }

    internal static unsafe int ddo(CMenu* c, uint nIDResource)
    {
        int ret;
        ret = egz(c, LoadMenuW(AfxFindResourceHandle((ushort)nIDResource, 4), (ushort)nIDResource));
        return ret;
    }

    /// <summary>
    /// Move assignment. When the two BSTRs differ, c's old string is freed, src's pointer moves
    /// into c, and src is zeroed. When both already hold the same pointer, nothing changes and src
    /// keeps its pointer.
    /// </summary>
    internal static unsafe ATL.CComBSTR* emy(ATL.CComBSTR* c, ATL.CComBSTR* src)
    {
        if (*(int*)c != *(int*)src)
        {
            SysFreeString(*(int*)c);
            *(int*)c = *(int*)src;
            *(int*)src = 0;
        }
        ATL.CComBSTR* result = c;
        return result;
    }

    /// <summary>
    /// As in the narrow overload, a null source gives a null BSTR without error. SysAllocString
    /// copies up to the terminating zero, and a null result goes to cci.
    /// </summary>
    internal static unsafe ATL.CComBSTR* ccg(ATL.CComBSTR* c, char* pSrc)
    {
        if (pSrc == null)
        {
            *(int*)c = 0;
        }
        else
        {
            *(int*)c = SysAllocString(pSrc);
            if (((*(int*)c == 0) ? 1 : 0) != 0) cci(-2147024882);
        }
        ATL.CComBSTR* result = c;
        return result;
    }

    /// <summary>
    /// ccc copies src. A null copy is reported through cci only when src itself was non-null, so
    /// copying a null BSTR quietly yields a null BSTR.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComBSTR* ccg(ATL.CComBSTR* c, ATL.CComBSTR* src)
    {
        *(int*)c = ccc(src);
        if (((*(int*)src == 0) ? 1 : 0) == 0)
        {
            if (((*(int*)c == 0) ? 1 : 0) != 0) cci(-2147024882);
        }
        ATL.CComBSTR* result = c;
        return result;
    }

    /// <summary>
    /// The old string is freed before conversion, so a failed conversion leaves c null. A null pSrc
    /// gives a null BSTR without error, while a null result from a non-null pSrc goes to cci.
    /// </summary>
    internal static unsafe ATL.CComBSTR* cce(ATL.CComBSTR* c, sbyte* pSrc)
    {
        SysFreeString(*(int*)c);
        *(int*)c = A2WBSTR(pSrc, -1);
        if (((*(int*)c == 0) ? 1 : 0) != 0 && pSrc != null) cci(-2147024882);
        ATL.CComBSTR* result = c;
        return result;
    }

    internal static unsafe CMethodEditDlg* dds(CEventPage* c)
    {
        CMethodEditDlg* result;
        result = (CMethodEditDlg*)edg((CEditorPropertyPage*)c);
        return result;
    }

    internal static unsafe void ddt()
    {
        cid();
        cie();
        amz = true;
    }

    /// <summary>
    /// Control 2047 is bound both as a window at offset 240 and as a check value at 752, which deo
    /// reads later. The combo boxes 2059, 2060 and 2061 exchange their indexes into 760, 764 and
    /// 768. Control 2181 exchanges only a check value, at 756.
    /// </summary>
    internal static unsafe void ddy(CEventPage* c, CDataExchange* pDX)
    {
        DDX_Control(pDX, 2047, (CWnd*)((nint)c + 240));
        DDX_Control(pDX, 2061, (CWnd*)((nint)c + 368));
        DDX_Control(pDX, 2060, (CWnd*)((nint)c + 496));
        DDX_Control(pDX, 2059, (CWnd*)((nint)c + 624));
        DDX_Check(pDX, 2047, (int*)((nint)c + 752));
        DDX_CBIndex(pDX, 2059, (int*)((nint)c + 760));
        DDX_CBIndex(pDX, 2060, (int*)((nint)c + 764));
        DDX_CBIndex(pDX, 2061, (int*)((nint)c + 768));
        DDX_Control(pDX, 2020, (CWnd*)((nint)c + 776));
        DDX_Check(pDX, 2181, (int*)((nint)c + 756));
    }

    internal static unsafe AFX_MSGMAP* deb(CEventPage* c)
    {
        AFX_MSGMAP* result;
        result = dec();
        return result;
    }

    /// <summary>
    /// When GXDiscardNcActivate returns nonzero, the method returns 1 at once and eht is not
    /// called.
    /// </summary>
    internal static unsafe int dek(CEventPage* c, int bActive)
    {
        int result;
        if (GXDiscardNcActivate() != 0)
        {
            result = 1;
        }
        else
        {
            result = eht((CWnd*)c);
        }
        return result;
    }

    /// <summary>
    /// Flips the check box at offset 240. Any nonzero state read with message 240 becomes 0, and 0
    /// becomes 1, which is sent back with message 241.
    /// </summary>
    internal static unsafe void dem(CEventPage* c)
    {
        int newCheck;
        HWND__* hWndSet;
        int currentCheck;
        HWND__* hWndGet = (HWND__*)*(int*)((nint)c + 240 + 32);
        currentCheck = SendMessageA(hWndGet, 240u, 0u, 0);
        if (currentCheck == 0)
        {
            newCheck = 1;
        }
        else
        {
            newCheck = 0;
        }
        hWndSet = (HWND__*)*(int*)((nint)c + 240 + 32);
        SendMessageA(hWndSet, 241u, (uint)newCheck, 0);
    }

    /// <summary>
    /// Work happens only when the int at offset 788 of the dialog from edg is nonzero; the local
    /// readOnly is 1 exactly when that field is 0. Then eda(c, 1) runs, cgl receives true when the
    /// check value at 752 is nonzero, and des hands over to the dialog through dot. dep and deq use
    /// the same guard without the cgl step.
    /// </summary>
    internal static unsafe void deo(CEventPage* c)
    {
        int readOnly;
        if (*(int*)((nint)edg((CEditorPropertyPage*)c) + 788) == 0)
        {
            readOnly = 1;
        }
        else
        {
            readOnly = 0;
        }
        if (readOnly == 0)
        {
            eda((CWnd*)c, 1);
            bool bAutoClear;
            if (*(int*)((nint)c + 752) != 0)
            {
                bAutoClear = true;
            }
            else
            {
                bAutoClear = false;
            }
            cgl((CMethodEditorGrid*)((nint)c + 920), bAutoClear);
            des(c);
        }
    }

    internal static unsafe void dep(CEventPage* c)
    {
        int readOnly;
        if (*(int*)((nint)edg((CEditorPropertyPage*)c) + 788) == 0)
        {
            readOnly = 1;
        }
        else
        {
            readOnly = 0;
        }
        if (readOnly == 0)
        {
            eda((CWnd*)c, 1);
            des(c);
        }
    }

    internal static unsafe void deq(CEventPage* c)
    {
        int readOnly;
        if (*(int*)((nint)edg((CEditorPropertyPage*)c) + 788) == 0)
        {
            readOnly = 1;
        }
        else
        {
            readOnly = 0;
        }
        if (readOnly == 0)
        {
            eda((CWnd*)c, 1);
            des(c);
        }
    }

    /// <summary>
    /// dot runs only when edg returns a non-null dialog.
    /// </summary>
    internal static unsafe void des(CEventPage* c)
    {
        CMethodEditDlg* result;
        result = (CMethodEditDlg*)edg((CEditorPropertyPage*)c);
        CMethodEditDlg* pMethodEditDlg = result;
        if (pMethodEditDlg != null)
        {
            dot(pMethodEditDlg);
        }
    }

    internal static unsafe int deu(CWnd* c, int bActive)
    {
        int result;
        result = eht(c);
        return result;
    }

    /// <summary>
    /// Returns the dialog pointer stored at offset 192; dhu, dhx and dic read the same field.
    /// </summary>
    internal static unsafe CMethodEditDlg* dey(CGeneralPage* c)
    {
        CMethodEditDlg* result;
        result = (CMethodEditDlg*)*(int*)((nint)c + 192);
        return result;
    }

    internal static unsafe void dez()
    {
        cid();
        cie();
        amz = true;
    }

    internal static unsafe CRuntimeClass* dfa()
    {
        CRuntimeClass* ret;
        ret = eia();
        return ret;
    }

    internal static unsafe void dfg(CExpandedGrid* c, CDataExchange* pDX)
    {
        // Empty
    }

    internal static unsafe AFX_MSGMAP* dfh(CExpandedGrid* c)
    {
        AFX_MSGMAP* result;
        result = dfi();
        return result;
    }

    internal static unsafe void dfl(CExpandedGrid* c)
    {
        eda((CWnd*)c, 1);
    }

    internal static unsafe void dfm(CExpandedGrid* c, uint nFlags, CPoint point)
    {
        CPoint pt = point;
        eht((CWnd*)c);
    }

    /// <summary>
    /// A -1 from eht is passed on as -1; any other value becomes 0.
    /// </summary>
    internal static unsafe int dfn(CExpandedGrid* c, tagCREATESTRUCTA* lpCreateStruct)
    {
        int result;
        if (eht((CWnd*)c) == -1)
        {
            result = -1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int dfp(CExpandedGrid* c, tagMSG* pMsg)
    {
        int ret;
        ret = eib((CDialog*)c, pMsg);
        return ret;
    }

    /// <summary>
    /// Offsets 24, 28 and 32 of MINMAXINFO are the minimum tracking width, minimum tracking height
    /// and maximum tracking width. When the width stored at 168 is positive, both tracking widths
    /// take it, which fixes the window width; 640 gives a fixed width of 640. Zero or a negative
    /// value leaves both widths unchanged. The minimum tracking height is set to 300 in every case.
    /// </summary>
    internal static unsafe void dfq(CExpandedGrid* c, tagMINMAXINFO* lpMMI)
    {
        if (*(int*)((nint)c + 168) > 0)
        {
            *(int*)((nint)lpMMI + 24) = *(int*)((nint)c + 168);
            *(int*)((nint)lpMMI + 32) = *(int*)((nint)c + 168);
        }
        *(int*)((nint)lpMMI + 28) = 300;
    }

    /// <summary>
    /// dfs runs only while the byte at offset 2280 is zero.
    /// </summary>
    internal static unsafe void dfv(CExpandedGrid* c, uint nState, CWnd* pWndOther, int bMinimized)
    {
        if (*(byte*)((nint)c + 2280) == 0)
        {
            dfs(c);
        }
    }

    internal static unsafe void dfw(CWnd* c, uint nType, int cx, int cy)
    {
        eht(c);
    }

    internal static unsafe int dfx(CWnd* c, tagCREATESTRUCTA* lpCreateStruct)
    {
        int ret;
        ret = eht(c);
        return ret;
    }

    internal static unsafe void dfy(CWnd* c, uint nFlags, CPoint point)
    {
        eht(c);
    }

    internal static unsafe tagRECT* dfz(CRect* c)
    {
        tagRECT* ret;
        ret = (tagRECT*)c;
        return ret;
    }

    /// <summary>
    /// Converts the right and bottom edges into width and height for the six-argument overload.
    /// Left 10, top 20, right 110, bottom 70 becomes x 10, y 20, width 100, height 50.
    /// </summary>
    internal static unsafe void dga(CWnd* c, tagRECT* lpRect, int bRepaint)
    {
        dga(c, *(int*)lpRect, *(int*)((nint)lpRect + 4), *(int*)((nint)lpRect + 8) - *(int*)lpRect, *(int*)((nint)lpRect + 12) - *(int*)((nint)lpRect + 4), bRepaint);
    }

    /// <summary>
    /// Height is bottom minus top: top 20 and bottom 70 give 50. A rectangle whose bottom lies
    /// above its top gives a negative value.
    /// </summary>
    internal static unsafe int dgb(CRect* c)
    {
        int ret;
        ret = *(int*)((nint)c + 12) - *(int*)((nint)c + 4);
        return ret;
    }

    /// <summary>
    /// Stores x at offset 0 and y at offset 4; the parameterless overload below sets both to zero.
    /// </summary>
    internal static unsafe CPoint* dgc(CPoint* c, int initX, int initY)
    {
        *(int*)c = initX;
        *(int*)((nint)c + 4) = initY;
        return c;
    }

    internal static unsafe CPoint* dgc(CPoint* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        return c;
    }

    internal static unsafe void dgd(CWnd* c, tagRECT* lpRect)
    {
        GetClientRect(*(int*)((nint)c + 32), lpRect);
    }

    internal static unsafe void dgr()
    {
        cid();
        cie();
        amz = true;
    }

    /// <summary>
    /// Returns the bitmap handle stored at offset 4 of the image.
    /// </summary>
    internal static unsafe HBITMAP__* dgs(ATL.CImage* c)
    {
        HBITMAP__* ret;
        ret = (HBITMAP__*)*(int*)((nint)c + 4);
        return ret;
    }

    internal static unsafe void dgw(CGraphicalGradientTableControl* c)
    {
        ejr((CStatic*)c);
    }

    internal static unsafe void dgx(Microsoft.VisualC.MFC.rp* c)
    {
        dzg((CWnd*)c);
    }

    /// <summary>
    /// Several IDs are exchanged twice, once as a value and once as a control. For example, 2021
    /// goes to the int at 1316 through the XML int exchange and is bound as a window at 776. dil
    /// later uses many of the controls bound here.
    /// </summary>
    internal static unsafe void dha(CGeneralPage* c, CDataExchange* pDX)
    {
        DDX_Control(pDX, 2201, (CWnd*)((nint)c + 2040));
        DDX_Control(pDX, 2055, (CWnd*)((nint)c + 392));
        DDX_Control(pDX, 2053, (CWnd*)((nint)c + 264));
        DDX_Control(pDX, 2051, (CWnd*)((nint)c + 520));
        DDX_Control(pDX, 2019, (CWnd*)((nint)c + 904));
        DDX_Control(pDX, 2057, (CWnd*)((nint)c + 1368));
        DDX_Control(pDX, 2058, (CWnd*)((nint)c + 1496));
        DDX_Control(pDX, 2202, (CWnd*)((nint)c + 2168));
        DDX_TalrelorXmlInt(pDX, 2021, (int*)((nint)c + 1316));
        DDX_TalrelorXmlInt(pDX, 2028, (int*)((nint)c + 1320));
        DDX_Control(pDX, 2028, (CWnd*)((nint)c + 648));
        DDX_Control(pDX, 2021, (CWnd*)((nint)c + 776));
        DDX_TalrelorXmlFloat(pDX, 2051, (float*)((nint)c + 1324));
        DDX_CBString(pDX, 2053, (ATL.CString*)((nint)c + 1336));
        DDX_CBString(pDX, 2055, (ATL.CString*)((nint)c + 1344));
        DDX_Text(pDX, 2022, (ATL.CString*)((nint)c + 1352));
        DDX_Text(pDX, 2029, (ATL.CString*)((nint)c + 1356));
        DDX_Text(pDX, 2009, (ATL.CString*)((nint)c + 1360));
        DDX_CBIndex(pDX, 2057, (int*)((nint)c + 1328));
        DDX_CBIndex(pDX, 2058, (int*)((nint)c + 1332));
        DDX_Control(pDX, 2189, (CWnd*)((nint)c + 1752));
        DDX_Control(pDX, 2020, (CWnd*)((nint)c + 1624));
        DDX_Control(pDX, 2012, (CWnd*)((nint)c + 3584));
        DDX_Control(pDX, 2196, (CWnd*)((nint)c + 3744));
        DDX_Control(pDX, 2022, (CWnd*)((nint)c + 2552));
        DDX_Control(pDX, 2029, (CWnd*)((nint)c + 2680));
        DDX_TalrelorXmlInt(pDX, 2180, (int*)((nint)c + 3576));
        DDX_Control(pDX, 2198, (CWnd*)((nint)c + 6864));
        DDX_Control(pDX, 2180, (CWnd*)((nint)c + 2936));
        DDX_Control(pDX, 2206, (CWnd*)((nint)c + 3064));
        DDX_Control(pDX, 2208, (CWnd*)((nint)c + 3192));
        DDX_Control(pDX, 2209, (CWnd*)((nint)c + 2808));
        DDX_Control(pDX, 2211, (CWnd*)((nint)c + 3320));
        DDX_Control(pDX, 2210, (CWnd*)((nint)c + 3448));
        DDX_Control(pDX, 2403, (CWnd*)((nint)c + 5992));
        DDX_Control(pDX, 2400, (CWnd*)((nint)c + 6120));
        DDX_Control(pDX, 2401, (CWnd*)((nint)c + 6248));
        DDX_Control(pDX, 2402, (CWnd*)((nint)c + 6376));
        DDX_Control(pDX, 2404, (CWnd*)((nint)c + 6504));
        DDX_Check(pDX, 2404, (int*)((nint)c + 6632));
        // Control 2200 is bound to offset 7136 only when the byte at 2884 of the dialog returned
        // by edg is zero.
        if (*(byte*)((nint)edg((CEditorPropertyPage*)c) + 2884) == 0)
        {
            DDX_Control(pDX, 2200, (CWnd*)((nint)c + 7136));
        }
    }

    internal static unsafe AFX_MSGMAP* dhe(CGeneralPage* c)
    {
        AFX_MSGMAP* result;
        result = dhf();
        return result;
    }

    internal static unsafe void dhu(CGeneralPage* c)
    {
        CMethodEditDlg* result;
        result = (CMethodEditDlg*)*(int*)((nint)c + 192);
        CMethodEditDlg* pMethodEditDlg = result;
        if (pMethodEditDlg != null)
        {
            dot(pMethodEditDlg);
        }
    }

    internal static unsafe void dhx(CGeneralPage* c)
    {
        dou(*(int*)((nint)c + 192), 1);
    }

    internal static unsafe void dic(CGeneralPage* c)
    {
        dph(*(int*)((nint)c + 192));
    }

    /// <summary>
    /// Toggles the int at 6992 between 0 and 1; any nonzero value counts as set and becomes 0.
    /// Switching on runs dig and then dil before dgl on the object at 7128. Switching off runs dgm
    /// first and dim last. Each call on the 7128 object is skipped when that pointer is 0.
    /// </summary>
    internal static unsafe void did(CGeneralPage* c)
    {
        int toggled;
        if (*(int*)((nint)c + 6992) == 0)
        {
            toggled = 1;
        }
        else
        {
            toggled = 0;
        }
        *(int*)((nint)c + 6992) = toggled;
        if (*(int*)((nint)c + 6992) != 0)
        {
            dig(c);
            dil(c);
            if (*(int*)((nint)c + 7128) != 0)
            {
                dgl(*(int*)((nint)c + 7128));
            }
        }
        else
        {
            if (*(int*)((nint)c + 7128) != 0)
            {
                dgm(*(int*)((nint)c + 7128));
            }
            dim(c);
        }
    }

    /// <summary>
    /// Forwards to dgk only when the object pointer at 7128 is nonzero; dii does the same with dgo,
    /// passing start and end unchanged.
    /// </summary>
    internal static unsafe void dih(CGeneralPage* c)
    {
        if (*(int*)((nint)c + 7128) != 0)
        {
            dgk(*(int*)((nint)c + 7128));
        }
    }

    internal static unsafe void dii(CGeneralPage* c, int start, int end)
    {
        if (*(int*)((nint)c + 7128) != 0)
        {
            dgo(*(int*)((nint)c + 7128), start, end);
        }
    }

    internal static unsafe void dij(CGraphicalGradientTableControl* c, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
    }

    /// <summary>
    /// A null page is skipped; a non-null one is passed to dmd as a CGeneralPage together with
    /// text.
    /// </summary>
    internal static unsafe void dik(CEditorPropertyPage* editorPropertyPage, sbyte* text)
    {
        if (editorPropertyPage != null)
        {
            dmd((CGeneralPage*)editorPropertyPage, text);
        }
    }

    /// <summary>
    /// Calls ejh with 0 on 18 of the controls bound in dha. Others bound there, such as those at
    /// 3064 and 2936, are not passed.
    /// </summary>
    internal static unsafe void dil(CGeneralPage* c)
    {
        ejh((CWnd*)((nint)c + 1368), 0);
        ejh((CWnd*)((nint)c + 1496), 0);
        ejh((CWnd*)((nint)c + 264), 0);
        ejh((CWnd*)((nint)c + 392), 0);
        ejh((CWnd*)((nint)c + 3584), 0);
        ejh((CWnd*)((nint)c + 2040), 0);
        ejh((CWnd*)((nint)c + 2168), 0);
        ejh((CWnd*)((nint)c + 648), 0);
        ejh((CWnd*)((nint)c + 776), 0);
        ejh((CWnd*)((nint)c + 2552), 0);
        ejh((CWnd*)((nint)c + 2680), 0);
        ejh((CWnd*)((nint)c + 520), 0);
        ejh((CWnd*)((nint)c + 3192), 0);
        ejh((CWnd*)((nint)c + 2808), 0);
        ejh((CWnd*)((nint)c + 3320), 0);
        ejh((CWnd*)((nint)c + 3448), 0);
        ejh((CWnd*)((nint)c + 904), 0);
        ejh((CWnd*)((nint)c + 6504), 0);
    }
}
