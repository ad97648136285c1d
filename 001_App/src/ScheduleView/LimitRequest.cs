using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MPlayer.Scheduler;

namespace ScheduleView
{
	using GridCell = GridModel.GridCell;

	/// <summary>
	/// The speed schedule editor: a week of days (rows, Monday first) by hours (columns). Each hour covers
	/// twelve five-minute slots of the schedule. The selected hours get the limit in the box (MB/s; -1 no
	/// limit, -2 blocked, 0 clears them).
	/// </summary>
	public class LimitRequest : Form
	{
		public const int SlotsPerHour = 12;

		private readonly ScheduleEntries schedule = new ScheduleEntries();
		private readonly DataGridView grid;
		private readonly NumericUpDown limitBox;

		public LimitRequest(double limit)
		{
			ClientSize = new Size(760, 300);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = AppInfo.AppSettings.AppName;

			grid = new DataGridView
			{
				Bounds = new Rectangle(8, 8, 744, 230),
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AllowUserToResizeColumns = false,
				AllowUserToResizeRows = false,
				ReadOnly = true,
				RowHeadersWidth = 60,
				ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
				SelectionMode = DataGridViewSelectionMode.CellSelect,
			};
			for (int hour = 0; hour < 24; hour++)
			{
				int column = grid.Columns.Add(hour.ToString(CultureInfo.InvariantCulture), hour.ToString(CultureInfo.InvariantCulture));
				grid.Columns[column].Width = 28;
			}
			string[] days = CultureInfo.CurrentUICulture.DateTimeFormat.AbbreviatedDayNames;
			for (int day = 0; day < 7; day++)
			{
				int row = grid.Rows.Add();
				grid.Rows[row].HeaderCell.Value = days[(day + 1) % 7];
			}

			limitBox = new NumericUpDown
			{
				Bounds = new Rectangle(8, 250, 90, 24),
				DecimalPlaces = 2,
				Minimum = -2,
				Maximum = 10000,
				Value = (decimal)Math.Min(Math.Max(limit, -2.0), 10000.0),
			};
			Button setButton = new Button { Bounds = new Rectangle(106, 248, 80, 26), Text = "=" };
			setButton.Click += delegate { SetSelected((double)limitBox.Value); };
			Button okButton = new Button { Bounds = new Rectangle(590, 264, 76, 26), Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button { Bounds = new Rectangle(676, 264, 76, 26), Text = "Cancel", DialogResult = DialogResult.Cancel };
			AcceptButton = okButton;
			CancelButton = cancelButton;
			Controls.AddRange(new Control[] { grid, limitBox, setButton, okButton, cancelButton });
			Shown += delegate { ShowSchedule(); };
		}

		/// <summary>The schedule being edited.</summary>
		public ScheduleEntries Schedule
		{
			get { return schedule; }
		}

		/// <summary>Gives the selected hours the limit: 0 takes them out of the schedule.</summary>
		public void SetSelected(double limit)
		{
			foreach (DataGridViewCell cell in grid.SelectedCells)
				SetHour(cell.RowIndex, cell.ColumnIndex, limit);
			ShowSchedule();
		}

		/// <summary>Gives one hour of a day (0 = Monday) the limit; 0 takes it out of the schedule.</summary>
		public void SetHour(int day, int hour, double limit)
		{
			ScheduleEntry hourEntry = new ScheduleEntry(new GridCell(day, hour * SlotsPerHour), new GridCell(day, hour * SlotsPerHour + SlotsPerHour - 1), limit);
			// Entries the hour overlaps are cut back to the parts outside it.
			for (int i = schedule.Count - 1; i >= 0; i--)
			{
				ScheduleEntry entry = schedule[i];
				if (!entry.Overlaps(hourEntry))
					continue;
				schedule.RemoveAt(i);
				for (int row = entry.StartRow; row <= entry.EndRow; row++)
				{
					if (row != day)
					{
						schedule.Add(new ScheduleEntry(new GridCell(row, entry.StartCol), new GridCell(row, entry.EndCol), entry.SpeedLimit));
						continue;
					}
					if (entry.StartCol < hourEntry.StartCol)
						schedule.Add(new ScheduleEntry(new GridCell(row, entry.StartCol), new GridCell(row, hourEntry.StartCol - 1), entry.SpeedLimit));
					if (entry.EndCol > hourEntry.EndCol)
						schedule.Add(new ScheduleEntry(new GridCell(row, hourEntry.EndCol + 1), new GridCell(row, entry.EndCol), entry.SpeedLimit));
				}
			}
			if (limit != 0.0)
				schedule.Add(hourEntry);
		}

		private void ShowSchedule()
		{
			for (int day = 0; day < 7; day++)
			{
				for (int hour = 0; hour < 24; hour++)
				{
					ScheduleEntry entry = schedule.FindEntryAt(new GridCell(day, hour * SlotsPerHour));
					DataGridViewCell cell = grid.Rows[day].Cells[hour];
					cell.Value = entry == null ? "" : entry.SpeedLimit.ToString("0.##", CultureInfo.CurrentCulture);
					cell.Style.BackColor = entry == null ? Color.White : entry.SpeedLimit == -2.0 ? Color.LightCoral : entry.SpeedLimit == -1.0 ? Color.LightGreen : Color.LightYellow;
				}
			}
		}
	}
}
