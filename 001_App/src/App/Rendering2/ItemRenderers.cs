/*
 * Paints items of an item list view with GDI+: one method sets up the graphics, one computes a
 * preferred size, and two paint header-style tabs and selected backgrounds. Each paint method
 * creates its own brushes, pens and string format and releases them in finally blocks, so nothing
 * leaks if a draw call throws. Colors come from the owner's palette and its color scheme. PaintTab
 * draws in a fixed order (background, border lines, inset outline, optional sort image, then
 * text), so later layers cover earlier ones.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Rendering2
{
	public static partial class ItemRenderers
	{
		public partial class ItemListRenderer : ItemListView.ItemRendererBase
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				public override void PrepareGraphics(System.Drawing.Graphics graphics)
					{
						// Smoothing, interpolation and compositing are set to high quality before
						// painting, which affects the antialiasing of lines and gradients and the
						// scaling of images drawn afterwards.
						SetSmoothingMode(graphics, System.Drawing.Drawing2D.SmoothingMode.HighQuality);
						SetInterpolationMode(graphics, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
						graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
					}
				[MethodImpl(MethodImplOptions.NoInlining)]
				public override System.Drawing.Size GetPreferredSize(ItemListViews.PartState state)
					{
						// Any state other than None gets room for the owner's image above one line
						// of text. For a 32x32 image and a 13-pixel font, height is 32 + 13 + 12 =
						// 57 and width is 32 + 6 = 38.
						if (state != ItemListViews.PartState.None)
							{
								int fontHeight = GetOwner().Font.Height;
								var res = new System.Drawing.Size();
								res.Height = GetOwner().ImageSize.Height + fontHeight + 12;
								res.Width = GetOwner().ImageSize.Width + 6;
								return res;
							}
						return base.GetPreferredSize(state);
					}
				[MethodImpl(MethodImplOptions.NoInlining)]
				public override void PaintTab(System.Drawing.Graphics graphics, ItemListView.ListItem item, ItemDrawFlags.DrawFlags flags, System.Drawing.Rectangle bounds)
					{
						// Hot-tracked tabs get a vertical gradient starting from the scheme's hot
						// gradient color; other tabs use the palette's outer color fading to its
						// header gradient end.
						if ((flags & ItemDrawFlags.DrawFlags.HOTTRACK) != 0)
							{
								var brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, ((SchemeColorTables.ColorScheme)GetColorScheme(GetOwner())).HotGradientStart, GetInnerColor(GetColorScheme(GetOwner())), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								try
									{
										graphics.FillRectangle(brush, bounds);
									}
								finally
									{
										if (brush != null)
											{
												((System.IDisposable)brush).Dispose();
											}
									}
							}
						else
							{
								var brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, GetOuterColor(GetOwner().Palette), GetOwner().Palette.HeaderGradientEnd, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
								try
									{
										FillRect(graphics, brush, bounds);
									}
								finally
									{
										if (brush != null)
											{
												DisposeObject(brush);
											}
									}
							}

						// The separator runs down the left edge and along the bottom at Bottom -
						// 1, because Bottom is one past the last pixel row of the rectangle.
						var pen = new System.Drawing.Pen(((SchemeColorTables.ColorScheme)GetColorScheme(GetOwner())).SeparatorColor);
						try
							{
								graphics.DrawLine(pen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
								DrawLineSegment(graphics, pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
							}
						finally
							{
								if (pen != null)
									{
										((System.IDisposable)pen).Dispose();
									}
							}

						// This outline is inset one pixel on the left and right and ends above the
						// bottom separator.
						pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(252, 252, 252));
						try
							{
								graphics.DrawRectangle(pen, bounds.Left + 1, bounds.Top, bounds.Width - 2, bounds.Height - 2);
							}
						finally
							{
								if (pen != null)
									{
										DisposeObject(pen);
									}
							}

						var padding = 4;
						var textWidth = bounds.Width - 2 * padding;
						// The sort image appears only on the selected tab while the owner has a
						// sort order. It is right-aligned inside the padding and centred
						// vertically, and its width plus the padding is taken from the text area.
						// For a 100-pixel tab and a 16-pixel image, the text width is 100 - 8 - 20
						// = 72.
						if (GetSortOrder(GetOwner()) != App.Rendering2.ItemCheckState.NONE && (flags & ItemDrawFlags.DrawFlags.SELECTED) != 0)
							{
								System.Drawing.Image sortImage = null;
								if (GetSortOrder(GetOwner()) == App.Rendering2.ItemCheckState.ASCENDING)
									{
										sortImage = MPlayer.Properties.Resources.GetIconBitmap();
									}
								else if (GetOwner().SortOrder == App.Rendering2.ItemCheckState.DESCENDING)
									{
										sortImage = MPlayer.Properties.Resources.GetLogoBitmap();
									}

								if (sortImage != null)
									{
										graphics.DrawImageUnscaled(sortImage, bounds.Right - padding - GetImageWidth(sortImage), bounds.Top + (bounds.Height - GetImageHeight(sortImage)) / 2);
										textWidth -= sortImage.Width + padding;
									}
							}

						bounds.X += padding;
						bounds.Width = textWidth;
						// Text is skipped when four pixels or fewer remain, for example on a tab
						// narrower than the padding plus the sort image.
						if (bounds.Width <= 4)
							{
								return;
							}

						// Text is drawn on one line, left-aligned and centred vertically, with an
						// ellipsis where it is cut off. The owner's header font is used when set,
						// otherwise its general font.
						var format = new System.Drawing.StringFormat();
						try
							{
								format.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
								SetAlignment(format, System.Drawing.StringAlignment.Near);
								format.LineAlignment = System.Drawing.StringAlignment.Center;
								SetTrimming(format, System.Drawing.StringTrimming.EllipsisCharacter);
								var solidBrush = new System.Drawing.SolidBrush(((SchemeColorTables.ColorScheme)GetColorScheme(GetOwner())).TextColor);
								try
									{
										DrawText(graphics, item.Text, GetOwner().HeaderFont == null ? GetOwner().Font : GetHeaderFont(GetOwner()), solidBrush, (System.Drawing.RectangleF)bounds, format);
									}
								finally
									{
										if (solidBrush != null)
											{
												DisposeObject(solidBrush);
											}
									}
							}
						finally
							{
								if (format != null)
									{
										((System.IDisposable)format).Dispose();
									}
							}
					}
				/// <summary>
				/// Fills a vertical gradient from the palette's selection start color to the
				/// scheme's selected end color. It then draws the same left and bottom lines and
				/// inset outline as PaintTab, using the palette's selection border color for the
				/// lines.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public override void PaintSelectedBackground(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds)
					{
						var brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, GetOwner().Palette.SelectionGradientStart, GetSelectedEndColor(GetColorScheme(GetOwner())), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
						try
							{
								FillRect(graphics, brush, bounds);
							}
						finally
							{
								if (brush != null)
									{
										DisposeObject(brush);
									}
							}

						var pen = new System.Drawing.Pen(GetSelectionBorderColor(GetOwner().Palette));
						try
							{
								DrawLineSegment(graphics, pen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
								graphics.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
							}
						finally
							{
								if (pen != null)
									{
										((System.IDisposable)pen).Dispose();
									}
							}

						pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(252, 252, 252));
						try
							{
								graphics.DrawRectangle(pen, bounds.Left + 1, bounds.Top, bounds.Width - 2, bounds.Height - 2);
							}
						finally
							{
								if (pen != null)
									{
										((System.IDisposable)pen).Dispose();
									}
							}
					}
			}
	}
}
