using System;
using App.Monitoring;

namespace SharedUiState
{
	/// <summary>
	/// The piece of <see cref="DialogText"/> that holds the main window (set by its constructor) and the
	/// main window's state the engine reads and sets.
	/// </summary>
	public static partial class DialogText
	{
		/// <summary>The main window; the same as <see cref="MainWindow"/>.</summary>
		public static MainForm aIyAHdCnyk;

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

			/// <summary>
			/// The main window's page workspace (the tabs of its pages).
			/// </summary>
			public DockingWorkspace.ControlOptions GetNavigator()
			{
				return aIyAHdCnyk.GetDownloadQueue();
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
