using System.Collections.Concurrent;
using System.Net;
using System.Threading;
using Setup.Algo;
using Xunit;

namespace Setup.Tests
{
    public class DownloaderTests
    {
        [Fact]
        public void GetProxyKeepsTheSystemProxysPort()
        {
            IWebProxy systemProxy = WebRequest.DefaultWebProxy;
            try
            {
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:3128");
                var proxy = (WebProxy)new Downloader().GetProxy();
                Assert.Equal(3128, proxy.Address.Port);
                Assert.Equal("127.0.0.1", proxy.Address.Host);
            }
            finally
            {
                WebRequest.DefaultWebProxy = systemProxy;
            }
        }

        [Fact]
        public void StringsAreRaisedAndProductInfoIsSent()
        {
            using (var server = new TestServer())
            {
                server.Files["/description"] = System.Text.Encoding.UTF8.GetBytes("{\"a\":1}");
                var downloader = new Downloader();
                var strings = new BlockingCollection<string>();
                downloader.StringDownloaded += (success, text) => strings.Add(success + " " + text);

                downloader.DownloadString(TestServer.Url + "description");
                Assert.True(strings.TryTake(out string downloaded, 10000));
                Assert.Equal("True {\"a\":1}", downloaded);

                downloader.DownloadString(TestServer.Url + "missing");
                Assert.True(strings.TryTake(out string missing, 10000));
                Assert.Equal("False ", missing);

                downloader.DownloadThisString("{}");
                Assert.True(strings.TryTake(out string given, 0));
                Assert.Equal("True {}", given);

                downloader.SendProductInfo(TestServer.Url + "info", "?product=1&installed=1");
                SpinWait.SpinUntil(() => { lock (server.Requests) return server.Requests.Contains("/info?product=1&installed=1"); }, 10000);
                lock (server.Requests) Assert.Contains("/info?product=1&installed=1", server.Requests);
            }
        }
    }
}
