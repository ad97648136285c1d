using System;

namespace SharedUiState
{
	/// <summary>
	/// Shared state of the user interface: the lock that keeps prompts apart, the data folder and the
	/// captions of message boxes; the main window and its state are in the other piece.
	/// </summary>
	public static partial class DialogText
	{
		/// <summary>Held while a prompt is shown, so prompts of different jobs do not overlap.</summary>
		public static readonly object SyncRoot = new object();

		/// <summary>Shown by the queue while it is busy and a click has to wait.</summary>
		public static readonly string WaitMessage = string.Empty;

		/// <summary>Name of the speed schedule's file in <see cref="DataDirectory"/>.</summary>
		public static readonly string ScheduleFileName = "schedule.dat";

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
	}
}
