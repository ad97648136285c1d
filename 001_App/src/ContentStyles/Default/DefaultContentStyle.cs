/*
 * Supplies the content style and state from an AnchorSource assigned through StyleSource.
 * ContentStyle casts the source's AjDqnD3WCAY result to ContentHandle. ContentState casts the
 * source itself to HostControl and reads its State.
 */
using System.Runtime.CompilerServices;
using PaletteInterfaces;
using Styling4;
using ContentStyles;
using TZ9oyczj6bVw1ujSEEL;
using Hosting2;
using ContentStyles2;
using Navigator;

namespace ContentStyles.Default
{
	public class DefaultContentStyle : ContentColorStyleBase
	{
		public DefaultContentStyle(BaseRenderer a, BalloonLabel b) : base(a, b)
		{
		}

		#region 域变量

		private AnchorSource undrugItem;

		#endregion

		#region 属性

		public AnchorSource StyleSource
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.undrugItem;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.undrugItem = value;
			}
		}

		public override ContentHandle ContentStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// With no source the style is null, so the base class uses its default colours.
				if (this.undrugItem != null)
				{
					return (ContentHandle)this.undrugItem.AjDqnD3WCAY();
				}
				return null;
			}
		}

		public override RenderContext ContentState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ((HostControl)(object)this.undrugItem).State;
			}
		}

		#endregion
	}
}
