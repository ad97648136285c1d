using System;
using System.Net;
using EventData;
using SelfUpdate;
using StandIns.WebServices;
using Xunit;

namespace App.Tests.Shell
{
    public class WebServiceTests
    {
        private static SelectionEventArgs CheckAgainst(string answeredVersion)
        {
            using (var host = new UpdateServiceStandIn(answeredVersion))
            {
                string saved = MPlayer.com.norrinia.update.Service.DefaultUrl;
                MPlayer.com.norrinia.update.Service.DefaultUrl = host.Url;
                UpdateChecker checker = UpdateChecker.GetOrCreate(AppInfo.AppSettings.AssemblyVersion);
                SelectionEventArgs result = null;
                bool failed = false;
                EventHandler onAvailable = (s, e) => result = (SelectionEventArgs)e;
                EventHandler onFailed = (s, e) => failed = true;
                checker.UpdateAvailable += onAvailable;
                checker.UpdateFailed += onFailed;
                try
                {
                    checker.CheckForUpdates();
                }
                finally
                {
                    checker.UpdateAvailable -= onAvailable;
                    checker.UpdateFailed -= onFailed;
                    MPlayer.com.norrinia.update.Service.DefaultUrl = saved;
                }
                Assert.False(failed);
                Assert.Equal(new[] { "VersionBasic" }, host.Calls.ToArray());
                return result;
            }
        }

        [Fact]
        public void UpdateCheckReportsANewerVersionAndUpToDateForTheSame()
        {
            Version current = AppInfo.AppSettings.AssemblyVersion;
            string newer = new Version(current.Major, current.Minor, current.Build + 1, 0).ToString();

            SelectionEventArgs update = CheckAgainst(newer);
            Assert.True(update.IsCancelled);
            Assert.Equal(newer, update.Message);

            SelectionEventArgs upToDate = CheckAgainst(current.ToString());
            Assert.False(upToDate.IsCancelled);
            Assert.Equal(current.ToString(), upToDate.Message);
        }

        [Fact]
        public void UpdateCheckWithoutTheServiceReportsFailure()
        {
            string saved = MPlayer.com.norrinia.update.Service.DefaultUrl;
            MPlayer.com.norrinia.update.Service.DefaultUrl = "http://127.0.0.1:1/update.asmx";
            UpdateChecker checker = UpdateChecker.GetOrCreate(AppInfo.AppSettings.AssemblyVersion);
            bool failed = false, available = false;
            EventHandler onAvailable = (s, e) => available = true;
            EventHandler onFailed = (s, e) => failed = true;
            checker.UpdateAvailable += onAvailable;
            checker.UpdateFailed += onFailed;
            try
            {
                checker.CheckForUpdates();
            }
            finally
            {
                checker.UpdateAvailable -= onAvailable;
                checker.UpdateFailed -= onFailed;
                MPlayer.com.norrinia.update.Service.DefaultUrl = saved;
            }
            Assert.True(failed);
            Assert.False(available);
        }

        [Fact]
        public void ActivationServiceRefuses()
        {
            using (var host = new ActivationServiceStandIn())
            {
                var client = new MPlayer.com.norrinia.activation.activation { Url = host.Url };
                // "1" is the answer the main window's licence check refuses ("not registered").
                Assert.Equal("1", client.zWSqrXern0("user", "password", "machine", AppInfo.AppSettings.get_AssemblyVersion().ToString()));
            }
            // With the service out of reach the client throws a WebException, which the check also refuses.
            var unreachable = new MPlayer.com.norrinia.activation.activation { Url = "http://127.0.0.1:1/activation.asmx" };
            Assert.Throws<WebException>(() => unreachable.zWSqrXern0("user", "password", "machine", "1.0"));
        }
    }
}
