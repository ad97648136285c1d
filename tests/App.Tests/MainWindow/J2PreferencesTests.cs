using System;
using System.Linq;
using System.Windows.Forms;
using ConnectionForms;
using NewsServers;
using Microsoft.Win32;
using Xunit;

namespace App.Tests.MainWindow
{
    public class J2PreferencesTests
    {
        [Fact]
        public void PreferencesFromTheSettingsMenuSaveTheServerTypedInTheServerDialogAndReconnectToIt()
        {
            WindowSession.Run(host =>
            {
                string address = SavedSettings().Usenet_Addr;

                // An empty address is not taken: the dialog's own check keeps the focus in the field.
                InServerDialog(host, dialog =>
                {
                    TextBox addressBox = Field<TextBox>(dialog, 110022);
                    addressBox.Focus();
                    addressBox.Clear();
                    Assert.False(Field<Button>(dialog, 108100).Focus());
                    Assert.True(addressBox.Focused);
                    dialog.CancelButton.PerformClick();
                });
                Assert.Equal(address, SavedSettings().Usenet_Addr);

                // A new address and port typed into the dialog's fields, OK, OK: saved, and connected anew.
                InServerDialog(host, dialog =>
                {
                    Field<TextBox>(dialog, 110022).Focus();
                    Field<TextBox>(dialog, 110022).Text = "127.0.0.1";
                    Field<NumericUpDown>(dialog, 109920).Focus();
                    Field<NumericUpDown>(dialog, 109920).Text = "1119";
                    Assert.True(Field<Button>(dialog, 108100).Focus());
                    Field<Button>(dialog, 108100).PerformClick();
                });
                Configuration2.AppSettings saved = SavedSettings();
                Assert.Equal("127.0.0.1", saved.Usenet_Addr);
                Assert.Equal(1119, saved.Usenet_Port);

                // The changed server must pass the licence check again.
                Assert.True(host.PumpUntil(() => ServerPool.GetServers()[0].GetPort() == 1119));
                Assert.Equal("127.0.0.1", ServerPool.GetServers()[0].Address);
                Assert.False(host.Get<bool>("activationChecked"));
            });
        }

        /// <summary>Settings > preferences, its server button, <paramref name="answer"/> in the server dialog, then OK.</summary>
        private static void InServerDialog(MainWindowHost host, Action<ConnectionDialog> answer)
        {
            host.Get<ToolStripMenuItem>("toolsMenuItem").ShowDropDown();
            WindowSession.WithBoxAnswered<MPlayer.Preferences.Preferences>(host, preferences =>
            {
                Control table = preferences.Controls.OfType<TableLayoutPanel>().Single();
                int row = table.Controls.IndexOf(table.Controls.Cast<Control>().First(c => c.Text == "Usenet_Addr"));
                WindowSession.WithBoxAnswered(host, answer, () => ((Button)table.Controls[row + 1].Controls[1]).PerformClick());
                preferences.AcceptButton.PerformClick();
            }, () => host.Get<ToolStripMenuItem>("toolsCommandItem").PerformClick());
        }

        /// <summary>A control of the dialog, found by its (hidden) name.</summary>
        private static T Field<T>(Form dialog, int name) where T : Control
        {
            return (T)dialog.Controls.Find(Resources2.ResourceStrings.GetString2(name), true).Single();
        }

        private static Configuration2.AppSettings SavedSettings()
        {
            var loaded = new Configuration2.AppSettings();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Resources2.ResourceStrings.GetString2(94368)))
                SettingsStore.Load(loaded, key);
            return loaded;
        }
    }
}
