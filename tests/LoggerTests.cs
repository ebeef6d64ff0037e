using System;
using System.IO;
using Xunit;

namespace Setup.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void MessagesAndExceptionsGoToSetupLogInTheDownloadFolder()
        {
            Logger.Instance.LogMessage("step one");
            Logger.Instance.LogException(new InvalidOperationException("broken step"));

            string log = TestServer.ReadShared(Path.Combine(Path.GetTempPath(), "Setup", "setupLog.log"));
            Assert.Contains(" : step one", log);
            Assert.Contains(" : Exception : broken step", log);
        }
    }
}
