using System.Drawing;
using System.Drawing.Drawing2D;

namespace PathBorderPainting
{
	/// <summary>
	/// Element which holds four border paths and a border pen.
	/// </summary>
	public class PathBorderPainter : RectTwoColorMatching.RectTwoColorMatcher
	{
		#region Public members
		public Rectangle				ContentBounds;
		public GraphicsPath			LeftPath;
		public GraphicsPath			RightPath;
		public GraphicsPath			TopPath;
		public GraphicsPath			BottomPath;
		public Pen							BorderPen;
		#endregion

		/// <summary>
		/// Creates an new element.
		/// </summary>
		public PathBorderPainter (Rectangle sourceRectangle, Color borderLightColor, Color borderShadowColor)
			: base (sourceRectangle, borderLightColor, borderShadowColor) {
			Diagnostics2.Startup2.Log();
		}

		/// <summary>
		/// Frees all used resources.
		/// </summary>
		public override void Dispose (bool disposing) {
			// The left path is the only field checked. When it is set, the other three paths and
			// the pen must be set too, or the calls below throw.
			if (LeftPath != null) {
				LeftPath.Dispose ();
				RightPath.Dispose ();
				TopPath.Dispose ();
				BottomPath.Dispose ();
				BorderPen.Dispose ();

				// Content bounds is a value type, so it needs no release; only the reference
				// fields are cleared.
				LeftPath = null;
				RightPath = null;
				TopPath = null;
				BottomPath = null;
				BorderPen = null;
			}

			base.Dispose (disposing);
		}
	}
}
