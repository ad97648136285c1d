/*
 * Declares ten abstract members that a derived drop-down item must implement to supply background
 * settings. Each takes a render context, so one provider can return different colors, images,
 * angles or alignments depending on where it is drawn.
 */
using System.Drawing;
using BackgroundProperties;
using SharedUtilities;
namespace App.Backgrounds;

public abstract class BackgroundProviderBase : DropDownItemBase, IBackgroundStyle
{
	public abstract Chrome.BackDrawMode GetBackDraw(Styling4.RenderContext context);

	public abstract Hit.GraphicsHint GetBackGraphicsHint(Styling4.RenderContext context);

	/// <summary>
	/// The two colors share the style, alignment and angle settings declared below.
	/// </summary>
	public abstract Color GetBackColor1(Styling4.RenderContext context);

	public abstract Color GetBackColor2(Styling4.RenderContext context);

	public abstract Styles3.BackColorStyle GetBackColorStyle(Styling4.RenderContext context);

	public abstract Alignment.BorderImageAlign GetBackColorAlign(Styling4.RenderContext context);

	public abstract float GetBackColorAngle(Styling4.RenderContext context);

	/// <summary>
	/// The image has its own style and alignment methods, separate from those of the colors.
	/// </summary>
	public abstract Image GetBackImage(Styling4.RenderContext context);

	public abstract ImageStyles.ImageStyle2 GetBackImageStyle(Styling4.RenderContext context);

	public abstract Alignment.BorderImageAlign GetBackImageAlign(Styling4.RenderContext context);
}
