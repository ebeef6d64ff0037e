using System;
using System.Collections.Generic;
using System.Net;

namespace Setup.Tests
{
    /// <summary>
    /// Serves Files on 127.0.0.1:8766, where the tests' App.config points SetupUrl, answers 404 for
    /// any other path and records the path and query of each request.
    /// </summary>
    sealed class TestServer : IDisposable
    {
        public const string Url = "http://127.0.0.1:8766/";
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<string> Requests = new List<string>();
        readonly HttpListener listener = new HttpListener();

        public TestServer()
        {
            listener.Prefixes.Add(Url);
            listener.Start();
            listener.BeginGetContext(Serve, null);
        }

        void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(Serve, null);
            }
            catch (Exception)
            {
                return;
            }
            byte[] body;
            lock (Requests)
            {
                Requests.Add(context.Request.Url.PathAndQuery);
                Files.TryGetValue(context.Request.Url.AbsolutePath, out body);
            }
            context.Response.StatusCode = body == null ? 404 : 200;
            if (body != null)
            {
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
