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
