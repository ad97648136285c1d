/*
 * Paints ribbon tab elements with GDI+ and measures their content. One method strokes a
 * separator's border, one fills a background path, and one computes a content element's preferred
 * size. The two drawing methods throw on a null context or style argument, return early on empty
 * bounds, and otherwise paint inside a BorderPaintScope opened over the context's graphics. Every
 * color, width, rounding, image and alignment is read from the style objects through the supplied
 * render context. DrawBack passes an IDisposable through its chosen painter and returns whatever
 * that painter hands back.
 */
using ElementRenderers;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using TextDrawing;
using TabRenderingHelpers;
using ContentStyles2;
using BorderStyles;
using ImageProviders;
using LayoutContexts;
using PaintContexts;
namespace Ribbon.Rendering {
	public partial class RibbonTabRenderer : RendererBase {
		/// <summary>
		/// Strokes the separator's border path with a gradient pen, and also strokes an inner
		/// outline for double corner styles. If a border image exists, it then strokes the same
		/// path again with an image brush, so the image overlays the color stroke.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawBorder(PaintContext context, Rectangle bounds, SeparatorInfo separator, BarOrientation orientation, Styling4.RenderContext renderContext) {
			// Both null checks run before any style lookup, so a null separator never reaches
			// GetCornerStyle.
			if(context == null) throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			if(separator == null) throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252932));
			CornerStyle corners = GetCornerStyle(separator, renderContext);
			// Nothing is drawn for degenerate bounds such as 0x20, or when ContextChecks reports
			// the corner style as not visible.
			if(bounds.Width <= 0 || bounds.Height <= 0 || !Utilities.ContextChecks.IsVisible(corners)) return;
			// Anti-aliasing is chosen only for a positive rounding. The same decision is passed to
			// CreateBorderPath below, so the path geometry and the smoothing mode stay in step.
			SmoothingMode smoothingMode = separator.GetBorderRounding(renderContext) > 0 ? SmoothingMode.AntiAlias : SmoothingMode.Default;
			using(BorderPaintScope scope = new BorderPaintScope(context.GetGraphics(), GetBorderGraphicsHint(separator, renderContext))) {
				int borderWidth = separator.GetBorderWidth(renderContext);
				// The remap for orientation happens after the visibility test. That test therefore
				// sees the unmapped style, while the Double/DoubleRounded test below sees the
				// mapped one.
				corners = Utilities.ContextChecks.ForOrientation(corners, orientation);
				// With a zero or negative width nothing at all is stroked, including the image
				// outline, because both passes sit inside this block.
				if(borderWidth > 0) {
					// Clipping to bounds cuts off any part of the pen stroke that would extend
					// past the element's rectangle.
					using(new ClipScope(GetGraphicsOf(context), bounds)) {
						GraphicsPath path = CreateBorderPath(true, true, bounds, corners, borderWidth, separator.GetBorderRounding(renderContext), smoothingMode == SmoothingMode.AntiAlias, 0);
						GraphicsPath innerPath = null;
						// Only double styles get a second path. It is built from the inner
						// rounding and differs from the outer path in its final argument.
						if(corners == CornerStyle.Double || corners == CornerStyle.DoubleRounded)
							innerPath = CreateBorderPath(true, true, bounds, corners, borderWidth, GetInnerRounding(separator, renderContext), smoothingMode == SmoothingMode.AntiAlias, 1);
						// The gradient spans the rectangle chosen by the border color alignment,
						// which can differ from bounds.
						Rectangle borderColorRect = GetColorAlignRectangle(context, separator.GetBorderColorAlign(renderContext), bounds);
						Styles3.BackColorStyle borderColorStyle = separator.GetBorderColorStyle(renderContext);
						using(Pen pen = new Pen(CreateGradientBrush(borderColorRect, separator.GetBorderColor1(renderContext), GetBorderColor2(separator, renderContext), borderColorStyle, separator.GetBorderColorAngle(renderContext), orientation), borderWidth)) {
							// DashPattern entries are multiples of the pen width. With a 3-pixel
							// border, dashes and gaps are each 6 pixels.
							if(borderColorStyle == Styles3.BackColorStyle.Dotted) {
								pen.DashPattern = new float[] { 2f, 2f };
							}
							// The outer and inner outlines share one pen, so both get identical
							// color, width and dashing.
							context.GetGraphics().DrawPath(pen, path);
							if(innerPath != null) {
								context.GetGraphics().DrawPath(pen, innerPath);
							}
						}
						Image borderImage = separator.GetBorderImage(renderContext);
						ImageStyles.ImageStyle2 imageStyle = GetBorderImageStyle(separator, renderContext);
						if(HasImage(borderImage)) {
							Rectangle srcRect = context.GetAlignedRectangle(GetBorderImageAlign(separator, renderContext), bounds);
							using(Pen imgPen = new Pen(CreateImageBrush(srcRect, borderImage, imageStyle), borderWidth)) {
								GetGraphicsOf(context).DrawPath(imgPen, path);
								if(innerPath != null)
									context.GetGraphics().DrawPath(imgPen, innerPath);
							}
						}
						// Both paths serve the color pass and the image pass, so they are disposed
						// only after both passes have run.
						path.Dispose();
						if(innerPath != null) innerPath.Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Fills the path with the effect selected by the back color style, then overlays the back
		/// image if one is set. The returned object is either the one passed in or the replacement
		/// produced by whichever painter handled the style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IDisposable DrawBack(PaintContext context, Rectangle bounds,
			GraphicsPath path, BackgroundProperties.IBackgroundStyle back, BarOrientation orientation, Styling4.RenderContext renderContext, IDisposable staticItem) {
			if(context == null) throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			if(back == null) throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252932));
			// On empty bounds the incoming staticItem is returned untouched and no paint scope is
			// opened.
			if(bounds.Width <= 0 || bounds.Height <= 0) return staticItem;
			using(BorderPaintScope newActivator = new BorderPaintScope(GetGraphicsOf(context), back.GetBackGraphicsHint(renderContext))) {
				Image backImage = back.GetBackImage(renderContext);
				ImageStyles.ImageStyle2 imgMode = back.GetBackImageStyle(renderContext);
				Styles3.BackColorStyle gradientModel = back.GetBackColorStyle(renderContext);
				// The first color goes through the GetBackColor helper, while the second is read
				// straight from the style.
				Color firstColor = GetBackColor(back, renderContext), secondColor = back.GetBackColor2(renderContext);
				float fgradientAngle = back.GetBackColorAngle(renderContext);
				// Only Flat, RoundedEdge, Raised, Sunken, Lines, PathHatch, PathGradient and the
				// default branch use this aligned rectangle. The effect painters receive the raw
				// bounds instead.
				Rectangle gradientRect = GetColorAlignRectangle(context, back.GetBackColorAlign(renderContext), bounds);
				switch(gradientModel) {
					case Styles3.BackColorStyle.HatchCenter:
						staticItem = PaintHatchCenter(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.SolidHatchCenter:
						staticItem = PaintSolidHatchCenter(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.BlendCenter:
						staticItem = PaintBlendCenter(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.SolidCenter:
						staticItem = BorderPainters.PaintSolidCenter(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.BlendCenterStar:
						staticItem = BorderPainters.PaintBlendCenterStar(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.SolidCenterStar:
						staticItem = PaintSolidCenterStar(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Diffusion:
						staticItem = PaintDiffusion(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.DiffusionHatch:
						staticItem = BorderPainters.PaintDiffusionHatch(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.DiffusionSoftHatch:
						staticItem = BorderPainters.PaintDiffusionSoftHatch(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.DiffusionThin:
						staticItem = PaintDiffusionThin(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Water:
						staticItem = PaintWater(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Glossy:
						staticItem = BorderPainters.PaintGlossy(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.WaterSharp:
						staticItem = BorderPainters.PaintWaterSharp(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Ripple:
						staticItem = BorderPainters.PaintRipple(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Pearl:
						staticItem = PaintPearl(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Satin:
						staticItem = BorderPainters.PaintSatin(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Frost:
						staticItem = BorderPainters.PaintFrost(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Metal:
						staticItem = BorderPainters.PaintMetal(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Chrome:
						staticItem = PaintChrome(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Crystal:
						staticItem = BorderPainters.PaintCrystal(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Halo:
						staticItem = GradientPainters.PaintHalo(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Radiance:
						staticItem = PaintRadiance(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Beam:
						staticItem = GradientPainters.PaintBeam(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Sheen:
						staticItem = GradientPainters.PaintSheen(context, bounds, firstColor, secondColor, orientation, path, staticItem);
						break;
					case Styles3.BackColorStyle.Aurora:
						// Aurora and AuroraSharp share one painter and differ only in its final
						// boolean argument.
						staticItem = GradientPainters.PaintAurora(context, bounds, firstColor, secondColor, orientation, path, staticItem, false);
						break;
					case Styles3.BackColorStyle.AuroraSharp:
						staticItem = GradientPainters.PaintAurora(context, bounds, firstColor, secondColor, orientation, path, staticItem, true);
						break;
					case Styles3.BackColorStyle.Flat:
						// This branch and all the branches below leave staticItem unchanged, so
						// the caller gets back what it passed in.
						PaintBorderFill(context, gradientRect, firstColor, secondColor, path);
						break;
					// All five inset values reach the same painter, which receives gradientModel
					// so it can tell them apart.
					case Styles3.BackColorStyle.InsetTop:
					case Styles3.BackColorStyle.InsetBottom:
					case Styles3.BackColorStyle.InsetLeft:
					case Styles3.BackColorStyle.InsetRight:
					case Styles3.BackColorStyle.InsetAll:
						PaintInsetBorder(context, bounds, firstColor, secondColor, gradientModel, path);
						break;
					case Styles3.BackColorStyle.RoundedEdge:
						PaintRoundedEdge(context, gradientRect, firstColor, secondColor, gradientModel, fgradientAngle, orientation, path);
						break;
					case Styles3.BackColorStyle.Raised:
						PaintRaisedLight(context, bounds, gradientRect, firstColor, secondColor, gradientModel, fgradientAngle, orientation, path);
						break;
					case Styles3.BackColorStyle.Sunken:
						PaintSunkenShadow(context, bounds, gradientRect, firstColor, secondColor, gradientModel, fgradientAngle, orientation, path);
						break;
					case Styles3.BackColorStyle.Lines:
						PaintLineBorder(context, bounds, gradientRect, firstColor, secondColor, gradientModel, fgradientAngle, orientation, path);
						break;
					case Styles3.BackColorStyle.PathHatch:
						PaintPathHatch(context, bounds, gradientRect, firstColor, secondColor, gradientModel, fgradientAngle, orientation, path);
						break;
					case Styles3.BackColorStyle.PathGradient:
						PaintGradientPath(context, bounds, gradientRect, firstColor, secondColor, gradientModel, fgradientAngle, orientation, path);
						break;
					// Any style not listed above is filled with a gradient brush built from the
					// aligned rectangle, colors and angle.
					default:
						using(Brush backBrush = CreateGradientBrush(gradientRect, firstColor, secondColor, gradientModel, fgradientAngle, orientation)) {
							context.GetGraphics().FillPath(backBrush, path);
						}
						break;
				}
				// The image is filled after the color fill, so it is drawn on top, within the same
				// path. It is positioned by its own alignment rectangle.
				if(HasImage(backImage)) {
					Rectangle img = context.GetAlignedRectangle(back.GetBackImageAlign(renderContext), bounds);
					using(Brush backImageBrush = CreateImageBrush(img, backImage, imgMode)) {
						GetGraphicsOf(context).FillPath(backImageBrush, path);
					}
				}
			}
			return staticItem;
		}
		/// <summary>
		/// Computes the space a content element needs. Image, short text and long text are laid out
		/// into a 3x3 grid of part sizes, which is then reduced to a width and height. Padding is
		/// added, and the axes are swapped for vertical bars.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Size GetContentPreferredSize(LayoutContext info,
			ContentHandle content, ElementStyle style, BarOrientation orientation, bool layoutOption, Styling4.RenderContext renderContext, bool textOption) {
			if(info == null) throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			if(content == null) throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252932));
			// The hint rectangle passed to every layout step is int.MaxValue wide and high.
			Rectangle hintRect = new Rectangle(Point.Empty, new Size(int.MaxValue, int.MaxValue));
			// The three layout calls fill this grid by reference. Any cell that no step fills
			// stays Size.Empty.
			Size[,] textSize = new Size[3, 3] { 
				{ Size.Empty, Size.Empty, Size.Empty }, 
				{ Size.Empty, Size.Empty, Size.Empty }, 
				{ Size.Empty, Size.Empty, Size.Empty }
			};
			using(ContentLayout layout = new ContentLayout(layoutOption)) {
				// This gap value is passed both to the two text layout steps and to
				// ComputeSpanPadding.
				int maxWidth = content.GetContentAdjacentGap(renderContext);
				bool vertical = orientation == BarOrientation.Left || orientation == BarOrientation.Right;
				// Vertical bars always lay out left to right; only horizontal bars follow the
				// owner control's setting.
				RightToLeft rightToLeft = vertical ? RightToLeft.No : GetRightToLeft(GetOwnerControl(info));
				// The image layout runs first, then the short text, then the long text. Each step
				// writes its part into textSize before the totals are taken.
				LoadImageLayout(layout, content, style, renderContext, hintRect, rightToLeft, ref textSize);
				LayoutShortText(info, info.GetGraphics(), layout, content, style, renderContext, hintRect, rightToLeft, maxWidth, ref textSize, textOption);
				LayoutLongText(info, GetGraphicsOf(info), layout, content, style, renderContext, hintRect, rightToLeft, maxWidth, ref textSize, textOption);
				int width = ComputeSpanPadding(textSize, -1, -1, maxWidth);
				int height = GetTotalHeight(textSize);
				Padding borderPadding = content.GetContentPadding(renderContext);
				ContentModel2.ContentKind kind = content.GetContentLayout();
				// Only large button and large split button content get their padding recomputed
				// from the measured height.
				if(kind == ContentModel2.ContentKind.LargeButton || kind == ContentModel2.ContentKind.LargeSplitButton)
					borderPadding = GetContentPadding(borderPadding, info, height);
				// Horizontal bars return width by height. Vertical bars swap the axes: content 40
				// wide and 20 high with 4-pixel padding on every side yields 48x28 for Top but
				// 28x48 for Left.
				switch(orientation) {
					case BarOrientation.Top:
					case BarOrientation.Bottom:
						return new Size(width + borderPadding.Horizontal, height + borderPadding.Vertical);
					case BarOrientation.Left:
					case BarOrientation.Right:
						return new Size(height + borderPadding.Vertical, width + borderPadding.Horizontal);
					// An orientation outside the four listed values produces Size.Empty.
					default:
						return Size.Empty;
				}
			}
		}
	}
}
