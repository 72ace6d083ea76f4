// The stand-in server's log is shared, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace helpgen8.Tests
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using helpgen8.Stubs;
    using Xunit;

    /// <summary>
    /// Registers the stand-in server and gives each test the lines that it wrote.
    /// </summary>
    public abstract class StandInTest
    {
        private readonly StringWriter log = new StringWriter();

        protected StandInTest()
        {
            StandInServer.Register();
            StandInServer.Log = this.log;
        }

        protected string[] Log()
        {
            return this.log.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    [ComVisible(true)]
    public class Host
    {
    }
}
