/*
 * A loopback HTTP server for tests: it finds a free port by briefly binding a TcpListener to port
 * 0, then serves requests on a background thread until Dispose closes the listener. Each request's
 * path and query are recorded before Page builds the body.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// A web site on 127.0.0.1 for the tests: answers every address with Page(address), in the
    /// encoding named by Charset (UTF-8, unnamed, where it is null), and keeps the addresses asked.
    /// </summary>
    public class Site : IDisposable
    {
        private HttpListener listener = new HttpListener();
        public Func<string, string> Page = address => "";
        public string Charset;
        public List<string> Requests = new List<string>();
        public string Root;

        public Site()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Root = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            listener.Prefixes.Add(Root);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    // GetContext throws once Dispose closes the listener, which ends the loop and
                    // the thread.
                    HttpListenerContext context = listener.GetContext();
                    string address = context.Request.Url.PathAndQuery;
                    // Serve runs on its own thread, so additions to Requests are made under its
                    // lock.
                    lock (Requests) Requests.Add(address);
                    // Page and Charset are read for each request, so a test can change them
                    // between requests.
                    byte[] body = (Charset == null ? Encoding.UTF8 : Encoding.GetEncoding(Charset)).GetBytes(Page(address));
                    context.Response.ContentType = Charset == null ? "text/html" : "text/html; charset=" + Charset;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
                // the listener was closed
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
