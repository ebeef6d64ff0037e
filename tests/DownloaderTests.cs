using System.Net;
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
    }
}
