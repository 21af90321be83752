/*
 * Declares three COM interfaces, identified by their IIDs and derived from IUnknown, which the
 * help browser's MSHTML host calls back through. Each interface keeps the vtable order of its
 * declaration.
 */
namespace Cognex.GalnoRia.DataMan.UI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The OLE and MSHTML host interfaces that the main window implements to host the help
    /// browser (declared as in the Windows SDK; method order is the vtable order).
    /// </summary>
    [ComImport, Guid("00000118-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleClientSite
    {
        void SaveObject();
        void GetMoniker(uint dwAssign, uint dwWhichMoniker, ref object ppmk);
        void GetContainer(ref object ppContainer);
        void ShowObject();
        void OnShowWindow(bool fShow);
        void RequestNewObjectLayout();
    }

    /// <summary>
    /// IOleDocumentSite has one method, ActivateMe, through which a document object asks its site
    /// to activate a view.
    /// </summary>
    [ComImport, Guid("B722BCC7-4E68-101B-A2BC-00AA00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleDocumentSite
    {
        void ActivateMe(ref object pViewToActivate);
    }

    [ComImport, Guid("BD3F23C0-D43E-11CF-893B-00AA00BDCE1A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocHostUIHandler
    {
        /// <summary>
        /// With PreserveSig the HRESULT is returned as is; in MSHTML, 0 (S_OK) means the host
        /// handled the context menu and S_FALSE lets the default menu show.
        /// </summary>
        [PreserveSig]
        uint ShowContextMenu(uint dwID, ref mshtml.tagPOINT ppt, [MarshalAs(UnmanagedType.IUnknown)] object pcmdtReserved, [MarshalAs(UnmanagedType.IDispatch)] object pdispReserved);
        /// <summary>
        /// The host fills in the DOCHOSTUIINFO structure passed by reference to set MSHTML's UI
        /// flags.
        /// </summary>
        void GetHostInfo(ref DOCHOSTUIINFO pInfo);
        void ShowUI(uint dwID, ref object pActiveObject, ref object pCommandTarget, ref object pFrame, ref object pDoc);
        void HideUI();
        void UpdateUI();
        void EnableModeless(int fEnable);
        void OnDocWindowActivate(int fActivate);
        void OnFrameWindowActivate(int fActivate);
        void ResizeBorder(ref mshtml.tagRECT prcBorder, int pUIWindow, int fFrameWindow);
        [PreserveSig]
        uint TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID);
        void GetOptionKeyPath([MarshalAs(UnmanagedType.BStr)] ref string pchKey, uint dw);
        /// <summary>
        /// This returns an HRESULT and gives the replacement drop target through the out parameter.
        /// </summary>
        [PreserveSig]
        int GetDropTarget(IDropTarget pDropTarget, out IDropTarget ppDropTarget);
        /// <summary>
        /// The returned IDispatch is what page script reaches as window.external.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetExternal();
        /// <summary>
        /// Under MSHTML's rules, S_FALSE means the URL is used unchanged and URLOut is ignored.
        /// </summary>
        [PreserveSig]
        uint TranslateUrl(uint dwTranslate, [MarshalAs(UnmanagedType.BStr)] string URLIn, [MarshalAs(UnmanagedType.BStr)] ref string URLOut);
        IDataObject FilterDataObject(IDataObject pDO);
    }
}
