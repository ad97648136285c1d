using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SizeFormatting;
using Xunit;
using R = Resources2.ResourceStrings;

namespace App.Tests.MainWindow
{
    public class J8SpeedLimitTests : IDisposable
    {
        public void Dispose() { MainWindowHost.ForgetProcessState(); }

        // The Settings > speed submenu as the user opens it (the Settings menu fills it as it opens).
        private static ToolStripMenuItem SpeedMenu(MainWindowHost host)
        {
            host.Get<ToolStripMenuItem>("toolsMenuItem").ShowDropDown();
            host.Pump(100);
            host.Get<ToolStripMenuItem>("toolsMenuItem").HideDropDown();
            return host.Get<ToolStripMenuItem>("driveMenu");
        }

        private static ToolStripMenuItem Item(ToolStripMenuItem menu, int id)
        {
            return (ToolStripMenuItem)menu.DropDownItems[R.GetString2(id)];
        }

        [Fact]
        public void CustomLimitFromTheSpeedMenuSetsTheWorkersBudgetUntilUnlimitedIsChosen()
        {
            using (var host = new MainWindowHost())
            {
                var settings = host.Get<Configuration2.AppSettings>("settings");
                // the custom-limit dialog is answered with 2.5 MB/s (the host's own closer would cancel it)
                var closer = (System.Windows.Forms.Timer)typeof(MainWindowHost).GetField("dialogCloser", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host);
                closer.Stop();
                var answer = new System.Windows.Forms.Timer { Interval = 20 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open is CustomLimitDialog dialog)
                        {
                            answer.Stop();
                            ((NumericUpDown)dialog.Controls[0]).Value = 2.5m;
                            dialog.AcceptButton.PerformClick();
                            return;
                        }
                    }
                };
                answer.Start();
                Item(SpeedMenu(host), 92934).PerformClick();
                answer.Stop();
                closer.Start();

                long budget = (long)(2.5 * 131072);
                Assert.Equal(budget, host.Get<long>("statusValue"));
                Assert.Equal(settings.SpeedLimit, settings.UserSpeedLimit);

                // "unlimited" lifts the budget the workers are held to
                Item(SpeedMenu(host), 92910).PerformClick();
                Assert.True(host.Get<long>("statusValue") <= 0);
            }
        }

        [Fact]
        public void DisplayUnitItemRelabelsTheSpeedMenuAndIsCheckedWhenTheMenuOpens()
        {
            ByteSizeFormatter.SizeUnit saved = App.Monitoring.MainForm.SpeedFormat;
            using (var host = new MainWindowHost())
            {
                var settings = host.Get<Configuration2.AppSettings>("settings");
                try
                {
                    // Settings > display unit > megabits
                    host.Get<ToolStripMenuItem>("unitMenuItem3").PerformClick();
                    Assert.Equal(ByteSizeFormatter.FormatWithUnit(16384.0 * 2, ByteSizeFormatter.SizeUnit.bps), Item(SpeedMenu(host), 92958).Text);
                    host.Get<ToolStripMenuItem>("displayUnitMenu").ShowDropDown();
                    host.Get<ToolStripMenuItem>("displayUnitMenu").HideDropDown();
                    Assert.True(host.Get<ToolStripMenuItem>("unitMenuItem3").Checked);
                    Assert.False(host.Get<ToolStripMenuItem>("unitMenuItem2").Checked);
                }
                finally
                {
                    App.Monitoring.MainForm.SpeedFormat = saved;
                    settings.UI_DisplayUnit = (int)saved;
                }
            }
        }
    }
}
