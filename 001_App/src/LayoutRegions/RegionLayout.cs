using System.Drawing;
using System.Runtime.CompilerServices;

namespace LayoutRegions
{
	public partial class RegionLayout
	{
		/// <summary>
		/// Rectangle is a struct, so reading these fields yields a copy. Changes to that copy are
		/// not stored back.
		/// </summary>
		public Rectangle Region1;

		public Rectangle Region2;

		public Rectangle Region3;

		public Rectangle Region4;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RegionLayout()
		{
			Diagnostics2.Startup2.Log();
			InitializeObject(this);
		}

		/// <summary>
		/// The base constructor call, which the compiler already makes; nothing is left to do here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeObject(object a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}
	}
}
