 /*
  * Defines an exception type derived from ErrorBase whose four constructors each pass their
  * arguments to the matching base constructor and then call Diagnostics2.Startup2.Log, three
  * directly and the message-only one through Initialize. Two static checks return fixed values.
  */
 using System;

namespace Errors
{
	[Serializable]
	public class ValidationFailedException : global::ErrorBase
	{
		/// <summary>
		/// Runs when a serialized instance is rebuilt; the base restores its state from info before
		/// the log call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected ValidationFailedException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			global::Diagnostics2.Startup2.Log();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ValidationFailedException()
		{
			global::Diagnostics2.Startup2.Log();
		}

		/// <summary>
		/// Unlike the other constructors, this one reaches the log through Initialize, so any
		/// change to Initialize also changes this constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ValidationFailedException(string message)
			: base(message)
		{
			Initialize();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ValidationFailedException(string message, global::System.Exception innerException)
			: base(message, innerException)
		{
			global::Diagnostics2.Startup2.Log();
		}

		/// <summary>
		/// Results are constant: IsEnabled always returns true and IsDisabled always returns false,
		/// and neither reads any state.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsEnabled()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsDisabled()
		{
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			global::Diagnostics2.Startup2.Log();
		}
	}
}
