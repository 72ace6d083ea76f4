namespace helpgen8.Tests
{
    using System;
    using helpgen8.Stubs;
    using Xunit;

    public class EventTests : StandInTest
    {
        /// <summary>
        /// The IID of __CHelpGenServer, in the lowercase form that Guid.ToString writes.
        /// </summary>
        private const string FindServerConnectionPoint = "FindConnectionPoint(49bd956e-f986-4ab2-aaef-799f34d29713)";

        /// <summary>
        /// Appends rather than assigns, so two advised sinks show up as the path twice; any data
        /// other than OpenProject would add a question mark instead.
        /// </summary>
        private static void AppendProject(ref string text, string data)
        {
            text += data == "OpenProject" ? "/tmp/project.hpj;" : "?";
        }

        /// <summary>
        /// A second, distinct handler that leaves text unchanged.
        /// </summary>
        private static void Ignore(ref string text, string data)
        {
        }

        [Fact]
        public void ServerCallbackAnswersOpenProject()
        {
            CHelpGenServer server = new CHelpGenServer();
            __CHelpGenServer_Event events = ComEvents.Of<__CHelpGenServer_Event>(server);

            events.HelpGenClientCallBack += AppendProject;
            server.OpenProject();
            // Unadvises cookie 1, the only sink, so the second OpenProject logs empty text.
            events.HelpGenClientCallBack -= AppendProject;
            server.OpenProject();
            ((IDisposable)events).Dispose();

            Assert.Equal(new[]
            {
                FindServerConnectionPoint, "Advise(helpgen8.__CHelpGenServer_SinkHelper, 1)",
                "OpenProject(\"/tmp/project.hpj;\")", "Unadvise(1)", "OpenProject(\"\")",
            }, this.Log());
        }

        [Fact]
        public void HandlerAddedTwiceIsCalledTwiceAndRemovedTwice()
        {
            CHelpGenServer server = new CHelpGenServer();
            __CHelpGenServer_Event events = ComEvents.Of<__CHelpGenServer_Event>(server);

            events.HelpGenClientCallBack += AppendProject;
            events.HelpGenClientCallBack += AppendProject;
            server.OpenProject();
            // Ignore was never added, so this line leaves no entry in the log.
            events.HelpGenClientCallBack -= Ignore;
            // Of the two sinks for the same delegate, cookie 1 is the one removed first.
            events.HelpGenClientCallBack -= AppendProject;
            server.OpenProject();
            // Removing the last sink writes only Unadvise(2); no log entry marks the connection
            // point being released.
            events.HelpGenClientCallBack -= AppendProject;
            server.OpenProject();

            Assert.Equal(new[]
            {
                FindServerConnectionPoint, "Advise(helpgen8.__CHelpGenServer_SinkHelper, 1)", "Advise(helpgen8.__CHelpGenServer_SinkHelper, 2)",
                "OpenProject(\"/tmp/project.hpj;/tmp/project.hpj;\")",
                "Unadvise(1)", "OpenProject(\"/tmp/project.hpj;\")",
                "Unadvise(2)", "OpenProject(\"\")",
            }, this.Log());
        }

        [Fact]
        public void AddAfterLastRemoveFindsConnectionPointAgain()
        {
            CHelpGenServer server = new CHelpGenServer();
            __CHelpGenServer_Event events = ComEvents.Of<__CHelpGenServer_Event>(server);

            events.HelpGenClientCallBack += Ignore;
            events.HelpGenClientCallBack -= Ignore;
            // A second remove with no handler left logs nothing.
            events.HelpGenClientCallBack -= Ignore;
            events.HelpGenClientCallBack += AppendProject;
            server.OpenProject();

            Assert.Equal(new[]
            {
                FindServerConnectionPoint, "Advise(helpgen8.__CHelpGenServer_SinkHelper, 1)", "Unadvise(1)",
                FindServerConnectionPoint, "Advise(helpgen8.__CHelpGenServer_SinkHelper, 2)", "OpenProject(\"/tmp/project.hpj;\")",
            }, this.Log());
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            CHelpGenServer server = new CHelpGenServer();
            __CHelpGenServer_Event events = ComEvents.Of<__CHelpGenServer_Event>(server);

            events.HelpGenClientCallBack += AppendProject;
            events.HelpGenClientCallBack += Ignore;
            ((IDisposable)events).Dispose();
            // Dispose has unadvised cookies 1 and 2 in the order they were added, so OpenProject
            // reaches no sink.
            server.OpenProject();
            // After Dispose the provider starts over with a new lookup, and the cookie goes on to
            // 3.
            events.HelpGenClientCallBack += AppendProject;

            Assert.Equal(new[]
            {
                FindServerConnectionPoint, "Advise(helpgen8.__CHelpGenServer_SinkHelper, 1)", "Advise(helpgen8.__CHelpGenServer_SinkHelper, 2)",
                "Unadvise(1)", "Unadvise(2)", "OpenProject(\"\")",
                FindServerConnectionPoint, "Advise(helpgen8.__CHelpGenServer_SinkHelper, 3)",
            }, this.Log());
        }

        [Fact]
        public void PopupMenuRunsCommandsForHost()
        {
            CHelpGenPopupMenu menu = new CHelpGenPopupMenu();

            // No handler is added in this test, so no FindConnectionPoint appears and OpenProject
            // logs empty text.
            Assert.Equal(0, menu.Connect8(new Host()));
            menu.NewProject();
            menu.OpenProject();
            menu.LicenseForm();
            menu.HelpTopics();
            menu.AboutForm();
            menu.SetFocusOnHelpEditorForm();
            Assert.Equal(0, menu.Disconnect8());

            Assert.Equal(new[]
            {
                "Connect8(helpgen8.Tests.Host)", "NewProject()", "OpenProject(\"\")", "LicenseForm()", "HelpTopics()",
                "AboutForm()", "SetFocusOnHelpEditorForm()", "Disconnect8()",
            }, this.Log());
        }

        [Fact]
        public void PopupMenuCallbackAnswersOpenProject()
        {
            CHelpGenPopupMenu menu = new CHelpGenPopupMenu();
            __CHelpGenPopupMenu_Event events = ComEvents.Of<__CHelpGenPopupMenu_Event>(menu);

            events.HelpGenClientCallBack += AppendProject;
            events.HelpGenClientCallBack += AppendProject;
            menu.OpenProject();
            events.HelpGenClientCallBack -= AppendProject;
            menu.OpenProject();
            ((IDisposable)events).Dispose();
            // Dispose unadvised the remaining sink, cookie 2, so this call logs empty text.
            menu.OpenProject();

            Assert.Equal(new[]
            {
                "FindConnectionPoint(a3219bab-05a8-4c88-a59d-b8ff493bc5be)",
                "Advise(helpgen8.__CHelpGenPopupMenu_SinkHelper, 1)", "Advise(helpgen8.__CHelpGenPopupMenu_SinkHelper, 2)",
                "OpenProject(\"/tmp/project.hpj;/tmp/project.hpj;\")", "Unadvise(1)",
                "OpenProject(\"/tmp/project.hpj;\")", "Unadvise(2)", "OpenProject(\"\")",
            }, this.Log());
        }
    }
}
