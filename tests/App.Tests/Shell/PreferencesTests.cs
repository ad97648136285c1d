using NewsServers;
using Xunit;

namespace App.Tests.Shell
{
    public class PreferencesTests
    {
        [Fact]
        public void PreferencesWriteTheServerFromTheServerDialogIntoTheSettings()
        {
            var settings = new Configuration2.AppSettings { DL_Folder = "/tmp/dl", Usenet_Addr = "old", DL_AutoExtract = false };
            using (var preferences = new MPlayer.Preferences.Preferences(settings))
            {
                preferences.Server = new ConfigEntry("127.0.0.1", null, 563, true, "user", "secret", 8, true, true, 0, "local", 0L, false);
                preferences.Apply();
            }

            Assert.Equal("127.0.0.1", settings.Usenet_Addr);
            Assert.Equal(563, settings.Usenet_Port);
            Assert.True(settings.Usenet_SSL);
            Assert.Equal(8, settings.Usenet_Conn);
            Assert.Equal(8, settings.Usenet_BTConn);
            Assert.Equal("user", settings.Usenet_BTUser);
            Assert.Equal("secret", settings.Usenet_BTPwd);
            // Fields left alone keep the values they were opened with.
            Assert.Equal("/tmp/dl", settings.DL_Folder);
            Assert.False(settings.DL_AutoExtract);
        }
    }
}
