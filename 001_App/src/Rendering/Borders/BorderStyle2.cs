/*
 * Holds a border's style values and resolves each one for a render state. A value still at its
 * inherit sentinel (an Inherit enum member, -1, -1f, Color.Empty or a null image) is asked of a
 * BorderProvider built from the inherited SeparatorInfo, and any other value is returned as set.
 * The class reads its background values from BackgroundStyle and also exposes them through the
 * SeparatorInfo getters, so it can serve as another border's inherited source. Apply and CopyFrom
 * turn resolved values into stored ones.
 */
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Drawing;
using Alignment;
using BorderStyles;
using Chrome;
using Hit;
using ImageStyles;
using Styles3;
using Styling4;



namespace Rendering.Borders
{
	public class BorderStyle2 : BackgroundStyle, SeparatorInfo
	{
		/// <summary>
		/// Answers for every value left at its sentinel. The constructor builds it from the
		/// inherited source, and SetInherit passes a new source to it.
		/// </summary>
		BorderProvider borderProvider;

		/// <summary>
		/// -1 means inherit, while 0 is a real width. A Width of 0 makes GetWidth return 0, and -1
		/// makes it return the provider's width.
		/// </summary>
		int width = -1;

		CornerStyle drawBorders = CornerStyle.Inherit;

		int rounding = -1;

		public BorderStyle2(SeparatorInfo inherit, Site.StyleOwner owner)
			: base(null, owner)
		{
			// The base gets null, so inheritance of border values runs only through this provider.
			borderProvider = new BorderProvider(inherit);
		}

		public void SetInherit(SeparatorInfo inherit)
		{
			borderProvider.SetInherit(inherit);
		}

		/// <summary>The border's own background values (colours, draw, image).</summary>
		[Browsable(false)]
		public BackgroundStyle Back
		{
			// Returns the instance itself, so edits made through Back change this style directly.
			get { return this; }
		}

		[DefaultValue(typeof(CornerStyle), "Inherit")]
		public CornerStyle DrawBorders
		{
			get { return drawBorders; }
			set { if (drawBorders != value) { drawBorders = value; onChanged(true); } }
		}

		[DefaultValue(-1)]
		public int Rounding
		{
			get { return rounding; }
			// Notifies with false, where DrawBorders and Width notify with true.
			set { if (rounding != value) { rounding = value; onChanged(false); } }
		}

		public BackDrawMode GetBorderDraw(RenderContext g) { return Draw != BackDrawMode.Inherit ? Draw : borderProvider.GetBorderDraw(g); }
		public CornerStyle GetBorderDrawBorders(RenderContext g) { return drawBorders != CornerStyle.Inherit ? drawBorders : borderProvider.GetBorderDrawBorders(g); }
		public GraphicsHint GetBorderGraphicsHint(RenderContext g) { return GraphicsHint != GraphicsHint.Inherit ? GraphicsHint : borderProvider.GetBorderGraphicsHint(g); }
		/// <summary>
		/// Color.Empty counts as unset, so a colour explicitly set to Empty still falls back to the
		/// provider.
		/// </summary>
		public Color GetBorderColor1(RenderContext g) { return Color1 != Color.Empty ? Color1 : borderProvider.GetBorderColor1(g); }
		public Color GetBorderColor2(RenderContext g) { return Color2 != Color.Empty ? Color2 : borderProvider.GetBorderColor2(g); }
		public BackColorStyle GetBorderColorStyle(RenderContext g) { return ColorStyle != BackColorStyle.Inherit ? ColorStyle : borderProvider.GetBorderColorStyle(g); }
		public BorderImageAlign GetBorderColorAlign(RenderContext g) { return ColorAlign != BorderImageAlign.Inherit ? ColorAlign : borderProvider.GetBorderColorAlign(g); }
		public float GetBorderColorAngle(RenderContext g) { return ColorAngle != -1f ? ColorAngle : borderProvider.GetBorderColorAngle(g); }
		public int GetBorderWidth(RenderContext g) { return GetWidth(g); }
		public int GetBorderRounding(RenderContext g) { return rounding != -1 ? rounding : borderProvider.GetBorderRounding(g); }
		public Image GetBorderImage(RenderContext g) { return Image != null ? Image : borderProvider.GetBorderImage(g); }
		public ImageStyle2 GetBorderImageStyle(RenderContext g) { return ImageStyle != ImageStyle2.Inherit ? ImageStyle : borderProvider.GetBorderImageStyle(g); }
		public BorderImageAlign GetBorderImageAlign(RenderContext g) { return ImageAlign != BorderImageAlign.Inherit ? ImageAlign : borderProvider.GetBorderImageAlign(g); }

		/// <summary>Takes every value the inherited border gives for the state (so this style no longer inherits).</summary>
		public new void Apply(RenderContext g)
		{
			// Each getter keeps a locally set value and fills only sentinels from the provider.
			// Each setter raises onChanged only when the value differs. A value the provider also
			// leaves at its sentinel stays inheriting.
			Draw = GetBorderDraw(g);
			DrawBorders = GetBorderDrawBorders(g);
			GraphicsHint = GetBorderGraphicsHint(g);
			Color1 = GetBorderColor1(g);
			Color2 = GetBorderColor2(g);
			ColorStyle = GetBorderColorStyle(g);
			ColorAlign = GetBorderColorAlign(g);
			ColorAngle = GetBorderColorAngle(g);
			Width = GetBorderWidth(g);
			Rounding = GetBorderRounding(g);
			Image = GetBorderImage(g);
			ImageStyle = GetBorderImageStyle(g);
			ImageAlign = GetBorderImageAlign(g);
		}

		public void wZrrVeNegkc(RenderContext g)
		{
			Apply(g);
		}

		/// <summary>Copies the values another border gives for the normal state.</summary>
		public void mF3rVYu3KKt(SeparatorInfo source)
		{
			CopyFrom(source);
		}

		public void CopyFrom(SeparatorInfo source)
		{
			// A null source leaves every value as it was.
			if (source == null)
				return;
			// Values are always read for the normal state, whatever state this style is drawn in.
			// Every local value is overwritten, not only sentinels.
			RenderContext g = RenderContext.Normal;
			Draw = source.GetBorderDraw(g);
			DrawBorders = source.GetBorderDrawBorders(g);
			GraphicsHint = source.GetBorderGraphicsHint(g);
			Color1 = source.GetBorderColor1(g);
			Color2 = source.GetBorderColor2(g);
			ColorStyle = source.GetBorderColorStyle(g);
			ColorAlign = source.GetBorderColorAlign(g);
			ColorAngle = source.GetBorderColorAngle(g);
			Width = source.GetBorderWidth(g);
			Rounding = source.GetBorderRounding(g);
			Image = source.GetBorderImage(g);
			ImageStyle = source.GetBorderImageStyle(g);
			ImageAlign = source.GetBorderImageAlign(g);
		}

		[DefaultValue(-1)]
		[RefreshProperties(RefreshProperties.All)]
		[AppearanceAttribute(false)]
		[DescriptionAttribute("Border width.")]
		[CategoryAttribute("Visuals")]
		public int Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return width;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value != width)
				{
					width = value;
					onChanged(true);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetWidth(RenderContext g)
		{
			// Example: a Width of 3 returns 3, and a Width of -1 returns whatever the provider
			// gives for g.
			if (Width == -1)
				return borderProvider.GetBorderWidth(g);
			return Width;
		}

		[BrowsableAttribute(false)]
		public override bool IsDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// True only when the three fields held here are at their sentinels and the base
				// background values are default too.
				return Width == -1 && drawBorders == CornerStyle.Inherit && rounding == -1 && base.IsDefault;
			}
		}
	}
}
