// Stand-ins for the proxy, source item and trace log classes of the helpgen8 COM server, which is
// a Windows program and is not rebuilt here. Each follows the plain rules of the stand-in server.
namespace helpgen8.Stubs
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using Extensibility;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class CHelpGenServerProxyStandIn : _CHelpGenServerProxy
    {
        public void Connect(object mobjApp, string vstrProductName = "")
        {
            StandInServer.Write("Connect", mobjApp, vstrProductName);
        }

        /// <summary>
        /// custom does not cross on Linux, so it is only reported, never assigned.
        /// </summary>
        public void Disconnect(ext_DisconnectMode RemoveMode, ref Array custom)
        {
            StandInServer.Write("Disconnect", RemoveMode, custom != null);
        }
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class CHelpPrjSourceItemStandIn : _CHelpPrjSourceItem
    {
        private const int FileNotFound = 53;

        public int Parse(string vstrFileFullPath, string vstrProgrammingLanguage, bool vfParseDesignerClass = false)
        {
            StandInServer.Write("Parse", vstrFileFullPath, vstrProgrammingLanguage, vfParseDesignerClass);
            return File.Exists(vstrFileFullPath) ? 0 : FileNotFound;
        }

        public void Terminate()
        {
            StandInServer.Write("Terminate");
        }
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class CTraceLogStandIn : _CTraceLog
    {
        private int messageCount;

        public object addMessage(string vstrTraceMessage, bool vfIsErrMessage = false)
        {
            StandInServer.Write("addMessage", vstrTraceMessage, vfIsErrMessage);
            return ++this.messageCount;
        }
    }
}
