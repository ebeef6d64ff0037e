/*
 * Downloads setup files concurrently and fetches text over HTTP, reporting results through three
 * events. DownloadFile gives each SetupInfo its own WebClient and passes the item's ProductIndex
 * as the async user state. The shared completion handler uses that index to mark the list entry
 * Downloaded or Failed, counting down toBeDownload until FileDownloaded fires once. Progress
 * combines the finished items' shares, kept in curProgress, with the running item's percentage.
 * String requests go through the single m_webClient made in the constructor and end in
 * StringDownloaded with a success flag, and every client gets its proxy from GetProxy.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.ComponentModel;
using System.Reflection;

namespace Setup.Algo
{
    public class Downloader
    {
        Action fileDownloaded;
        public event Action FileDownloaded
        {
            add { fileDownloaded += value; }
            remove { fileDownloaded -= value; }
        }
        Action<bool, string> stringDownloaded;
        public event Action<bool, string> StringDownloaded
        {
            add { stringDownloaded += value; }
            remove { stringDownloaded -= value; }
        }
        /// <summary>
        /// Progress values are integer percentages computed in wc_DownloadProgressChanged and
        /// wc_DownloadFileCompleted.
        /// </summary>
        Action<int> progressChanged;
        public event Action<int> Progress
        {
            add { progressChanged += value; }
            remove { progressChanged -= value; }
        }

        /// <summary>
        /// Reused for every DownloadString call; file downloads use their own clients instead.
        /// </summary>
        WebClient m_webClient;
        /// <summary>
        /// Guards toBeDownload, the status writes and curProgress in the file completion handler,
        /// which can run for several clients at once.
        /// </summary>
        object instlCheckLock = new object();
        bool cancelDownload = false;

        public bool CancelDownload
        {
            get { return cancelDownload; }
            set { cancelDownload = value; }
        }

        /// <summary>
        /// Sum of the 100 / Count shares of files that finished successfully; it starts at zero and
        /// is only ever increased.
        /// </summary>
        int curProgress = 0;

        List<SetupInfo> listSetupInfo;
        /// <summary>
        /// Files still outstanding; FileDownloaded is raised when this drops to zero or below.
        /// </summary>
        int toBeDownload = 0;
      
        public Downloader()
        {
            m_webClient = new WebClient();
            m_webClient.Proxy = GetProxy();
            m_webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
            m_webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
            m_webClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(wc_DownloadStringCompleted);
        }

        void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (listSetupInfo != null && listSetupInfo.Count > 0)
            {
                // Scales the running file's percentage to its share and adds the finished shares.
                // With 4 files, one done (curProgress 25) and another at 60%, this reports 60 / 4
                // + 25 = 40. Several files run at once, so successive values can move back and
                // forth.
                int progress = e.ProgressPercentage / listSetupInfo.Count;
                progress += curProgress;
                if (progressChanged != null)
                {
                    progressChanged(progress);
                }
            }
        }

        #region download setup executable

        private Uri MakeUri(string uriString)
        {
            Uri retVal = null;
            // Returns null instead of throwing for relative, malformed or null strings, so callers
            // treat any bad URL as a failed item.
            try
            {
                retVal = new Uri(uriString);
            }
            catch (UriFormatException)
            {
                retVal = null;
            }
            catch (Exception)
            {
                retVal = null;
            }
            return retVal;
        }
        public void DownloadFile(List<SetupInfo> setupInfoList)
        {
            // The list is kept so completion handlers can index it by ProductIndex, which must
            // therefore equal each item's position here. An empty list starts nothing and never
            // raises FileDownloaded.
            listSetupInfo = setupInfoList;
            toBeDownload = listSetupInfo.Count;
            foreach (SetupInfo setupInfo in listSetupInfo)
            {
                // A WebClient runs one operation at a time, so each file needs its own client to
                // download in parallel.
                WebClient wbClient = new WebClient();
                wbClient.Proxy = GetProxy();
                wbClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
                wbClient.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
                wbClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(wc_DownloadStringCompleted);

                DownloadFile(setupInfo, wbClient);
            }
        }
        void DownloadFile(SetupInfo setupInfo, WebClient wbClient)
        {
            string url = setupInfo.SetupDownloadUrl;
            string path = setupInfo.SetupPath;
            Uri uri = MakeUri(url);
            if (null != uri)
            {
                // The ProductIndex string rides along as user state and is parsed back in
                // wc_DownloadFileCompleted.
                wbClient.DownloadFileAsync(uri, path, setupInfo.ProductIndex.ToString());
            }
            else
            {
                // An unusable URL counts as finished and failed at once, so if every URL is bad
                // FileDownloaded fires synchronously inside DownloadFile.
                wbClient.Dispose();
                toBeDownload--;
                listSetupInfo[setupInfo.ProductIndex].Downloaded = DownloadStatus.Failed;
                if (fileDownloaded != null)
                {
                    if (toBeDownload <= 0)
                    {
                        fileDownloaded();
                    }
                }
            }
        }

        /// <summary>
        /// Shared completion handler for all per-file clients: it disposes the finished client,
        /// then under the lock records the outcome for the item named by the user state.
        /// </summary>
        void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            lock (instlCheckLock)
            {
                toBeDownload--;
                int ProductIndex = Convert.ToInt32(e.UserState);
                if (e.Error == null)
                {
                    // A cancelled download counts as failed and adds nothing to progress.
                    if (e.Cancelled)
                    {
                        listSetupInfo[ProductIndex].Downloaded = DownloadStatus.Failed;
                    }
                    else
                    {
                        listSetupInfo[ProductIndex].Downloaded = DownloadStatus.Downloaded;
                        // Integer share per file: with 3 files each adds 33, so the total tops out
                        // at 99 rather than 100.
                        curProgress += (100 / listSetupInfo.Count);
                        if (progressChanged != null)
                        {
                            progressChanged(curProgress);
                        }
                    }
                }
                else
                {
                    listSetupInfo[ProductIndex].Downloaded = DownloadStatus.Failed;
                }
                // The finish event is raised while still holding the lock, after the last status
                // has been written.
                if (fileDownloaded != null)
                {
                    if (toBeDownload <= 0)
                    {
                        fileDownloaded();
                    }
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Sends a fire-and-forget GET of uri with productInfo appended and discards the response.
        /// Any exception is swallowed, and StringDownloaded is not raised because this client only
        /// hooks its own dispose handler.
        /// </summary>
        public void SendProductInfo(string uri, string productInfo)
        {
            try
            {
                WebClient wbClient = new WebClient();
                wbClient.Proxy = GetProxy();
                Uri temp = MakeUri(uri + productInfo);
                wbClient.DownloadStringCompleted += (sender, args) => wbClient.Dispose();
                wbClient.DownloadStringAsync(temp);
            }
            catch (Exception)
            {
            }
        }

        void wbClient_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
        }

        void wbClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
        }

        /// <summary>
        /// The result arrives through wc_DownloadStringCompleted on the shared client. A WebClient
        /// allows one operation at a time, so the next call should wait for StringDownloaded. A bad
        /// URL reports (false, "") immediately.
        /// </summary>
        public void DownloadString(string url)
        {
            Uri temp = MakeUri(url);
            if (null != temp)
            {
                m_webClient.DownloadStringAsync(temp);
            }
            else
            {
                if (stringDownloaded != null)
                {
                    stringDownloaded(false, "");
                }
            }
        }

        /// <summary>
        /// Raises StringDownloaded as a success with the given text and no network access, so
        /// callers can feed locally held content through the same handler.
        /// </summary>
        public void DownloadThisString(string json)
        {
            if (stringDownloaded != null)
            {
                stringDownloaded(true, json);
            }
        }

        /// <summary>
        /// Reports success only when there was neither an error nor a cancellation; errors give an
        /// empty string.
        /// </summary>
        void wc_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (stringDownloaded != null)
            {
                if (e.Error == null)
                {
                    stringDownloaded(!e.Cancelled, e.Result);
                }
                else
                {
                    stringDownloaded(false, "");
                }
            }
        }

        /// <summary>
        /// Returns a WebProxy for the system proxy's host and port with the current user's default
        /// network credentials, or null when none is found. Callers assign the result straight to
        /// WebClient.Proxy.
        /// </summary>
        public IWebProxy GetProxy()
        {

            string proxyString = GetIEProxy();
            if (!string.IsNullOrEmpty(proxyString))
            {
                WebProxy wp = new WebProxy(proxyString);
                wp.Credentials = CredentialCache.DefaultNetworkCredentials;
                return wp;
            }
            return null;
        }

        string GetIEProxy()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            if (proxy == null)
            {
                return null;
            }
            WebProxy proxydetails = null;
            if (proxy is WebProxy)
            {
                proxydetails = proxy as WebProxy;
            }
            else
            {
                // When the default proxy is a wrapper rather than a WebProxy, its public or
                // non-public instance property named WebProxy is read by reflection to reach the
                // underlying settings.
                Type proxyType = proxy.GetType();

                PropertyInfo webProxyPropInfo = proxyType.GetProperty("WebProxy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                object val = webProxyPropInfo.GetValue(proxy, null);
                proxydetails = val as WebProxy;
            }
            if (proxydetails == null || proxydetails.Address == null || string.IsNullOrEmpty(proxydetails.Address.AbsolutePath))
            {
                return null;
            }
            // Authority keeps only the host and port, dropping the scheme and path; that string is
            // what GetProxy passes to the WebProxy constructor.
            return proxydetails.Address.Authority;
        }
    }
}
