using System;
using System.Runtime.CompilerServices;

namespace EventData
{
	internal class SelectionEventArgs : EventArgs
	{
		/// <summary>
		/// Readonly and never assigned here, so it always stays false.
		/// </summary>
		public readonly bool IsHandled;

		public string Message;

		public bool IsCancelled;

		public SelectionEventArgs()
		{
		}

		/// <summary>
		/// The update check's result: whether a newer version is there, and that version.
		/// </summary>
		public SelectionEventArgs(bool isCancelled, bool handled, string message)
		{
			IsCancelled = isCancelled;
			Message = message;
		}

		/// <summary>
		/// Constant result; it takes no input.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAffirmative()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNegative()
		{
			return false;
		}
	}
}
