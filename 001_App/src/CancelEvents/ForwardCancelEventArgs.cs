using System.ComponentModel;
namespace CancelEvents
{
	public partial class ForwardCancelEventArgs : System.ComponentModel.CancelEventArgs
	{
		private bool forward;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ForwardCancelEventArgs(bool forward)
		{
			ForwardCancelEventArgs.InitializeBase(this);
			this.forward = forward;
		}
		/// <summary>
		/// The base constructor call, which the compiler already makes; nothing is left to do here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeBase(object a)
		{
		}
		public bool Forward
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.forward;
			}
		}
	}
}
