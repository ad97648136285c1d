using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using MPlayer.FileAssociation;
using Xunit;

namespace App.Tests.MainWindow
{
    public class J12AssociationTests
    {
        [Fact]
        public void StartAsksForTheNzbAssociationAndDontAskAgainClearsTheSetting()
        {
            var suffix = new FileAssociationInfo(Resources2.ResourceStrings.GetString2(53198));
            string progId = suffix.ProgID;
            suffix.Delete();
            Configuration2.AppSettings settings = Configuration2.AppSettings.Load();
            bool ask = settings.PR_Check_NZB_Association;
            settings.PR_Check_NZB_Association = true;
            try
            {
                WindowSession.Run(host =>
                {
                    bool asked = false;
                    WindowSession.WithBoxAnswered(host, f => f.Controls.OfType<CheckBox>().Any(), prompt =>
                    {
                        asked = prompt.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes);
                        prompt.Controls.OfType<CheckBox>().Single().Checked = true;
                        prompt.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.No).PerformClick();
                    }, () =>
                    {
                        host.Form.Show();
                        host.PumpUntil(() => !settings.PR_Check_NZB_Association);
                    });

                    Assert.True(asked);
                    Assert.False(settings.PR_Check_NZB_Association);
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Resources2.ResourceStrings.GetString2(94368)))
                    {
                        var saved = new Configuration2.AppSettings();
                        SettingsStore.Load(saved, key);
                        Assert.False(saved.PR_Check_NZB_Association);
                    }
                }, show: false);
            }
            finally
            {
                settings.PR_Check_NZB_Association = ask;
                if (progId != null)
                    suffix.Create(progId);
            }
        }
    }
}
