// Stand-in for the program's web services (update and activation), which are outside hosts that cannot be
// had here. A plain HTTP listener on this machine (127.0.0.1) answering each SOAP call of the program's own
// clients with a fixed reply; it is started by whoever needs it (the tests on a free port, Program on the clients' one).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;

namespace StandIns.WebServices
{
    public abstract class SoapStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;

        protected SoapStandIn(string path, int port)
        {
            Port = port == 0 ? FreePort() : port;
            Url = "http://127.0.0.1:" + Port + "/" + path;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = GetType().Name };
            thread.Start();
        }

        public int Port { get; }

        /// <summary>The service's address, for the client's Url.</summary>
        public string Url { get; }

        /// <summary>The operations called, in order.</summary>
        public readonly System.Collections.Generic.List<string> Calls = new System.Collections.Generic.List<string>();

        /// <summary>The reply to an operation (the SOAPAction's last part).</summary>
        protected abstract string Answer(string operation);

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                    string operation = action.Substring(action.LastIndexOf('/') + 1);
                    using (var reader = new StreamReader(context.Request.InputStream))
                        reader.ReadToEnd();
                    lock (Calls)
                        Calls.Add(operation);
                    string ns = action.Substring(0, action.Length - operation.Length);
                    string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                        + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                        + "<" + operation + "Response xmlns=\"" + ns + "\"><" + operation + "Result>"
                        + SecurityElement.Escape(Answer(operation) ?? "")
                        + "</" + operation + "Result></" + operation + "Response></soap:Body></soap:Envelope>";
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        public void Dispose()
        {
            try
            {
                listener.Stop();
                listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
            thread.Join(2000);
        }
    }
}
