using System;
using System.Drawing;
using System.Windows.Forms;
using Core3;
using PaintContexts;

namespace ClipRegionEffects
{
    public partial class ClipRegionDecorator : ItemModel.EdgeSpacing
    {
			/// <summary>
			/// Fraction of the first child's client size that painting cuts from this item's client
			/// rectangle; at the default 0 nothing is cut.
			/// </summary>
			private double _val = 0.0;

			public override string ToString()
			{
				return Resources2.ResourceStrings.GetString2(274506) + Caption;
			}

			public double GetScaleRatio()
			{
				return _val;
			}

			public void SetScaleRatio(double value)
			{
				_val = value;
			}

			/// <summary>
			/// Client rectangle saved by RenderBefore so that RenderAfter can put it back.
			/// </summary>
			private Rectangle _r;

			public override bool HasTransparency()
			{
				return false;
			}

			public override bool EvalTransparentPaint(LayoutProvider item)
			{
				return true;
			}


			public override void RenderBefore(PaintContext e)
			{
				if (e == null)
					throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));

				// The rectangle is saved and adjusted only while the first child is visible, and
				// RenderAfter restores it under the same test.
				if (this[0].Visible)
				{
					AnchorSource m = (AnchorSource)this[0];

					_r = ClientRectangle;

					Rectangle cr = m.ClientRectangle;

					// The cast truncates toward zero: with a ratio of 0.5 and a child 40 wide, rw
					// is 20.
					int rh = (int)(cr.Height * GetScaleRatio());
					int rw = (int)(cr.Width * GetScaleRatio());

					switch (GetArrangeMode(m))
					{
						// Cuts height from the bottom and keeps the top edge.
						case ArrangeMode.BottomToTop:

							if (cr.Height > 0)
								ClientRectangle = new Rectangle(_r.X, _r.Y, _r.Width, _r.Height - rh);

							break;
						// Moves the left edge right and narrows by the same amount, so the right
						// edge stays: with 20 cut, X 10 and width 100 become X 30 and width 80.
						case ArrangeMode.LeftToRight:
							if (cr.Width > 0)
							{
								int val = (int)(cr.Width * GetScaleRatio());

								ClientRectangle = new Rectangle(_r.X + val, _r.Y, _r.Width - val, _r.Height);					
							}
							break;
						case ArrangeMode.TopToBottom:

							if (cr.Height > 0)
							{
								int val = (int)(cr.Height * GetScaleRatio());
								ClientRectangle = new Rectangle(_r.X, _r.Y + val, _r.Width, _r.Height - val);												
							}
							break;
						// Cuts width from the right and keeps the left edge.
						case ArrangeMode.RightToLeft:
							if (cr.Width > 0)
							{
								ClientRectangle = new Rectangle(_r.X, _r.Y, _r.Width-rw, _r.Height);
							}
							break;
						default:
							break;
					}


				}

				base.RenderBefore(e);
			}

			public override void RenderAfter(PaintContext e)
			{
				if (e == null)
					throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));

				// The base pass runs while the adjusted rectangle is still in place.
				base.RenderAfter(e);

				if (this[0].Visible)
				{
					ClientRectangle = _r;
				}
			}

			public override void ApplyClipping(PaintContext e)
			{
				AnchorSource m = (AnchorSource)this[0];

				// The original clip is kept for restoring, while the copy has the child's paint,
				// effect and overlay bounds removed, each grown by one pixel on every side.
				Region reg = e.Graphics.Clip.Clone();
				Region _reg = (Region)reg.Clone();

				Rectangle r = m.GetPaintBounds(e);
				r.Inflate(1, 1);

				Rectangle b = m.GetEffectBounds(e);
				b.Inflate(1, 1);

				Rectangle o = m.GetOverlayBounds(e);
				o.Inflate(1, 1);

				_reg.Exclude(r);
				_reg.Exclude(b);
				
				_reg.Exclude(o);
				e.Graphics.Clip = _reg;

				
				base.ApplyClipping(e);
				// Puts back the clip that was in place before the exclusions.
				e.Graphics.Clip = reg;
			}
    }
}
