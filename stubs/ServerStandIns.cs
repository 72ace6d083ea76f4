// Stand-ins for the server and popup menu classes of the helpgen8 COM server, which is a Windows
// program and is not rebuilt here. Each follows the plain rules of the stand-in server and is the
// connection point container for its source interface, with one connection point.
namespace helpgen8.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Same IID as IConnectionPointContainer; FindConnectionPoint returns the connection point
    /// wrapped in a COM identity of its own, as a real server's connection point has.
    /// </summary>
    [ComImport, Guid("B196B284-BAB4-101A-B69C-00AA00341D07"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IConnectionPointContainerStandIn
    {
        void EnumConnectionPoints(out IntPtr ppEnum);
        [PreserveSig]
        int FindConnectionPoint(ref Guid riid, out IntPtr ppCP);
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class ConnectionPoint : IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Guid sourceInterface;
        private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        private int lastCookie;

        public ConnectionPoint(Guid sourceInterface)
        {
            this.sourceInterface = sourceInterface;
        }

        public IEnumerable<object> Sinks
        {
            get { return new List<object>(this.sinks.Values); }
        }

        [DllImport("ole32")]
        private static extern IntPtr WrapComIdentity(IntPtr inner);

        internal int Find(Guid riid, out IntPtr ppCP)
        {
            StandInServer.Write("FindConnectionPoint", riid);
            ppCP = riid == this.sourceInterface ? WrapComIdentity(Marshal.GetIUnknownForObject(this)) : IntPtr.Zero;
            return ppCP == IntPtr.Zero ? CONNECT_E_NOCONNECTION : 0;
        }

        /// <summary>
        /// Any sink object is accepted and stored here; a COM connection point queries the sink for
        /// its source interface and fails with CONNECT_E_CANNOTCONNECT when the sink lacks it.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, pUnkSink);
            StandInServer.Write("Advise", pUnkSink.GetType(), pdwCookie);
        }

        public void Unadvise(int dwCookie)
        {
            // A cookie that is not held is silently ignored here, whereas the IConnectionPoint
            // contract answers it with CONNECT_E_NOCONNECTION.
            this.sinks.Remove(dwCookie);
            StandInServer.Write("Unadvise", dwCookie);
        }

        /// <summary>
        /// Throws here, while a COM connection point returns the IID of its source interface.
        /// </summary>
        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws here, while a COM connection point hands back the container that owns it.
        /// </summary>
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class CHelpGenServerStandIn : _CHelpGenServer, IConnectionPointContainerStandIn
    {
        private readonly ConnectionPoint connectionPoint = new ConnectionPoint(typeof(__CHelpGenServer).GUID);

        private static int Command(string member)
        {
            StandInServer.Write(member);
            return 0;
        }

        public int Connect() { return Command("Connect"); }
        public int Disconnect() { return Command("Disconnect"); }
        public int OpenNewProject() { return Command("OpenNewProject"); }
        public int ReloadNewProject() { return Command("ReloadNewProject"); }
        public int ProcessWizardFormClosing() { return Command("ProcessWizardFormClosing"); }
        public int OpenHelpOfActiveProject() { return Command("OpenHelpOfActiveProject"); }
        public int OpenWebHelpOfActiveProject() { return Command("OpenWebHelpOfActiveProject"); }
        public int OpenHelpProject() { return Command("OpenHelpProject"); }
        public int OpenHelpProjectIndex() { return Command("OpenHelpProjectIndex"); }
        public int OpenHelpFolder() { return Command("OpenHelpFolder"); }
        public int RecompileHelpProject() { return Command("RecompileHelpProject"); }
        public int RegenerateHelpProject() { return Command("RegenerateHelpProject"); }
        public int MakeMSWordDocument() { return Command("MakeMSWordDocument"); }
        public int OpenLicenseForm() { return Command("OpenLicenseForm"); }
        public int OpenHelpTopics() { return Command("OpenHelpTopics"); }
        public int OpenHelpIndex() { return Command("OpenHelpIndex"); }
        public int OpenHelpSearch() { return Command("OpenHelpSearch"); }
        public int OpenAboutForm() { return Command("OpenAboutForm"); }
        public int TestThatHtmlWorkshopInstalled() { return Command("TestThatHtmlWorkshopInstalled"); }
        public int SetFocusOnHelpEditorForm() { return Command("SetFocusOnHelpEditorForm"); }
        public void SetFocusToHTMLEditor() { Command("SetFocusToHTMLEditor"); }
        public void CloseFormsOnDisconnection() { Command("CloseFormsOnDisconnection"); }

        /// <summary>
        /// Asks the client: every advised sink gets the text in turn, then the text is written.
        /// </summary>
        public int OpenProject()
        {
            string text = "";
            foreach (__CHelpGenServer sink in this.connectionPoint.Sinks)
            {
                sink.HelpGenClientCallBack(ref text, "OpenProject");
            }
            StandInServer.Write("OpenProject", text);
            return 0;
        }

        public string GetComponentFileNameWithPrefix(int lngObjType, string vstrObjName, string vstrCtlName, string vstrPredefinedFileName)
        {
            StandInServer.Write("GetComponentFileNameWithPrefix", lngObjType, vstrObjName, vstrCtlName, vstrPredefinedFileName);
            return lngObjType + "_" + FileName(vstrObjName, vstrCtlName, vstrPredefinedFileName);
        }

        public string GetComponentFileName(string vstrObjName, string vstrCtlName, string vstrPredefinedFileName)
        {
            StandInServer.Write("GetComponentFileName", vstrObjName, vstrCtlName, vstrPredefinedFileName);
            return FileName(vstrObjName, vstrCtlName, vstrPredefinedFileName);
        }

        private static string FileName(string objName, string ctlName, string predefinedFileName)
        {
            if (predefinedFileName != "")
            {
                return predefinedFileName + ".htm";
            }
            return objName + (ctlName != "" ? "_" + ctlName : "") + ".htm";
        }

        public bool CaptureForm(string vstrPicType, string vstrPicFullPath, int vlngHostAppIdeMainWindowHwnd, string vstrWinCaption, object vvarWidth, object vvarHeight, int vlngFormHwnd)
        {
            StandInServer.Write("CaptureForm", vstrPicType, vstrPicFullPath, vlngHostAppIdeMainWindowHwnd, vstrWinCaption, StandInServer.Variant(vvarWidth), StandInServer.Variant(vvarHeight), vlngFormHwnd);
            return vstrPicFullPath != "";
        }

        public bool CaptureControl(string vstrPicType, string vstrPicFullPath, int vlngHostAppIdeMainWindowHwnd, string vstrWinCaption, object vvarLeft, object vvarTop, object vvarWidth, object vvarHeight, int vlngFormHwnd)
        {
            StandInServer.Write("CaptureControl", vstrPicType, vstrPicFullPath, vlngHostAppIdeMainWindowHwnd, vstrWinCaption, StandInServer.Variant(vvarLeft), StandInServer.Variant(vvarTop), StandInServer.Variant(vvarWidth), StandInServer.Variant(vvarHeight), vlngFormHwnd);
            return vstrPicFullPath != "";
        }

        public int GetWindowHwnd(int vlngHostAppMainWindowHwnd, string vstrComponentWindowCaption, int vlngFormHwnd)
        {
            StandInServer.Write("GetWindowHwnd", vlngHostAppMainWindowHwnd, vstrComponentWindowCaption, vlngFormHwnd);
            return vlngFormHwnd != 0 ? vlngFormHwnd : vlngHostAppMainWindowHwnd;
        }

        /// <summary>
        /// Border style 0 has no border; each higher style is one pixel wider.
        /// </summary>
        public void GetNonClientMetrics(int vlngBorderStyle, ref int rlngMax, ref int rlngBorderWidth, ref int rlngMenuHeight)
        {
            StandInServer.Write("GetNonClientMetrics", vlngBorderStyle, rlngMax, rlngBorderWidth, rlngMenuHeight);
            rlngBorderWidth = vlngBorderStyle;
            rlngMenuHeight = 20 + 2 * vlngBorderStyle;
            rlngMax = Math.Max(rlngBorderWidth, rlngMenuHeight);
        }

        public void RuntimeErrorMessage(int ErrNum, int ErrLine, string ErrSource, string ErrDescription, string ExtraInfo, string Procedure, string Module, bool showErrorInfoInNotepad)
        {
            StandInServer.Write("RuntimeErrorMessage", ErrNum, ErrLine, ErrSource, ErrDescription, ExtraInfo, Procedure, Module, showErrorInfoInNotepad);
        }

        public void WriteTraceLogMessage(string vstrMessage)
        {
            StandInServer.Write("WriteTraceLogMessage", vstrMessage);
        }

        public void EnumConnectionPoints(out IntPtr ppEnum)
        {
            throw new NotImplementedException();
        }

        public int FindConnectionPoint(ref Guid riid, out IntPtr ppCP)
        {
            return this.connectionPoint.Find(riid, out ppCP);
        }
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class CHelpGenPopupMenuStandIn : _CHelpGenPopupMenu, IConnectionPointContainerStandIn
    {
        private readonly ConnectionPoint connectionPoint = new ConnectionPoint(typeof(__CHelpGenPopupMenu).GUID);

        public void NewProject() { StandInServer.Write("NewProject"); }
        public void LicenseForm() { StandInServer.Write("LicenseForm"); }
        public void HelpTopics() { StandInServer.Write("HelpTopics"); }
        public void AboutForm() { StandInServer.Write("AboutForm"); }
        public void SetFocusOnHelpEditorForm() { StandInServer.Write("SetFocusOnHelpEditorForm"); }

        public void OpenProject()
        {
            string text = "";
            foreach (__CHelpGenPopupMenu sink in this.connectionPoint.Sinks)
            {
                sink.HelpGenClientCallBack(ref text, "OpenProject");
            }
            StandInServer.Write("OpenProject", text);
        }

        public int Connect8(object robjApp)
        {
            StandInServer.Write("Connect8", robjApp);
            return 0;
        }

        public int Disconnect8()
        {
            StandInServer.Write("Disconnect8");
            return 0;
        }

        public void EnumConnectionPoints(out IntPtr ppEnum)
        {
            throw new NotImplementedException();
        }

        public int FindConnectionPoint(ref Guid riid, out IntPtr ppCP)
        {
            return this.connectionPoint.Find(riid, out ppCP);
        }
    }
}
