/*
 * Declarations that let managed code talk to the MSHTML browser host through COM, mirroring the
 * native DocHostUI enums, structs and interfaces. DOCHOSTUIINFO carries a bit mask built from
 * DOCHOSTUIFLAG values in dwFlags and a DOCHOSTUIDBLCLK value in dwDoubleClick. The ComImport
 * interfaces carry fixed GUIDs, so the runtime maps them onto the existing COM interfaces rather
 * than creating new ones.
 */
namespace Cognex.GalnoRia.DataMan.UI
{
    using System;
    using System.Runtime.InteropServices;

    public enum DOCHOSTUIDBLCLK
    {
        DOCHOSTUIDBLCLK_DEFAULT,
        DOCHOSTUIDBLCLK_SHOWPROPERTIES,
        DOCHOSTUIDBLCLK_SHOWCODE,
    }

    /// <summary>
    /// Each member is a distinct power of two, so values combine with bitwise OR, for example
    /// DIALOG | NO3DBORDER gives 5.
    /// </summary>
    public enum DOCHOSTUIFLAG
    {
        DOCHOSTUIFLAG_DIALOG = 1,
        DOCHOSTUIFLAG_DISABLE_HELP_MENU = 2,
        DOCHOSTUIFLAG_NO3DBORDER = 4,
        DOCHOSTUIFLAG_SCROLL_NO = 8,
        DOCHOSTUIFLAG_DISABLE_SCRIPT_INACTIVE = 16,
        DOCHOSTUIFLAG_OPENNEWWIN = 32,
        DOCHOSTUIFLAG_DISABLE_OFFSCREEN = 64,
        DOCHOSTUIFLAG_FLAT_SCROLLBAR = 128,
        DOCHOSTUIFLAG_DIV_BLOCKDEFAULT = 256,
        DOCHOSTUIFLAG_ACTIVATE_CLIENTHIT_ONLY = 512,
        DOCHOSTUIFLAG_OVERRIDEBEHAVIORFACTORY = 1024,
        DOCHOSTUIFLAG_CODEPAGELINKEDFONTS = 2048,
        DOCHOSTUIFLAG_URL_ENCODING_DISABLE_UTF8 = 4096,
        DOCHOSTUIFLAG_URL_ENCODING_ENABLE_UTF8 = 8192,
        DOCHOSTUIFLAG_ENABLE_FORMS_AUTOCOMPLETE = 16384,
        DOCHOSTUIFLAG_ENABLE_INPLACE_NAVIGATION = 65536,
        DOCHOSTUIFLAG_IME_ENABLE_RECONVERSION = 131072,
        DOCHOSTUIFLAG_THEME = 262144,
        DOCHOSTUIFLAG_NOTHEME = 524288,
        DOCHOSTUIFLAG_NOPICS = 1048576,
        DOCHOSTUIFLAG_NO3DOUTERBORDER = 2097152,
        DOCHOSTUIFLAG_DELEGATESIDOFDISPATCH = 4194304,
    }

    public struct DOCHOSTUIINFO
    {
        public uint cbSize;
        public uint dwFlags;
        public uint dwDoubleClick;
        /// <summary>
        /// Both strings cross the COM boundary as BSTRs, so the native side receives
        /// length-prefixed strings allocated by the COM allocator.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string pchHostCss;
        [MarshalAs(UnmanagedType.BStr)]
        public string pchHostNS;
    }

    public enum DOCHOSTUITYPE
    {
        DOCHOSTUITYPE_BROWSE,
        DOCHOSTUITYPE_AUTHOR,
    }

    [Guid("C4D244B0-D43E-11CF-893B-00AA00BDCE1A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IDocHostShowUI
    {
        /// <summary>
        /// PreserveSig returns the raw HRESULT as a uint instead of turning a failure code into a
        /// managed exception, so callers must check the value themselves.
        /// </summary>
        [PreserveSig]
        uint ShowMessage([In] IntPtr hwnd, [In, MarshalAs(UnmanagedType.BStr)] string lpstrText, [In, MarshalAs(UnmanagedType.BStr)] string lpstrCaption, [In] uint dwType, [In, MarshalAs(UnmanagedType.BStr)] string lpstrHelpFile, [In] uint dwHelpContext, out int lpResult);

        [PreserveSig]
        uint ShowHelp([In] IntPtr hwnd, [In, MarshalAs(UnmanagedType.BStr)] string pszHelpFile, [In] uint uCommand, [In] uint dwData, [In] mshtml.tagPOINT ptMouse, [In, MarshalAs(UnmanagedType.IDispatch)] object pDispatchObjectHit);
    }

    [ComImport, Guid("3050f6d0-98b5-11cf-bb82-00aa00bdce0b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocHostUIHandler2 : IDocHostUIHandler
    {
        /// <summary>
        /// This method has no PreserveSig, so a failing HRESULT from the call surfaces as a managed
        /// exception.
        /// </summary>
        void GetOverrideKeyPath([In, MarshalAs(UnmanagedType.BStr)] ref string pchKey, [In] uint dw);
    }

    /// <summary>
    /// Field order and types mirror the Win32 MSG layout field for field, with the point taken from
    /// the mshtml interop type.
    /// </summary>
    public struct tagMSG
    {
        public IntPtr hwnd;
        public uint message;
        public uint wParam;
        public int lParam;
        public uint time;
        public mshtml.tagPOINT pt;
    }
}
