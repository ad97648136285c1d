using System;
using App.Monitoring;

namespace m3WLI2DVdb8bRBtVof0
{
	/// <summary>
	/// Shared state of the user interface: the main window (set by its constructor), the lock that keeps
	/// prompts apart, the data folder and the captions of message boxes.
	/// </summary>
	public static class DialogText
	{
		/// <summary>The main window; the same as <see cref="MainWindow"/>.</summary>
		public static MainForm aIyAHdCnyk;

		/// <summary>Held while a prompt is shown, so prompts of different jobs do not overlap.</summary>
		public static readonly object SyncRoot = new object();

		/// <summary>Shown by the queue while it is busy and a click has to wait.</summary>
		public static readonly string WaitMessage = string.Empty;

		/// <summary>Name of the speed schedule's file in <see cref="DataDirectory"/>.</summary>
		public static readonly string ScheduleFileName = "schedule.dat";

		private static readonly UiState instance = new UiState();
		private static readonly Limiter speedLimiter = new Limiter();

		public static MainForm MainWindow
		{
			get { return aIyAHdCnyk; }
			set { aIyAHdCnyk = value; }
		}

		public static UiState Instance
		{
			get { return instance; }
		}

		public static Limiter SpeedLimiter
		{
			get { return speedLimiter; }
		}

		/// <summary>The user data folder.</summary>
		public static string DataDirectory
		{
			get { return AppInfo.AppSettings.UserDataPath; }
		}

		public static string GetDialogTitle()
		{
			return AppInfo.AppSettings.AppName;
		}

		public static string GetCaption()
		{
			return AppInfo.AppSettings.AppName;
		}

		/// <summary>The main window's state that the engine reads and sets.</summary>
		public sealed class UiState
		{
			/// <summary>Until then the speed monitor keeps its limit (the main window's PauseUntil).</summary>
			public DateTime SuppressUntil
			{
				get { return aIyAHdCnyk != null ? aIyAHdCnyk.PauseUntil : DateTime.MinValue; }
				set
				{
					if (aIyAHdCnyk != null)
						aIyAHdCnyk.PauseUntil = value;
				}
			}
		}

		/// <summary>The main window's speed limit.</summary>
		public sealed class Limiter
		{
			/// <summary>Sets the limit in bytes per second; -1 lifts it.</summary>
			public void SetLimit(long limit)
			{
				if (aIyAHdCnyk != null)
					aIyAHdCnyk.ApplySpeedLimit(limit);
			}
		}
	}
}
