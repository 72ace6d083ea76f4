namespace helpgen8.Tests
{
    using System;
    using System.IO;
    using Extensibility;
    using Xunit;

    public class ProxySourceItemTraceLogTests : StandInTest
    {
        [Fact]
        public void ProxyConnectsAndDisconnectsHost()
        {
            CHelpGenServerProxy proxy = new CHelpGenServerProxy();
            Array custom = null;

            proxy.Connect(new Host());
            proxy.Disconnect(ext_DisconnectMode.ext_dm_UserClosed, ref custom);

            Assert.Equal(new[] { "Connect(helpgen8.Tests.Host, \"\")", "Disconnect(ext_dm_UserClosed, False)" }, this.Log());
        }

        [Fact]
        public void SourceItemParsesFileWithoutDesignerClass()
        {
            CHelpPrjSourceItem item = new CHelpPrjSourceItem();
            string path = Path.GetTempFileName();

            // The temp file exists, so this call returns 0; the path with .missing added does not,
            // giving 53.
            int found = item.Parse(path, "VB");
            int missing = item.Parse(path + ".missing", "VB");
            item.Terminate();

            Assert.Equal(0, found);
            Assert.Equal(53, missing);
            Assert.Equal(new[] { "Parse(\"" + path + "\", \"VB\", False)", "Parse(\"" + path + ".missing\", \"VB\", False)", "Terminate()" }, this.Log());
        }

        [Fact]
        public void TraceLogCountsMessages()
        {
            CTraceLog traceLog = new CTraceLog();

            object first = traceLog.addMessage("started");
            object second = traceLog.addMessage("failed", true);

            Assert.Equal(1, first);
            Assert.Equal(2, second);
            Assert.Equal(new[] { "addMessage(\"started\", False)", "addMessage(\"failed\", True)" }, this.Log());
        }
    }
}
