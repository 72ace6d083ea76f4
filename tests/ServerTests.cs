/*
 * Tests that each CHelpGenServer call returns the expected value and writes one entry to the log
 * that StandInTest collects. Each entry shows the arguments that actually arrived, including
 * defaults the caller left out. Each test builds a new server, makes its calls and then compares
 * the whole log, in order, with the expected lines.
 */
namespace helpgen8.Tests
{
    using System;
    using Xunit;

    /// <summary>
    /// xUnit makes a new instance for each test, so the inherited constructor gives each test an
    /// empty log.
    /// </summary>
    public class ServerTests : StandInTest
    {
        [Fact]
        public void ConnectsAndDisconnects()
        {
            CHelpGenServer server = new CHelpGenServer();

            Assert.Equal(0, server.Connect());
            server.CloseFormsOnDisconnection();
            Assert.Equal(0, server.Disconnect());

            // The log must hold exactly these three entries in call order, so any extra or
            // reordered call fails the test.
            Assert.Equal(new[] { "Connect()", "CloseFormsOnDisconnection()", "Disconnect()" }, this.Log());
        }

        [Fact]
        public void RunsCommands()
        {
            CHelpGenServer server = new CHelpGenServer();
            // Each entry is a parameterless method returning int. OpenProject is called with no
            // arguments, yet its log entry below shows an empty string.
            Func<int>[] commands =
            {
                server.OpenNewProject, server.ReloadNewProject, server.OpenProject, server.ProcessWizardFormClosing,
                server.OpenHelpOfActiveProject, server.OpenWebHelpOfActiveProject, server.OpenHelpProject,
                server.OpenHelpProjectIndex, server.OpenHelpFolder, server.RecompileHelpProject,
                server.RegenerateHelpProject, server.MakeMSWordDocument, server.OpenLicenseForm, server.OpenHelpTopics,
                server.OpenHelpIndex, server.OpenHelpSearch, server.OpenAboutForm, server.SetFocusOnHelpEditorForm,
                server.TestThatHtmlWorkshopInstalled,
            };

            Assert.All(commands, command => Assert.Equal(0, command()));
            // It returns nothing, so it cannot sit in the Func<int> array and is called
            // separately, giving the last log entry.
            server.SetFocusToHTMLEditor();

            Assert.Equal(new[]
            {
                "OpenNewProject()", "ReloadNewProject()", "OpenProject(\"\")", "ProcessWizardFormClosing()",
                "OpenHelpOfActiveProject()", "OpenWebHelpOfActiveProject()", "OpenHelpProject()",
                "OpenHelpProjectIndex()", "OpenHelpFolder()", "RecompileHelpProject()",
                "RegenerateHelpProject()", "MakeMSWordDocument()", "OpenLicenseForm()", "OpenHelpTopics()",
                "OpenHelpIndex()", "OpenHelpSearch()", "OpenAboutForm()", "SetFocusOnHelpEditorForm()",
                "TestThatHtmlWorkshopInstalled()", "SetFocusToHTMLEditor()",
            }, this.Log());
        }

        [Fact]
        public void NamesComponentFiles()
        {
            CHelpGenServer server = new CHelpGenServer();

            Assert.Equal("frmMain.htm", server.GetComponentFileName("frmMain"));
            Assert.Equal("frmMain_cmdOK.htm", server.GetComponentFileName("frmMain", "cmdOK"));
            // The result joins the number and the last argument, as 3 and "Intro" give
            // "3_Intro.htm". The form and control names do not appear in it.
            Assert.Equal("3_Intro.htm", server.GetComponentFileNameWithPrefix(3, "frmMain", "cmdOK", "Intro"));

            // Arguments that were left out are logged as empty strings, so every entry shows three
            // names.
            Assert.Equal(new[]
            {
                "GetComponentFileName(\"frmMain\", \"\", \"\")",
                "GetComponentFileName(\"frmMain\", \"cmdOK\", \"\")",
                "GetComponentFileNameWithPrefix(3, \"frmMain\", \"cmdOK\", \"Intro\")",
            }, this.Log());
        }

        [Fact]
        public void CapturesFormAndControl()
        {
            CHelpGenServer server = new CHelpGenServer();

            Assert.True(server.CaptureForm("bmp", "/tmp/form.bmp", 100, "Main", 640, 480.5));
            Assert.False(server.CaptureControl("bmp", "", 100, "Main", 8, 16, "32", (short)24, 200));

            // Some arguments are logged with their type, such as 640 as Int32. CaptureForm also
            // logs a trailing 0 that the call did not pass.
            Assert.Equal(new[]
            {
                "CaptureForm(\"bmp\", \"/tmp/form.bmp\", 100, \"Main\", 640 as Int32, 480.5 as Double, 0)",
                "CaptureControl(\"bmp\", \"\", 100, \"Main\", 8 as Int32, 16 as Int32, \"32\" as String, 24 as Int16, 200)",
            }, this.Log());
        }

        [Fact]
        public void QueriesWindows()
        {
            CHelpGenServer server = new CHelpGenServer();
            int max = 1, borderWidth = 2, menuHeight = 3;

            // With the third argument left as 0, the result is the first argument, 100. Passing
            // 200 makes 200 the result.
            Assert.Equal(100, server.GetWindowHwnd(100, "Main"));
            Assert.Equal(200, server.GetWindowHwnd(100, "Main", 200));
            server.GetNonClientMetrics(2, ref max, ref borderWidth, ref menuHeight);

            // The log shows the values before the call (1, 2, 3). Afterwards max and menuHeight
            // are 24, and borderWidth stays 2.
            Assert.Equal(new[] { 24, 2, 24 }, new[] { max, borderWidth, menuHeight });
            Assert.Equal(new[] { "GetWindowHwnd(100, \"Main\", 0)", "GetWindowHwnd(100, \"Main\", 200)", "GetNonClientMetrics(2, 1, 2, 3)" }, this.Log());
        }

        [Fact]
        public void ReportsErrorsAndTraceMessages()
        {
            CHelpGenServer server = new CHelpGenServer();

            server.RuntimeErrorMessage(5);
            server.RuntimeErrorMessage(53, 10, "Module1", "File not found", "extra", "Load", "Main", true);
            server.WriteTraceLogMessage("loaded");

            // The one-argument call is logged with 0, nulls and False for every argument it left
            // out.
            Assert.Equal(new[]
            {
                "RuntimeErrorMessage(5, 0, null, null, null, null, null, False)",
                "RuntimeErrorMessage(53, 10, \"Module1\", \"File not found\", \"extra\", \"Load\", \"Main\", True)",
                "WriteTraceLogMessage(\"loaded\")",
            }, this.Log());
        }
    }
}
