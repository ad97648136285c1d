using System;
using System.Drawing;
using Microsoft.Win32;
using Xunit;

namespace App.Tests.Shell
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsSavedToTheRegistryLoadBack()
        {
            string keyName = "AppTests\\Settings" + Guid.NewGuid().ToString("N");
            var saved = new Configuration2.AppSettings
            {
                DL_Folder = "/tmp/downloads",
                Usenet_BTConn = 17,
                Usenet_BTDlBytes = 5000000000L,
                DL_ShutdownPC = true,
                main_MRU_NZBs = new[] { "/a/b" + Resources2.ResourceStrings.GetString2(53198), "/c/d" },
                main_Size = new Size(640, 480),
                main_Location = new Point(-5, 12),
                fnlPoUVGfNF = true,
            };
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
                    SettingsStore.Save(saved, key);
                var loaded = new Configuration2.AppSettings { DL_PauseOnCorruption = true };
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName))
                    SettingsStore.Load(loaded, key);

                Assert.Equal("/tmp/downloads", loaded.DL_Folder);
                Assert.Equal(17, loaded.Usenet_BTConn);
                Assert.Equal(5000000000L, loaded.Usenet_BTDlBytes);
                Assert.True(loaded.DL_ShutdownPC);
                Assert.Equal(saved.main_MRU_NZBs, loaded.main_MRU_NZBs);
                Assert.Equal(new Size(640, 480), loaded.main_Size);
                Assert.Equal(new Point(-5, 12), loaded.main_Location);
                // AutoStart and fnlPoUVGfNF are one setting under two names.
                Assert.True(loaded.AutoStart);
                // A value saved as false overwrites the default.
                Assert.False(loaded.DL_PauseOnCorruption);
                // A list never set stays unset rather than turning into an empty one.
                Assert.Null(loaded.main_MRU_Files);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(keyName, false);
            }
        }
    }
}
