// Stand-in for native MFC/ATL/STL/COM types that are not here: only what Module1 names, as
// empty structs for its pointers. Module1 has no job; it only compiles.
namespace std { struct ol { } struct op { } struct ou { } struct ov { } }
namespace ATL { struct CComBSTR { } struct CImage { } struct CString { } }
namespace MSXML2 { struct IXMLDOMNode { } struct IXMLDOMNodePtr { } }
namespace Microsoft.VisualC.MFC { struct rp { } }

// MFC
struct AFX_EXCEPTION_LINK { } struct AFX_MSGMAP { } struct CBrush { } struct CButton { } struct CDC { }
struct CDWordArray { } struct CDataExchange { } struct CDialog { } struct CGdiObject { } struct CMenu { }
struct COleDataObject { } struct COleDropTarget { } struct COleObjectFactory { } struct CPoint { }
struct CPtrArray { } struct CPtrList { } struct CRect { } struct CRuntimeClass { } struct CStatic { }
struct CWnd { } struct __POSITION { }
// Win32
struct HBITMAP__ { } struct HBRUSH__ { } struct HWND__ { } struct tagCREATESTRUCTA { }
struct tagDRAWITEMSTRUCT { } struct tagMINMAXINFO { } struct tagMSG { } struct tagNMHDR { }
struct tagNMLISTVIEW { } struct tagPOINT { } struct tagRECT { }
// Objective Grid
struct CGXGridCore { } struct CGXRange { } enum GXCmdType { gxDo }
// The method editor's own classes
struct CDataChannelList { } struct CDataPage { } struct CDropTarget { } struct CEditorPropertyPage { }
struct CEventGrid { } struct CEventPage { } struct CExpandedGrid { } struct CGeneralPage { }
struct CGraphicalGradientTableControl { } struct CMethodEditDlg { } struct CMethodEditorGrid { }
struct CoreBSMXmlMethod { }
