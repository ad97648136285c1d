using System;
using System.Windows.Forms;
using K4A0yDydsksdKqdKjGM;
using Microsoft.Win32;
using Xunit;

namespace App.Tests.MainWindow
{
    public class J2PreferencesTests
    {
        [Fact]
        public void PreferencesFromTheSettingsMenuSaveTheNewServerAndReconnectToIt()
        {
            string user = "j2user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            WindowSession.Run(host =>
            {
                host.Get<ToolStripMenuItem>("toolsMenuItem").ShowDropDown();
                WindowSession.WithBoxAnswered<MPlayer.Preferences.Preferences>(host, preferences =>
                {
                    preferences.Server = new ConfigEntry("127.0.0.1", null, 1119, true, user, "secret", 4, false, true, 0, "local", 0L, false);
                    preferences.AcceptButton.PerformClick();
                }, () => host.Get<ToolStripMenuItem>("toolsCommandItem").PerformClick());

                // Saved under the program's key, and loaded back from it.
                var loaded = new Configuration2.AppSettings();
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Resources2.ResourceStrings.GetString2(94368)))
                    SettingsStore.Load(loaded, key);
                Assert.Equal("127.0.0.1", loaded.Usenet_Addr);
                Assert.Equal(1119, loaded.Usenet_Port);
                Assert.Equal(user, loaded.Usenet_BTUser);

                // The changed server is connected anew and must pass the licence check again.
                Assert.True(host.PumpUntil(() => ServerPool.GetServers()[0].GetUserName() == user));
                Assert.Equal("127.0.0.1", ServerPool.GetServers()[0].Address);
                Assert.Equal(1119, ServerPool.GetServers()[0].GetPort());
                Assert.False(host.Get<bool>("activationChecked"));
            });
        }
    }
}
