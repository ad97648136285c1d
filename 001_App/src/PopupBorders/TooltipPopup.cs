using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TextDrawing;
using ImageProviders;
using PaintContexts;

namespace PopupBorders
{
	/// <summary>
	/// Provides a popup that is placed next to a point or an area.
	/// Its region follows the outside border path of its renderer.
	/// </summary>
	public partial class TooltipPopup : ComponentHost
	{
		/// <summary>
		/// Arrow rendering size.
		/// </summary>
		private const int arrowRenderOffset = 8;

		/// <summary>
		/// Arrow rendering height.
		/// </summary>
		private const int arrowRenderHeight = 22;

		/// <summary>
		/// Border settings used when building the border paths.
		/// </summary>
		private BorderSettings borderSettings;

		private ItemModel.EdgeSpacing edgeSpacing;

		private AnchorSource anchorSource;

		private ElementStyle elementStyle;

		/// <summary>
		/// Initializes a new <see cref="TooltipPopup"/> with the tooltip styles.
		/// </summary>
		/// <param name="renderArgs">Render arguments</param>
		/// <param name="style">Element style</param>
		/// <param name="renderer">Renderer used for the popup</param>
		public TooltipPopup(Eventing.RenderArgs renderArgs, ElementStyle style, Drawing2.GlyphRenderer renderer)
			: this(renderArgs, style, renderer,
				ElementKinds.BackStyle.ToolTip,
				ControlModel.BorderPart.ToolTip,
				ContentModel2.ContentKind.ToolTip)
		{
		}

		/// <summary>
		/// Dispose of the popup.
		/// </summary>
		/// <param name="disposing">true if disposing</param>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region TooltipPopup Events

		/// <summary>
		/// The popup does not take keyboard input.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		public override bool KeyboardInert
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Called to identify mouse activation events for TopLevel forms.
		/// </summary>
		/// <param name="m">Message</param>
		/// <param name="hitTest">Hit test code</param>
		/// <returns>true if the mouse can be activated, false otherwise</returns>
		public override bool AllowMouseMove(Message m, Point hitTest)
		{
			return true;
		}

		/// <summary>
		/// Shows the popup centred above the given point.
		/// </summary>
		/// <param name="location">Point the popup refers to</param>
		public void ShowAt(Point location)
		{
			// The preferred size is measured before the anchor bounds are built, since the popup
			// is centred on the point by subtracting half its width.
			Size size = UeM7DDnrZgq().GetPreferredSize(juC7DNGQQBA, Size.Empty);

			// The anchor is one pixel wide and extends arrowRenderHeight above and below the
			// point, so the popup can sit above or below it with room for the arrow. For example,
			// a point (100, 50) and width 60 give X 78, Y 28, height 44.
			Rectangle bounds = new Rectangle(
				location.X + arrowRenderOffset - size.Width / 2,
				location.Y - arrowRenderHeight, 1, arrowRenderHeight * 2);

			Show(bounds, size);
		}

		/// <summary>
		/// Shows the popup next to the given area, leaving room for the arrow.
		/// </summary>
		/// <param name="area">Area the popup refers to</param>
		public void ShowWithArrow(Rectangle area)
		{
			Size size = UeM7DDnrZgq().GetPreferredSize(juC7DNGQQBA, Size.Empty);

			// The area grows by arrowRenderHeight on each side vertically, so the arrow fits
			// whichever side the popup lands on. For example, (10, 20, 30, 40) becomes (10, -2,
			// 30, 84).
			area = new Rectangle(area.X, area.Y - arrowRenderHeight,
				area.Width, area.Height + arrowRenderHeight * 2);

			Show(area, size);
		}

		/// <summary>
		/// Raises the System.Windows.Forms.ScrollableControl.Layout event.
		/// </summary>
		/// <param name="e">System.Windows.Forms.LayoutEventArgs</param>
		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
		{
			base.OnLayout(e);

			// A null Graphics is passed because only path geometry is needed here, not drawing.
			using (PaintContext context = new PaintContext(
				this, (Graphics)null, this.ClientRectangle, juC7DNGQQBA))
			{
				Rectangle bounds = this.ClientRectangle;

				System.Drawing.Drawing2D.GraphicsPath outerPath =
					juC7DNGQQBA.RenderStandardBorder.GetOutsideBorderPath(
					context, bounds, borderSettings.BorderStyle,
					BarOrientation.Horizontal, Styling4.RenderContext.ToolTip);

				// Each inset of one pixel yields the next shadow layer, so the three paths nest
				// one pixel apart.
				bounds.Inflate(-1, -1);

				System.Drawing.Drawing2D.GraphicsPath middlePath =
					juC7DNGQQBA.RenderStandardBorder.GetOutsideBorderPath(
					context, bounds, borderSettings.BorderStyle,
					BarOrientation.Horizontal, Styling4.RenderContext.ToolTip);

				bounds.Inflate(-1, -1);

				System.Drawing.Drawing2D.GraphicsPath innerPath =
					juC7DNGQQBA.RenderStandardBorder.GetOutsideBorderPath(
					context, bounds, borderSettings.BorderStyle,
					BarOrientation.Horizontal, Styling4.RenderContext.ToolTip);

				// The window region follows the outermost border path, so anything outside that
				// outline is clipped away.
				this.Region = new Region(outerPath);

				// The three paths are handed on outermost first, the same order SetPaths expects.
				iM0W7BQibEd(outerPath, middlePath, innerPath);
			}
		}

		#endregion TooltipPopup Events
	}
}
