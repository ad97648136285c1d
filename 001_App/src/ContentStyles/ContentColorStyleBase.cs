/*
 * Overrides the renderer's image and text colour lookups so that an active target takes its
 * colours from the colour controller or the content style, not from the base defaults. Image
 * lookups first call getStateImageColor, which returns Color.Empty unless a content style exists,
 * the state is Selected or Hot, the controller maps a non-empty colour and the target's style is
 * Active. Text lookups apply only to the Selected state under the same Active check. Subclasses
 * supply ContentStyle and ContentState, and a null ContentStyle sends every lookup to the base.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Eventing;
using ContentModel2;
using Styling4;
using ContentStyles2;

namespace ContentStyles
{
	public abstract partial class ContentColorStyleBase : RenderArgs
	{
		#region 合管前的代码

		#region 域变量

		private BalloonLabel fColorController;

		#endregion

		#region 属性

		public abstract ContentHandle ContentStyle
		{
			get;
		}

		public abstract RenderContext ContentState
		{
			get;
		}

		#endregion

		#region IDisplayColorController

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Drawing.Color GetContentImageColorMap(ContentKind a, RenderContext b)
		{
			Color color;

			// Color.Empty here means no override applies, so the base colour is used.
			color = this.getStateImageColor(b);

			if (color != Color.Empty)
			{
				if (this.ContentStyle != null)
				{
					return color;
				}
			}
			return base.GetContentImageColorMap(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Drawing.Color GetContentImageColorTo(ContentKind a, RenderContext b)
		{
			Color color;
			RenderContext state;

			color = this.getStateImageColor(b);

			if (color != Color.Empty)
			{
				if (this.ContentStyle != null)
				{
					// The end colour uses the subclass's own state, but a Hot request forces Hot;
					// for example, a Selected request on content whose state is Normal uses
					// Normal.
					state = this.ContentState;

					if (b == RenderContext.Hot)
					{
						state = RenderContext.Hot;
					}
					return this.ContentStyle.GetContentShortTextColor1(state);
				}
			}
			return base.GetContentImageColorTo(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Drawing.Color GetContentShortTextColor1(ContentKind a, RenderContext b)
		{
			if ((this.IsSelectedTextColorEffect(b)))
			{
				if (this.ContentStyle != null)
				{
					return this.ContentStyle.GetContentShortTextColor1(b);
				}
			}
			return base.GetContentShortTextColor1(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Drawing.Color GetContentLongTextColor1(ContentKind a, RenderContext b)
		{
			if ((this.IsSelectedTextColorEffect(b)))
			{
				if (this.ContentStyle != null)
				{
					return this.ContentStyle.GetContentShortTextColor1(b);
				}
			}
			return base.GetContentLongTextColor1(a, b);
		}

		#endregion

		#region 辅助方法

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Color getStateImageColor(RenderContext state)
		{
			PageState style;

			if (this.ContentStyle != null)
			{
				// Other states never produce an override, so they return Color.Empty.
				if (state == RenderContext.Selected || state == RenderContext.Hot)
				{
					Color color = this.fColorController.GetColorMap(this.Target);
					if (color != Color.Empty)
					{
						// A mapped colour alone is not enough; the target's style must also be
						// Active.
						style = this.fColorController.GetStyle(this.Target);
						if (style == PageState.Active)
						{
							return color;
						}
					}
				}
			}

			return Color.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Boolean IsSelectedTextColorEffect(RenderContext state)
		{
			// Unlike the image colour check, Hot does not qualify here.
			if (state != RenderContext.Selected)
			{
				return false;
			}
			// ContentStyle is not checked here, so callers test it separately before using it.
			return this.fColorController.GetStyle(this.Target) == PageState.Active;
		}

		#endregion

		#endregion
	}
}
