using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SharedUiState;
using ScheduleView;
using Xunit;
using R = Resources2.ResourceStrings;

namespace App.Tests.MainWindow
{
    public class J9ScheduleTests : IDisposable
    {
        private readonly string path = Path.Combine(DialogText.DataDirectory, DialogText.ScheduleFileName);
        private readonly byte[] saved;

        public J9ScheduleTests()
        {
            saved = File.Exists(path) ? File.ReadAllBytes(path) : null;
            File.Delete(path);
        }

        public void Dispose()
        {
            MainWindowHost.ForgetProcessState();
            if (saved != null)
                File.WriteAllBytes(path, saved);
            else
                File.Delete(path);
        }

        [Fact]
        public void ScheduleEditedFromTheMenuSetsTheLimitOfTheHourOnceScheduledIsChosen()
        {
            using (var host = new MainWindowHost())
            {
                // Settings > schedule: this hour and the next of today get 1.5 MB/s, then OK
                var closer = (Timer)typeof(MainWindowHost).GetField("dialogCloser", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host);
                closer.Stop();
                int day = ((int)DateTime.Now.DayOfWeek + 6) % 7;
                int hour = DateTime.Now.Hour;
                var answer = new Timer { Interval = 20 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open is LimitRequest editor)
                        {
                            answer.Stop();
                            editor.SetHour(day, hour, 1.5);
                            editor.SetHour((hour == 23 ? day + 1 : day) % 7, (hour + 1) % 24, 1.5);
                            editor.AcceptButton.PerformClick();
                            return;
                        }
                    }
                };
                answer.Start();
                host.Get<ToolStripMenuItem>("editMenuItem").PerformClick();
                answer.Dispose();
                closer.Start();
                Assert.True(File.Exists(path));

                // Settings > speed > scheduled
                host.Get<ToolStripMenuItem>("toolsMenuItem").ShowDropDown();
                host.Get<ToolStripMenuItem>("toolsMenuItem").HideDropDown();
                ((ToolStripMenuItem)host.Get<ToolStripMenuItem>("driveMenu").DropDownItems[R.GetString2(92926)]).PerformClick();
                Assert.True(host.PumpUntil(() => host.Get<long>("statusValue") == (long)(1.5 * 131072)));
                Assert.Equal(R.GetString2(92926), host.Get<Configuration2.AppSettings>("settings").SpeedLimit);
                // a fixed choice afterwards ends the schedule
                ((ToolStripMenuItem)host.Get<ToolStripMenuItem>("driveMenu").DropDownItems[R.GetString2(92910)]).PerformClick();
                Assert.Null(host.Get<System.Threading.Timer>("checkTimer"));
            }
        }
    }
}
