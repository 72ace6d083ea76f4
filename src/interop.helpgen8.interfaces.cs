/*
 * Declares managed views of four COM dual interfaces so managed code can call a help generation
 * server, a project source item parser, a trace log and a connection proxy, either early bound or
 * through IDispatch. The Guid attribute binds each interface to its COM counterpart, so the
 * identifiers must stay unchanged. Member order sets the vtable slot order, and each DispId sets
 * the dispatch identifier. Both must match the registered type library, because reordering or
 * renumbering members would route calls to the wrong method. Strings cross as BSTR and object
 * parameters as VARIANT.
 */
namespace helpgen8
{
    using System;
    using System.Runtime.InteropServices;
    using Extensibility;

    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats the interface as dual by default.
    /// That is why the vtable order of the members matters alongside their DispId values.
    /// </summary>
    [ComImport, Guid("C9F81272-D0FC-40C1-9D98-A65E34402DCE"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CHelpGenServer
    {
        /// <summary>
        /// PreserveSig is not set, so the int result is the method's retval. A failing HRESULT from
        /// the server is raised as an exception rather than returned here.
        /// </summary>
        [DispId(0x60020006)]
        int Connect();
        [DispId(0x60020007)]
        int Disconnect();
        [DispId(0x60020008)]
        int OpenNewProject();
        [DispId(0x60020009)]
        int ReloadNewProject();
        [DispId(0x6002000a)]
        int OpenProject();
        [DispId(0x6002000b)]
        int ProcessWizardFormClosing();
        [DispId(0x6002000c)]
        int OpenHelpOfActiveProject();
        [DispId(0x6002000d)]
        int OpenWebHelpOfActiveProject();
        [DispId(0x6002000e)]
        int OpenHelpProject();
        [DispId(0x6002000f)]
        int OpenHelpProjectIndex();
        [DispId(0x60020010)]
        int OpenHelpFolder();
        [DispId(0x60020011)]
        int RecompileHelpProject();
        [DispId(0x60020012)]
        int RegenerateHelpProject();
        [DispId(0x60020013)]
        int MakeMSWordDocument();
        [DispId(0x60020014)]
        int OpenLicenseForm();
        [DispId(0x60020015)]
        int OpenHelpTopics();
        [DispId(0x60020016)]
        int OpenHelpIndex();
        [DispId(0x60020017)]
        int OpenHelpSearch();
        [DispId(0x60020018)]
        int OpenAboutForm();
        /// <summary>
        /// The two trailing BSTR parameters default to empty strings, so callers may pass only the
        /// type code and the object name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6002001a)]
        string GetComponentFileNameWithPrefix([In] int lngObjType, [MarshalAs(UnmanagedType.BStr), In] string vstrObjName, [In, MarshalAs(UnmanagedType.BStr)] string vstrCtlName = "", [In, MarshalAs(UnmanagedType.BStr)] string vstrPredefinedFileName = "");
        [DispId(0x6002001b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetComponentFileName([In, MarshalAs(UnmanagedType.BStr)] string vstrObjName, [In, MarshalAs(UnmanagedType.BStr)] string vstrCtlName = "", [In, MarshalAs(UnmanagedType.BStr)] string vstrPredefinedFileName = "");
        /// <summary>
        /// Width and height are VARIANTs, so a caller can pass any value COM can wrap. The form
        /// handle defaults to zero when omitted.
        /// </summary>
        [DispId(0x6002001c)]
        bool CaptureForm([In, MarshalAs(UnmanagedType.BStr)] string vstrPicType, [In, MarshalAs(UnmanagedType.BStr)] string vstrPicFullPath, [In] int vlngHostAppIdeMainWindowHwnd, [MarshalAs(UnmanagedType.BStr), In] string vstrWinCaption, [MarshalAs(UnmanagedType.Struct), In] object vvarWidth, [In, MarshalAs(UnmanagedType.Struct)] object vvarHeight, [In] int vlngFormHwnd = 0);
        [DispId(0x6002001d)]
        bool CaptureControl([In, MarshalAs(UnmanagedType.BStr)] string vstrPicType, [In, MarshalAs(UnmanagedType.BStr)] string vstrPicFullPath, [In] int vlngHostAppIdeMainWindowHwnd, [MarshalAs(UnmanagedType.BStr), In] string vstrWinCaption, [In, MarshalAs(UnmanagedType.Struct)] object vvarLeft, [In, MarshalAs(UnmanagedType.Struct)] object vvarTop, [In, MarshalAs(UnmanagedType.Struct)] object vvarWidth, [MarshalAs(UnmanagedType.Struct), In] object vvarHeight, [In] int vlngFormHwnd = 0);
        [DispId(0x6002001e)]
        int GetWindowHwnd([In] int vlngHostAppMainWindowHwnd, [MarshalAs(UnmanagedType.BStr), In] string vstrComponentWindowCaption, [In] int vlngFormHwnd = 0);
        /// <summary>
        /// The three ref parameters are marshaled in and out, so the server writes its results back
        /// into the caller's variables rather than returning a value.
        /// </summary>
        [DispId(0x60020020)]
        void GetNonClientMetrics([In] int vlngBorderStyle, [In, Out] ref int rlngMax, [In, Out] ref int rlngBorderWidth, [In, Out] ref int rlngMenuHeight);
        [DispId(0x60020021)]
        int TestThatHtmlWorkshopInstalled();
        [DispId(0x60020024)]
        void SetFocusToHTMLEditor();
        /// <summary>
        /// Only ErrNum is required. The other parameters are optional, and showErrorInfoInNotepad
        /// defaults to false.
        /// </summary>
        [DispId(0x6002002a)]
        void RuntimeErrorMessage([In] int ErrNum, [In, Optional] int ErrLine, [MarshalAs(UnmanagedType.BStr), In, Optional] string ErrSource, [MarshalAs(UnmanagedType.BStr), In, Optional] string ErrDescription, [In, MarshalAs(UnmanagedType.BStr), Optional] string ExtraInfo, [In, Optional, MarshalAs(UnmanagedType.BStr)] string Procedure, [Optional, In, MarshalAs(UnmanagedType.BStr)] string Module, [In] bool showErrorInfoInNotepad = false);
        [DispId(0x6002002c)]
        void WriteTraceLogMessage([MarshalAs(UnmanagedType.BStr), In] string vstrMessage);
        [DispId(0x6002002d)]
        void CloseFormsOnDisconnection();
        [DispId(0x6002002e)]
        int SetFocusOnHelpEditorForm();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("BFD6219F-E6C6-46E7-9746-5E54D97791C7")]
    public interface _CHelpPrjSourceItem
    {
        /// <summary>
        /// The third argument is optional and defaults to false, and the int result comes back as
        /// the method's retval.
        /// </summary>
        [DispId(0x6002000c)]
        int Parse([MarshalAs(UnmanagedType.BStr), In] string vstrFileFullPath, [In, MarshalAs(UnmanagedType.BStr)] string vstrProgrammingLanguage, [In] bool vfParseDesignerClass = false);
        [DispId(0x60020012)]
        void Terminate();
    }

    [ComImport, Guid("B353B2D7-217C-448E-93DB-4F2BE4254EA5"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CTraceLog
    {
        /// <summary>
        /// The result arrives as a VARIANT, so callers receive a boxed object whose runtime type is
        /// chosen by the server.
        /// </summary>
        [DispId(0x60020017)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object addMessage([MarshalAs(UnmanagedType.BStr), In] string vstrTraceMessage, [In] bool vfIsErrMessage = false);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("638EE930-ED89-4DB0-806C-62319BD528CE")]
    public interface _CHelpGenServerProxy
    {
        /// <summary>
        /// mobjApp is marshaled as a plain IDispatch pointer, so any COM object exposing IDispatch
        /// can be passed. The product name defaults to empty.
        /// </summary>
        [DispId(0x60020001)]
        void Connect([In, MarshalAs(UnmanagedType.IDispatch)] object mobjApp, [MarshalAs(UnmanagedType.BStr), In] string vstrProductName = "");
        /// <summary>
        /// ext_DisconnectMode comes from the Extensibility library. custom is passed by reference
        /// and marshaled as a SAFEARRAY, so the callee may hand back a different array.
        /// </summary>
        [DispId(0x60020002)]
        void Disconnect([In] ext_DisconnectMode RemoveMode, [In, Out] ref Array custom);
    }
}
