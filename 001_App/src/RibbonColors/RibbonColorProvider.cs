/*
 * Defines an abstract source of ribbon colors: subclasses supply a back color style, five back
 * colors and a text color for each render context.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using CbFlt3Net;
using Microsoft.VisualBasic;
using System.Management;
namespace RibbonColors
{
	/// <summary>
	/// Only the first listed base can be a class, so the other two are interfaces.
	/// </summary>
	public abstract class RibbonColorProvider : SharedUtilities.DropDownItemBase, RibbonBackColors.RibbonColorScheme, RibbonStyles.PaintBounds
	{
		protected RibbonColorProvider() {
		}
		/// <summary>
		/// Each getter takes the render context, so subclasses can vary colors by it.
		/// </summary>
		public abstract Styles3.BackColorStyle GetRibbonBackColorStyle(Styling4.RenderContext context);
		public abstract Color GetRibbonBackColor1(Styling4.RenderContext context);
		public abstract Color GetRibbonBackColor2(Styling4.RenderContext context);
		public abstract Color GetRibbonBackColor3(Styling4.RenderContext context);
		public abstract Color GetRibbonBackColor4(Styling4.RenderContext context);
		public abstract Color GetRibbonBackColor5(Styling4.RenderContext context);
		public abstract Color GetRibbonTextColor(Styling4.RenderContext context);
	}
}
