using System;
using System.IO;
using MPlayer.Scheduler;
using ScheduleView;
using Xunit;

namespace App.Tests.Shell
{
    public class ScheduleTests
    {
        [Fact]
        public void ScheduleSavedReadsBackAndPicksTheLimitOfAGivenTime()
        {
            string path = Path.Combine(Path.GetTempPath(), "schedule-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (var editor = new LimitRequest(1.0))
                {
                    editor.SetHour(0, 9, 2.5);   // Monday 09:00-10:00: 2.5 MB/s
                    editor.SetHour(0, 10, -2);   // Monday 10:00-11:00: blocked
                    editor.SetHour(6, 23, -1);   // Sunday 23:00-24:00: no limit
                    editor.SetHour(0, 10, 4);    // set again: replaces, not stacks
                    editor.Schedule.SaveToFile(path);
                }

                var schedule = new ScheduleEntries();
                schedule.LoadFromFile(path);

                // Rows are days from Monday, columns five-minute slots of the day.
                Assert.Equal(2.5, schedule.FindEntryAt(new GridModel.GridCell(0, 9 * 12)).SpeedLimit);
                Assert.Equal(2.5, schedule.FindEntryAt(new GridModel.GridCell(0, 9 * 12 + 11)).SpeedLimit);
                Assert.Equal(4.0, schedule.FindEntryAt(new GridModel.GridCell(0, (int)(10.5 * 12))).SpeedLimit);
                Assert.Equal(-1.0, schedule.FindEntryAt(new GridModel.GridCell(6, 23 * 12 + 11)).SpeedLimit);
                Assert.Null(schedule.FindEntryAt(new GridModel.GridCell(0, 11 * 12)));
                Assert.Null(schedule.FindEntryAt(new GridModel.GridCell(1, 9 * 12)));
                Assert.Equal(3, schedule.Count);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ClearingAnHourInsideAnEntryKeepsTheRestOfIt()
        {
            var entries = new ScheduleEntries();
            entries.Add(new ScheduleEntry(new GridModel.GridCell(2, 0), new GridModel.GridCell(3, 24 * 12 - 1), 1.5));
            using (var editor = new LimitRequest(1.0))
            {
                editor.Schedule.AddRange(entries);
                editor.SetHour(2, 12, 0);

                Assert.Null(editor.Schedule.FindEntryAt(new GridModel.GridCell(2, 12 * 12 + 5)));
                Assert.Equal(1.5, editor.Schedule.FindEntryAt(new GridModel.GridCell(2, 12 * 12 - 1)).SpeedLimit);
                Assert.Equal(1.5, editor.Schedule.FindEntryAt(new GridModel.GridCell(2, 13 * 12)).SpeedLimit);
                Assert.Equal(1.5, editor.Schedule.FindEntryAt(new GridModel.GridCell(3, 12 * 12 + 5)).SpeedLimit);
            }
        }
    }
}
