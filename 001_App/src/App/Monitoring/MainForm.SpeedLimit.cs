/*
 * Builds and drives the speed-limit menu, and applies a weekly schedule file that can override the
 * chosen limit. Each menu item keeps its limit key in Name, and click handlers turn that key into
 * a status code, save it to settings and update the blocked and unlimited indicators. When a
 * schedule is chosen, StartScheduleTimer loads it and starts a one-shot timer. OnTimerTick looks
 * up the current slot, applies that slot's limit and re-arms the timer for the next five-minute
 * boundary. Limits in settings are scaled by 131072 to get status codes, while -1 and -2 pass
 * through unchanged.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SizeFormatting;
using Resources;
using DirectoryTools;
using ScheduleView;
using MPlayer.Scheduler;
using App.Player.Contracts;
using MenuHosts;
using NzbPlayerInterfaces;
using SharedUiState;

namespace App.Monitoring
{
	public partial class MainForm : Form, IMenuHost, IPlayerHost, IActionHost
	{
		private void BuildMenu()
		{
			// If the setting doesn't parse, TryParse leaves 0, so the custom item shows a zero
			// rate.
			double userLimit = 0.0;
			double.TryParse(settings.UserSpeedLimit, out userLimit);
			currentSpeedItem = new System.Windows.Forms.ToolStripMenuItem(
				ByteSizeFormatter.FormatWithUnit(userLimit * 131072, SpeedFormat),
				null, this.OnSpeedItemClick, settings.UserSpeedLimit);
			currentSpeedItem.Checked = false;
			// The streaming item is created only once and reused when the menu is rebuilt, so its
			// checked state survives a rebuild.
			if (exitItem == null)
			{
				exitItem = new System.Windows.Forms.ToolStripMenuItem(
					LocalizedStrings.ResourceText102(), null, this.OnStreamingClick, "");
				exitItem.Checked = IsGloballyEnabled();
			}
			// Each item's Name, the fourth argument, is the key that the click handler parses and
			// stores in settings. The fixed presets are multiples of 16384, from 32768 up to
			// 6553600.
			menuItems = new System.Windows.Forms.ToolStripItem[] {
				new System.Windows.Forms.ToolStripMenuItem(
					LocalizedStrings.ResourceText01(),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(92910)),
				new System.Windows.Forms.ToolStripMenuItem(
					LocalizedStrings.ResourceText042(),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(92918)),
				new System.Windows.Forms.ToolStripMenuItem(
					LocalizedStrings.ScheduledLimitText(),
					null, this.SelectSpeedPreset, Resources2.ResourceStrings.GetString2(92926)),
				new System.Windows.Forms.ToolStripMenuItem(
					LocalizedStrings.PresetLimitText(),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(50082)),
				new System.Windows.Forms.ToolStripSeparator(),
				new System.Windows.Forms.ToolStripMenuItem(
					LocalizedStrings.ResourceText022(),
					null, this.OnCustomLimitClick, Resources2.ResourceStrings.GetString2(92934)),
				this.currentSpeedItem,
				new System.Windows.Forms.ToolStripSeparator(),
				new System.Windows.Forms.ToolStripMenuItem(
					ByteSizeFormatter.FormatWithUnit(16384.0 * 2, SpeedFormat),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(92958)),
				new System.Windows.Forms.ToolStripMenuItem(
					ByteSizeFormatter.FormatWithUnit(16384.0 * 4, SpeedFormat),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(92970)),
				new System.Windows.Forms.ToolStripMenuItem(
					ByteSizeFormatter.FormatWithUnit(16384.0 * 8, SpeedFormat),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(50076)),
				new System.Windows.Forms.ToolStripMenuItem(
					ByteSizeFormatter.FormatWithUnit(16384.0 * 16, SpeedFormat),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(92980)),
				new System.Windows.Forms.ToolStripMenuItem(
					ByteSizeFormatter.FormatWithUnit(16384.0 * 24, SpeedFormat),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(92986)),
				new System.Windows.Forms.ToolStripMenuItem(
					ByteSizeFormatter.FormatWithUnit(16384.0 * 40, SpeedFormat),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(92992)),
				new System.Windows.Forms.ToolStripMenuItem(
					ByteSizeFormatter.FormatWithUnit(16384.0 * 56, SpeedFormat),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(92998)),
				new System.Windows.Forms.ToolStripMenuItem(
					ByteSizeFormatter.FormatWithUnit(16384.0 * 80, SpeedFormat),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(93004)),
				new System.Windows.Forms.ToolStripMenuItem(
					ByteSizeFormatter.FormatWithUnit(16384.0 * 120, SpeedFormat),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(93012)),
				new System.Windows.Forms.ToolStripMenuItem(
					ByteSizeFormatter.FormatWithUnit(16384.0 * 160, SpeedFormat),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(93020)),
				new System.Windows.Forms.ToolStripMenuItem(
					ByteSizeFormatter.FormatWithUnit(16384.0 * 400, SpeedFormat),
					null, this.OnSpeedItemClick, Resources2.ResourceStrings.GetString2(93028))
			};
			// After a rebuild, the item whose value matches the saved limit is checked again.
			double limit = 0.0;
			double.TryParse(settings.SpeedLimit, out limit);
			CheckMatchingSpeedItem(limit);
		}

		private void StartScheduleTimer()
		{
			// With no usable schedule, the form leaves paused mode and sets timerGate so that
			// anything waiting on it can go on.
			if (!LoadSchedule())
			{
				SetPaused(false);
				timerGate.Set();
				return;
			}
			SetPaused(true);
			// With dueTime 0 and period -1, the timer fires once at once; OnTimerTick then sets
			// its own next due time.
			checkTimer = new System.Threading.Timer(OnTimerTick);
			checkTimer.Change(0, -1);
		}

		private void SelectSpeedPreset(object sender, EventArgs e)
		{
			UncheckAllMenuItems();
			System.Windows.Forms.ToolStripMenuItem item = (System.Windows.Forms.ToolStripMenuItem)sender;
			item.Checked = true;
			// The timer is started only the first time, so choosing the preset again does not
			// create a second timer.
			if (checkTimer == null)
				StartScheduleTimer();
			SetPaused(true);
			settings.SpeedLimit = Resources2.ResourceStrings.GetString2(92926);
		}

		private void HandleEditClick(object sender, EventArgs e)
		{
			EditSchedule();
		}

		public void EditSchedule()
		{
			// The dialog starts from the custom limit, clamped to 0–10000. A Name that doesn't
			// parse yields 0, and 0.01 is used only when Name is empty.
			double limit = 0.01;
			if (!string.IsNullOrEmpty(currentSpeedItem.Name))
			{
				double.TryParse(currentSpeedItem.Name, out limit);
				limit = Math.Min(Math.Max(0.0, limit), 10000.0);
			}
			LimitRequest request = new LimitRequest(limit);
			string path = Path.Combine(DialogText.DataDirectory, DialogText.ScheduleFileName);
			// An existing schedule is loaded so the dialog edits it rather than starting blank.
			if (File.Exists(path))
				request.Schedule.LoadFromFile(path);
			if (request.ShowDialog() != DialogResult.OK)
				return;
			DirectoryExtensions.CreateParentDirectory(path);
			request.Schedule.SaveToFile(path);
			// The schedule is reloaded and the timer restarted only when scheduling is active, so
			// that the saved changes take effect.
			if (isPaused)
				StartScheduleTimer();
		}

		/// <summary>
		/// Returns true only when the file exists and deserializes. A missing file returns false
		/// with no message, and a read error shows a message first.
		/// </summary>
		public bool LoadSchedule()
		{
			try
			{
				string path = Path.Combine(DialogText.DataDirectory, DialogText.ScheduleFileName);
				if (File.Exists(path))
				{
					using (Stream stream = File.Open(path, FileMode.Open))
					{
						BinaryFormatter formatter = new BinaryFormatter();
						scheduleEntries = (ScheduleEntries)formatter.Deserialize(stream);
					}
					return true;
				}
			}
			catch (SerializationException)
			{
				MessageBox.Show(Resources2.ResourceStrings.GetString2(93036), DialogText.GetCaption(),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Resources2.ResourceStrings.GetString2(93138), ex.Message),
					DialogText.GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return false;
		}

		private void OnTimerTick(object state)
		{
			// With no entries there is no slot to look up, so code 0 is set and the timer is not
			// re-armed.
			if (scheduleEntries == null || scheduleEntries.Count == 0)
			{
				SetStatusCode(0L);
				limitIndicator.SetBlocked(StatusCode() == 0L);
				limitIndicator.SetUnlimited(StatusCode() == -1L);
			}
			else
			{
				double limit = GetCurrentScheduledLimit();
				limitIndicator.SetBlocked(limit == -2.0);
				limitIndicator.SetUnlimited(limit == -1.0);
				// Positive limits are scaled, for example 2.5 becomes 327680. The special values
				// -1 and -2 are passed through as codes.
				SetStatusCode(limit > 0.0 ? (long)(limit * 131072) : (long)limit);
				timerGate.Set();
				// Rounds down to a five-minute boundary after adding five minutes. From 10:37:42
				// it goes to 10:42:42, then 10:42:00, then 10:40:00. Milliseconds are not removed,
				// so the tick lands just after the boundary.
				DateTime next = DateTime.Now.Add(TimeSpan.FromMinutes(5.0));
				next = next.Subtract(TimeSpan.FromSeconds(next.Second));
				if (next.Minute % 5 > 0)
					next = next.Subtract(TimeSpan.FromMinutes(next.Minute % 5));
				checkTimer.Change(next.Subtract(DateTime.Now), TimeSpan.FromMilliseconds(-1));
			}
			// The timer runs on a pool thread, so the status refresh is marshalled to the UI
			// thread.
			this.Invoke(new System.Windows.Forms.MethodInvoker(RefreshStatus));
		}

		private double GetCurrentScheduledLimit()
		{
			DateTime now = DateTime.Now;
			// The day is split into 288 five-minute columns. At 14:37 the slot is (14 + 37/60) ×
			// 12 = 175.4, so column 175.
			int slot = (int)((now.Hour + DateTime.Now.Minute / 60.0) * 12);
			// Shifts DayOfWeek so that Monday is row 0 and Sunday, which would be -1, becomes row
			// 6.
			int day = (int)DateTime.Now.DayOfWeek - 1;
			if (day < 0)
				day = 6;
			if (scheduleEntries == null || scheduleEntries.Count == 0)
				return 0.0;
			ScheduleEntry entry = scheduleEntries.FindEntryAt(new GridModel.GridCell(day, slot));
			// A time with no schedule entry maps to limit 0.
			if (entry == null)
				return 0.0;
			return entry.SpeedLimit;
		}

		private void OnStreamingClick(object sender, EventArgs e)
		{
			// The check mark is read back from IsGloballyEnabled after the toggle, so it shows the
			// real state.
			SetStreamingEnabled(!IsGloballyEnabled());
			settings.Streaming = GetStreamingEnabled();
			exitItem.Checked = IsGloballyEnabled();
		}

		private void OnSpeedItemClick(object sender, EventArgs e)
		{
			// A manual choice ends scheduled mode, although the timer object itself keeps running.
			SetPaused(false);
			UncheckAllMenuItems();
			System.Windows.Forms.ToolStripMenuItem item = (System.Windows.Forms.ToolStripMenuItem)sender;
			item.Checked = true;
			SetStatusCode(ParseStatusCode(item.Name));
			settings.SpeedLimit = item.Name;
			limitIndicator.SetBlocked(StatusCode() == -2L);
			limitIndicator.SetUnlimited(StatusCode() == -1L);
			ParseProgress(item.Name);
		}

		public void ApplySpeedLimit(long limit)
		{
			SetPaused(false);
			// The limit comes from outside the menu, so no item stays checked.
			UncheckAllMenuItems();
			SetStatusCode(limit);
			limitIndicator.SetBlocked(StatusCode() == -2L);
			limitIndicator.SetUnlimited(StatusCode() == -1L);
			UpdateProgress(limit);
		}

		private void OnCustomLimitClick(object sender, EventArgs e)
		{
			double limit = 1.0;
			double.TryParse(currentSpeedItem.Name, out limit);
			// Falls back to 1.0 when the stored custom value is missing, doesn't parse or is not
			// positive.
			CustomLimitDialog dialog = new CustomLimitDialog(limit > 0.0 ? limit : 1.0);
			if (dialog.ShowDialog(this) != DialogResult.OK)
				return;
			currentSpeedItem.Name = string.Format(Resources2.ResourceStrings.GetString2(93214), dialog.Limit);
			currentSpeedItem.Text = string.Format(Resources2.ResourceStrings.GetString2(93234), dialog.Limit);
			string name = currentSpeedItem.Name;
			// The custom value is saved both as the user's own value and as the active limit, so
			// BuildMenu restores and checks it later.
			settings.UserSpeedLimit = name;
			settings.SpeedLimit = name;
			SetStatusCode((long)(dialog.Limit * 131072));
			UpdateProgress(dialog.Limit);
		}

		/// <summary>
		/// Works like the custom-limit path without the dialog, and its label comes from the
		/// byte-size formatter rather than a format string.
		/// </summary>
		private void UpdateSpeedDisplay(double limit)
		{
			SetStatusCode((long)(limit * 131072));
			currentSpeedItem.Name = string.Format(Resources2.ResourceStrings.GetString2(93214), limit);
			currentSpeedItem.Text = ByteSizeFormatter.FormatWithUnit(limit * 131072, SpeedFormat);
			string name = currentSpeedItem.Name;
			settings.UserSpeedLimit = name;
			settings.SpeedLimit = name;
			UpdateProgress(limit);
		}
	}
}
