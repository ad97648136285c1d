using System;
using System.Drawing;
using System.Windows.Forms;
using TextDrawing;

namespace ShadowForms
{
	/// <summary>
	/// Provides a borderless, topmost overlay form that paints 
	/// a grey shadow around a popup.
	/// </summary>
	public class ShadowForm : Form
	{
		#region Form 

		/// <summary>
		/// Shows a window without activating it.
		/// </summary>
		private const int SW_SHOWNOACTIVATE = 4;

		/// <summary>
		/// Popup window style.
		/// </summary>
		private const int WS_POPUP = unchecked((int)0x80000000);

		/// <summary>
		/// Keeps the window above all non-topmost windows.
		/// </summary>
		private const int WS_EX_TOPMOST = 0x00000008;

		/// <summary>
		/// Tool window that does not appear in the taskbar.
		/// </summary>
		private const int WS_EX_TOOLWINDOW = 0x00000080;

		/// <summary>
		/// Corner radius of the default shadow rectangles.
		/// </summary>
		private const int shadowCornerRadius = 6;

		/// <summary>
		/// Number of shadow layers and offset of the form in pixels.
		/// </summary>
		private static readonly int shadowDepth;

		/// <summary>
		/// Used for the border shadow effect.
		/// </summary>
		private static readonly Brush[] shadowBrushes;

		/// <summary>
		/// Initializes any static members associated with the class.
		/// </summary>
		static ShadowForm()
		{
			// This value sets both the number of layers and the placement offset in Show, so the
			// brush array length and the offsets stay in step.
			shadowDepth = 3;

			shadowBrushes = new Brush[shadowDepth];

			for (int i = 0; i < shadowDepth; i++)
			{
				// Shades of grey, from black to light grey.
				int colorValue = i * 70;

				shadowBrushes[i] = new SolidBrush(Color.FromArgb(
					colorValue, colorValue, colorValue));
			}
		}

		/// <summary>
		/// Innermost shadow path.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath internalPath;

		/// <summary>
		/// Middle shadow path.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath externalPathOne;

		/// <summary>
		/// Outermost shadow path.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath externalPathTwo;

		/// <summary>
		/// Dispose of the form.
		/// </summary>
		/// <param name="disposing">true if disposing</param>
		protected override void Dispose(bool disposing)
		{
			// Avoid memory issues.
			if (disposing)
			{
				CleanupResources();
			}

			// Call the base class method.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Shows the overlay form.
		/// </summary>
		/// <param name="clientArea">Where to place the form</param>
		public virtual void Show(Rectangle clientArea)
		{
			// The form is shifted down and right by the shadow depth, so the shadow shows as an
			// offset behind the popup.
			clientArea.X += shadowDepth;
			clientArea.Y += shadowDepth;

			Location = clientArea.Location;
			ClientSize = clientArea.Size;

			// This shows the form without activating it, 
			// preserving active control
			NativeWindowApi.mdhr7vjtdQQ(Handle, SW_SHOWNOACTIVATE);
		}

		/// <summary>
		/// Creates the form as a topmost popup tool window without a parent.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp;

				cp = base.CreateParams;

				// With no parent window the form can float freely as a topmost popup.
				cp.Parent = IntPtr.Zero;
				// Topmost keeps the shadow above ordinary windows, and the tool window style keeps
				// it out of the taskbar.
				cp.ExStyle |= WS_EX_TOPMOST | WS_EX_TOOLWINDOW;
				cp.Style = WS_POPUP | cp.Style;

				return cp;
			}
		}

		/// <summary>
		/// Fills the background with magenta.
		/// </summary>
		/// <param name="e">Paint event args</param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Only the clip rectangle is filled, so partial repaints do not redraw the whole form.
			e.Graphics.FillRectangle(Brushes.Magenta, e.ClipRectangle);
		}

		/// <summary>
		/// Paints the three shadow paths when all of them are set, 
		/// otherwise paints rounded rectangles over the client area.
		/// </summary>
		/// <param name="e">System.Windows.Forms.PaintEventArgs that includes the paint event data, which typically specifies the area to paint.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;

			// The paths are drawn only when all three are set; otherwise the rounded rectangle
			// fallback is used.
			if (externalPathTwo != null)
			{
				if (externalPathOne != null)
				{
					if (internalPath != null)
					{
						PaintPaths(graphics);

						return;
					}
				}
			}
			DrawRectangle(graphics, ClientRectangle);
		}

		/// <summary>
		/// Fills the shadow paths from the outermost to the innermost.
		/// </summary>
		/// <param name="graphics">Graphics object to use</param>
		private void PaintPaths(Graphics graphics)
		{
			// The layers are filled outermost first so each inner layer paints over the last,
			// leaving one-pixel bands of lighter grey outside darker ones.
			graphics.FillPath(shadowBrushes[2], externalPathTwo);
			graphics.FillPath(shadowBrushes[1], externalPathOne);
			graphics.FillPath(shadowBrushes[0], internalPath);
		}

		/// <summary>
		/// Iterate over the <see cref="Rectangle"/> several times, 
		/// drawing the border shadow.
		/// </summary>
		/// <param name="graphics">Graphics object to use</param>
		/// <param name="clientArea">Where to draw the rectangle</param>
		private void DrawRectangle(Graphics graphics, Rectangle clientArea)
		{
			System.Drawing.Drawing2D.GraphicsPath path =
				Utilities.ContextChecks.DkEIPZ3Jkvy(
				clientArea, shadowCornerRadius);

			using (path)
			{
				// The inset moves the next rectangle in by one pixel on each side, matching the
				// one-pixel inset used for the border paths.
				clientArea.Inflate(-1, -1);

				graphics.FillPath(shadowBrushes[2], path);

				System.Drawing.Drawing2D.GraphicsPath path2 =
					Utilities.ContextChecks.DkEIPZ3Jkvy(
					clientArea, shadowCornerRadius);

				using (path2)
				{
					graphics.FillPath(shadowBrushes[1], path2);

					clientArea.Inflate(-1, -1);

					System.Drawing.Drawing2D.GraphicsPath path3 =
						Utilities.ContextChecks.DkEIPZ3Jkvy(
						clientArea, shadowCornerRadius);

					using (path3)
					{
						graphics.FillPath(shadowBrushes[0], path3);
					}
				}
			}
		}

		/// <summary>
		/// Dispose all of the managed resources associated with this form.
		/// </summary>
		private void CleanupResources()
		{
			if (externalPathTwo != null)
			{
				externalPathTwo.Dispose();
				externalPathTwo = null;
			}

			if (externalPathOne != null)
			{
				externalPathOne.Dispose();
				externalPathOne = null;
			}

			if (internalPath != null)
			{
				internalPath.Dispose();
				internalPath = null;
			}
		}

		/// <summary>
		/// Replaces the shadow paths and repaints the form.
		/// </summary>
		/// <param name="outerPath">Outermost shadow path</param>
		/// <param name="innerPath">Middle shadow path</param>
		/// <param name="path">Innermost shadow path</param>
		public void SetPaths(System.Drawing.Drawing2D.GraphicsPath outerPath,
			System.Drawing.Drawing2D.GraphicsPath innerPath,
			System.Drawing.Drawing2D.GraphicsPath path)
		{
			// The old paths are disposed before the new references are stored, because this form
			// owns the paths it is given and frees them again on Dispose.
			CleanupResources();

			// Store paths as references available to all members of the entire class.
			internalPath = path;
			externalPathOne = innerPath;
			externalPathTwo = outerPath;

			// Invalidate triggers a repaint so the new paths show at once.
			Invalidate();
		}

		#endregion Form
	}
}
