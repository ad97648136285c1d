using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using App.Tasks.Views;
using StandIns.WebServices;
using Xunit;
using R = Resources2.ResourceStrings;

namespace App.Tests.MainWindow
{
    /// <summary>
    /// An NZB handed out over HTTP on this machine (the command line's URL option fetches it), in the element and
    /// attribute names the engine reads (hidden strings, so their placeholders).
    /// </summary>
    internal sealed class NzbWebHost : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly byte[] nzb;
        public readonly string Url;

        public NzbWebHost()
        {
            var xml = new StringBuilder();
            xml.Append($"<{R.GetString2(49026)}>");
            xml.Append($"<{R.GetString2(53222)} {R.GetString2(53234)}=\"&quot;movie.bin&quot; yEnc (1/1)\">");
            xml.Append($"<{R.GetString2(45030)}>alt.binaries.test</{R.GetString2(45030)}>");
            xml.Append($"<{R.GetString2(53300)} {R.GetString2(49988)}=\"1000\" {R.GetString2(53318)}=\"1\">{Guid.NewGuid():N}@test</{R.GetString2(53300)}>");
            xml.Append($"</{R.GetString2(53222)}></{R.GetString2(49026)}>");
            nzb = Encoding.UTF8.GetBytes(xml.ToString());
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Url = "http://127.0.0.1:" + port + "/movie" + Guid.NewGuid().ToString("N") + ".nzb";
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    context.Response.OutputStream.Write(nzb, 0, nzb.Length);
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    public class J1OpenNzbTests : System.IDisposable
    {
        public void Dispose() { MainWindowHost.ForgetProcessState(); }

        [Fact]
        public void NzbFromTheCommandLineIsQueuedAndItsJobAsksTheLicenceCheck()
        {
            using (var nzb = new NzbWebHost())
            using (var service = new ActivationServiceStandIn())
            using (var host = new MainWindowHost())
            {
                string savedUrl = MPlayer.com.norrinia.activation.activation.DefaultUrl;
                MPlayer.com.norrinia.activation.activation.DefaultUrl = service.Url;
                try
                {
                    // a second start (or the command line) hands over the URL option
                    host.Call("QueueFiles", new[] { "-" + R.GetString2(94290) + "=" + nzb.Url }, false);
                    DownloadListControl list = host.Get<DownloadListControl>("downloader");
                    Assert.True(host.PumpUntil(() => list.TableModel.Rows.Count == 1 && service.Calls.Count == 1));
                    Assert.StartsWith("movie", ((FileEntry)list.TableModel.Rows[0].Tag).Job.Name);
                    Assert.Equal("Activate", service.Calls[0]);
                }
                finally
                {
                    MPlayer.com.norrinia.activation.activation.DefaultUrl = savedUrl;
                }
            }
        }
    }
}
