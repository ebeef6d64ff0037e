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

            string log;
            // The logger still holds the file open.
            using (var reader = new StreamReader(new FileStream(Path.Combine(Path.GetTempPath(), "Setup", "setupLog.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                log = reader.ReadToEnd();
            }
            Assert.Contains(" : step one", log);
            Assert.Contains(" : Exception : broken step", log);
        }
    }
}
