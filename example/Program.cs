// Runs each job of the library once, as an add-in does, against the stand-in server, which writes
// a line for every call it receives; the lines that start with "=>" are what came back.
namespace helpgen8.Example
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using Extensibility;
    using helpgen8.Stubs;

    [ComVisible(true)]
    public class Host
    {
    }

    internal static class Program
    {
        private static void Show(object result)
        {
            Console.WriteLine("=> " + result);
        }

        /// <summary>
        /// Ignores data and overwrites text; because one text is passed through every sink by
        /// reference, the last handler's value is what OpenProject logs, here "/tmp/Example.hpj".
        /// </summary>
        private static void AnswerOpenProject(ref string text, string data)
        {
            text = "/tmp/Example.hpj";
        }

        private static void Main()
        {
            // Has to run before the first new of a coclass below, since each instance is made by
            // the class factory registered here.
            StandInServer.Register();

            CHelpGenServer server = new CHelpGenServer();
            __CHelpGenServer_Event serverEvents = ComEvents.Of<__CHelpGenServer_Event>(server);
            serverEvents.HelpGenClientCallBack += AnswerOpenProject;
            Show(server.Connect());
            Show(server.OpenProject());
            Show(server.RecompileHelpProject());
            Show(server.TestThatHtmlWorkshopInstalled());
            Show(server.GetComponentFileName("frmMain", "cmdOK"));
            Show(server.GetComponentFileNameWithPrefix(5, "frmMain", "", "Welcome"));
            Show(server.CaptureForm("bmp", "/tmp/frmMain.bmp", 1, "frmMain", 640, 480));
            Show(server.GetWindowHwnd(1, "frmMain"));
            int max = 0, borderWidth = 0, menuHeight = 0;
            server.GetNonClientMetrics(2, ref max, ref borderWidth, ref menuHeight);
            Show(max + ", " + borderWidth + ", " + menuHeight);
            server.RuntimeErrorMessage(53, ErrDescription: "File not found");
            server.WriteTraceLogMessage("Example started");

            CHelpGenPopupMenu menu = new CHelpGenPopupMenu();
            __CHelpGenPopupMenu_Event menuEvents = ComEvents.Of<__CHelpGenPopupMenu_Event>(menu);
            menuEvents.HelpGenClientCallBack += (ref string text, string data) => text = "/tmp/Menu.hpj";
            Show(menu.Connect8(new Host()));
            menu.OpenProject();
            Show(menu.Disconnect8());

            CHelpGenServerProxy proxy = new CHelpGenServerProxy();
            Array custom = null;
            proxy.Connect(new Host(), "Example");
            proxy.Disconnect(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);

            CHelpPrjSourceItem item = new CHelpPrjSourceItem();
            string source = Path.Combine(Path.GetTempPath(), "Module1.bas");
            File.WriteAllText(source, "Attribute VB_Name = \"Module1\"\n");
            // The file was just written, so this shows 0; a path that does not exist would give
            // 53.
            Show(item.Parse(source, "VB"));
            item.Terminate();

            CTraceLog traceLog = new CTraceLog();
            Show(traceLog.addMessage("first"));
            Show(traceLog.addMessage("second", true));

            // The event providers are disposed only after Disconnect, so their Unadvise lines
            // follow it in the log.
            Show(server.Disconnect());
            ((IDisposable)menuEvents).Dispose();
            ((IDisposable)serverEvents).Dispose();
        }
    }
}
