/*
 * Places a label and a numeric up-down box for a track bar, sliding the box along the track in
 * proportion to the track bar's current value, and maps a mouse point back to a value. Layout and
 * GetValueAtPoint use the same geometry: the usable track is the client rectangle shortened by the
 * numeric box's size, so the box's centre travels between its ends. Horizontal tracks honour
 * right-to-left, and vertical tracks grow upward. GetValueAtPoint reads the numeric box's current
 * ClientRectangle.
 */
using System;
using System.Drawing;

namespace TrackBarControls {
	public class TrackBarControl : I2PIXszEYPmhXn5AZXb.IArrangedElement {
		CLCvimzUBQTarEmd30x.G0Dp0bz7etLt12Xk3wm m_trackBar;
		pfFeu7zlTRZ0OPmVEMd.KwLCcEzsZoQ46aSTSot m_label;
		nlcFkrzdH3hV4dl72NH.qkFvCfzKxl9p7kqBsRT m_numericUpDown;
		public override string ToString() {
			return "TrackBarControl: " + zmKiCKPjLcw;
		}
		public CLCvimzUBQTarEmd30x.G0Dp0bz7etLt12Xk3wm GetTrackBar() {
			return m_trackBar;
		}
		public nlcFkrzdH3hV4dl72NH.qkFvCfzKxl9p7kqBsRT Content() {
			return m_numericUpDown;
		}
		public override bool Enabled {
			get {
				return base.Enabled;
			}
			set {
				base.Enabled = value;
				m_label.Enabled = value;
				m_numericUpDown.Enabled = value;
			}
		}
		/// <summary>
		/// The label takes only the Pressed or Hot state, while the numeric box takes any state
		/// passed in.
		/// </summary>
		public virtual void SetFixedState(efj6EI5Ky9cD5equUlg.RibbonElementState a) {
			if (a == efj6EI5Ky9cD5equUlg.RibbonElementState.Pressed || a == efj6EI5Ky9cD5equUlg.RibbonElementState.Hot) {
				m_label.FixedState = a;
			}
			m_numericUpDown.FixedState = a;
		}
		public int GetValueAtPoint(Point mouseLocation) {
			int minimum;
			int maximum;
			int range;
			Rectangle r;
			minimum = m_trackBar.W0qUtTZOtg1();
			maximum = m_trackBar.E9YUteTkShW();
			range = System.Math.Abs(maximum - minimum);
			// With a zero range every point gives the same value, so the geometry is skipped.
			if (range == 0) {
				return minimum;
			}
			// Example: a track at X 10 with width 100, min 0, max 50 and mouse X 35 gives distance
			// 25 and fraction 0.25; 12.5 rounds away from zero to 13.
			r = GetTrackRectangle();
			if (m_trackBar.Orientation == System.Windows.Forms.Orientation.Horizontal) {
				if (this.m_trackBar.RightToLeft == System.Windows.Forms.RightToLeft.Yes) {
					// In right-to-left mode the left end is the maximum, so distance is measured
					// from the right edge.
					if (mouseLocation.X <= r.X) {
						return maximum;
					}
					if (mouseLocation.X >= r.Right - 1) {
						return minimum;
					}
					float distance = r.Right - mouseLocation.X;
					float fraction = distance / r.Width;
					return (int)Math.Round(minimum + fraction * range, 0, MidpointRounding.AwayFromZero);
				} else {
					if (mouseLocation.X <= r.X) {
						return minimum;
					}
					if (mouseLocation.X >= r.Right - 1) {
						return maximum;
					}
					float distance = mouseLocation.X - r.X;
					float fraction = distance / r.Width;
					return (int)Math.Round(minimum + fraction * range, 0, MidpointRounding.AwayFromZero);
				}
			} else {
				// Vertically the top is the maximum, so distance is measured up from the bottom.
				if (mouseLocation.Y <= r.Y) {
					return maximum;
				}
				if (mouseLocation.Y >= r.Bottom - 1) {
					return minimum;
				}
				float distance = r.Bottom - mouseLocation.Y;
				float fraction = distance / r.Height;
				return (int)Math.Round(minimum + fraction * range, 0, MidpointRounding.AwayFromZero);
			}
		}
		public override void Layout(E33jGXGGRr3jZRlJHEuZ.ILayoutContext a) {
			if (a == null) {
				throw new ArgumentNullException();
			}
			this.ClientRectangle = a.sAyUgYJ9ECT();
			System.Drawing.Size prefSize = this.m_label.GetPreferredSize(a);
			System.Drawing.Size numSize = this.m_numericUpDown.GetPreferredSize(a);
			int valueMin = this.m_trackBar.W0qUtTZOtg1();
			int valueRange = this.m_trackBar.E9YUteTkShW() - valueMin;
			int valueDelta = this.m_trackBar.Value - valueMin;
			// A zero range would divide by zero below, so the box is pinned to the start of the
			// track.
			if (valueRange == 0) {
				valueRange = 1;
				valueDelta = 0;
			}
			Rectangle labelRect = ClientRectangle;
			Rectangle r = ClientRectangle;
			if (m_trackBar.Orientation == System.Windows.Forms.Orientation.Horizontal) {
				// Example: ClientWidth 200 and a box 40 wide leave 160 free; with min 0, max 10
				// and value 5 the offset is 160 / 10 * 5 = 80. Right-to-left places the box at
				// Right - 40 - 80 instead.
				float freeSpaceX = (this.ClientWidth - numSize.Width);
				if (m_trackBar.RightToLeft == System.Windows.Forms.RightToLeft.Yes) {
					if (freeSpaceX > 0) {
						r.X = r.Right - numSize.Width - (int)Math.Round(freeSpaceX / valueRange * valueDelta, 0, MidpointRounding.AwayFromZero);
					}
				} else if (freeSpaceX > 0) {
					r.X += (int)Math.Round((double)(freeSpaceX / valueRange * valueDelta), 0, MidpointRounding.AwayFromZero);
				}
				// The label spans the full width and is centred vertically at its preferred
				// height.
				labelRect.Y += (ClientHeight - prefSize.Height) / 2;
				labelRect.Height = prefSize.Height;
				r.Y += (ClientHeight - numSize.Height) / 2;
			} else {
				float freeSpaceY = this.ClientHeight - numSize.Height;
				if (freeSpaceY > 0) {
					r.Y = r.Bottom - numSize.Height - (int)Math.Round((double)((freeSpaceY / valueRange) * valueDelta), 0, MidpointRounding.AwayFromZero);
				}
				labelRect.X += (ClientWidth - prefSize.Width) / 2;
				labelRect.Width = prefSize.Width;
				r.X += (ClientWidth - numSize.Width) / 2;
			}
			// The numeric box always gets exactly its preferred size.
			r.Height = numSize.Height;
			r.Width = numSize.Width;
			a.qlFUgvkBpos(labelRect);
			m_label.Layout(a);
			a.qlFUgvkBpos(r);
			m_numericUpDown.Layout(a);
			// After the label and box have had their rectangles, the context is given this
			// element's own rectangle again.
			a.qlFUgvkBpos(ClientRectangle);
		}
		private Rectangle GetTrackRectangle() {
			Rectangle r;
			Rectangle unitRect;
			r = ClientRectangle;
			unitRect = Content().ClientRectangle;
			// Shrinking by the box's full size and shifting by half leaves the range its centre
			// can reach: a 40-wide box in a rectangle at X 0 with width 200 gives a track at X 20
			// with width 160.
			if (m_trackBar.Orientation != System.Windows.Forms.Orientation.Vertical) {
				r.Width -= unitRect.Width;
				r.X += unitRect.Width / 2;
			} else {
				r.Height -= unitRect.Height;
				r.Y += unitRect.Height / 2;
			}
			return r;
		}
	}
}
