/*
 * Holds a content style and state that callers set through SetContentStyle and SetContentState,
 * and returns them unchanged from the overrides.
 */
using System.Runtime.CompilerServices;
using PaletteInterfaces;
using Styling4;
using ContentStyles;
using ContentStyles2;

namespace ContentStyles.Static
{
	public class StaticContentStyle : ContentColorStyleBase
	{
		public StaticContentStyle(BaseRenderer a, BalloonLabel b)
			: base(a, b)
		{
		}

		#region 域

		private ContentHandle iconManager;

		/// <summary>
		/// Holds its default value until SetContentState runs.
		/// </summary>
		private RenderContext state;

		#endregion

		#region 属性

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetContentStyle(ContentHandle a)
		{
			// Passing null makes each colour override fall back to the base colours.
			this.iconManager = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetContentState(RenderContext a)
		{
			this.state = a;
		}

		public override ContentHandle ContentStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.iconManager;
			}
		}

		public override RenderContext ContentState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.state;
			}
		}

		#endregion
	}
}
