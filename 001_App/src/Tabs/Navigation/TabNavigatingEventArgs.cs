using System;
using System.Runtime.CompilerServices;
using TabNavigationKinds;

namespace Tabs.Navigation
{
	public class TabNavigatingEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Uri target;

		private NavigationKind navigationKind;

		public Uri Target {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return target;
			}
		}

		public NavigationKind NavigationKind {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return navigationKind;
			}
		}
	}
}
