/*
 * Text layout and drawing for captions, in two steps. CreateTextLayout turns alignment, trimming
 * and hotkey-prefix choices into a StringFormat, measures the text and packs the results into a
 * DisposableResource. TryDrawText takes that resource, rotates the Graphics for the bar
 * orientation and draws either plain text or themed caption text. DrawCaptionText renders glowing
 * text through the theme API into an off-screen 32-bit bitmap and copies it back. If the theme
 * entry points are missing, it falls back to TextRenderer.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Microsoft.VisualBasic.CompilerServices;
using SharedUtilities;
using TextHintScopes;
using TextPrefixes;

using TextDrawing;
using TextTrimming;

namespace CaptionTextPainting
{
	/// <summary>
	/// All members are static, so callers use the class without an instance.
	/// </summary>
	public class TextPainter : DropDownItemBase
	{
		/// <summary>
		/// Added to the measured width only when Autosize is set.
		/// </summary>
		private static readonly int mGapBetweenEllipsisAndText = 14;
		/// <summary>
		/// Pixels added above and below the caption rectangle, so the off-screen bitmap is 2 × 3 =
		/// 6 rows taller than the text rectangle.
		/// </summary>
		private static readonly int mCaptionTextMargin = 3;

		/// <summary>
		/// SRCCOPY is the BitBlt raster operation; the DTT_ values are flags that are OR-ed
		/// together for DrawThemeTextEx.
		/// </summary>
		private const int SRCCOPY = 0x00CC0020;
		private const int DTT_TEXTCOLOR = 0x1;
		private const int DTT_GLOWSIZE = 0x800;
		private const int DTT_COMPOSITED = 0x2000;

		/// <summary>
		/// Validates the arguments and returns DisposableResource.Empty for empty text. Otherwise
		/// it builds and measures a StringFormat; the result is meant to be passed to TryDrawText.
		/// </summary>
		public static DisposableResource CreateTextLayout(Graphics graphics, RightToLeft rtl, string text, Font font, TrimResult Trimming, Layout2.ShortTextResult ContentAlignment, PrefixResult HotkeyPrefix, TextRenderingHint TextRenderingHint, bool Autosize, bool ShowEllipsis)
		{
			StringFormat fmt = null;
			GraphicsScope textRenderer = null;
			if (graphics is null)
			{
				throw new ArgumentNullException("graphics");
			}
			if (text is null)
			{
				throw new ArgumentNullException("text");
			}
			if (font is null)
			{
				throw new ArgumentNullException("font");
			}
			if (text.Length == 0)
			{
				return DisposableResource.Empty;
			}
			fmt = new StringFormat();
			fmt.FormatFlags = StringFormatFlags.NoClip;
			if (rtl == RightToLeft.Yes)
			{
				fmt.FormatFlags = StringFormatFlags.DirectionRightToLeft;
			}
			// Left and Right swap Near and Far when the text runs right to left. Values not listed
			// keep StringFormat's default alignment.
			switch (ContentAlignment)
			{
				case Layout2.ShortTextResult.Left:
					{
						fmt.Alignment = rtl == RightToLeft.Yes ? StringAlignment.Far : StringAlignment.Near;
						break;
					}

				case Layout2.ShortTextResult.Center:
					{
						fmt.Alignment = StringAlignment.Center;
						break;
					}

				case Layout2.ShortTextResult.Right:
					{
						fmt.Alignment = rtl == RightToLeft.Yes ? StringAlignment.Near : StringAlignment.Far;
						break;
					}
			}

			// Maps one to one onto StringTrimming; any other value keeps the StringFormat default.
			switch (Trimming)
			{
				case TrimResult.None:
					{
						fmt.Trimming = StringTrimming.None;
						break;
					}

				case TrimResult.Character:
					{
						fmt.Trimming = StringTrimming.Character;
						break;
					}

				case TrimResult.Word:
					{
						fmt.Trimming = StringTrimming.Word;
						break;
					}

				case TrimResult.EllipsisCharacter:
					{
						fmt.Trimming = StringTrimming.EllipsisCharacter;
						break;
					}

				case TrimResult.EllipsisWord:
					{
						fmt.Trimming = StringTrimming.EllipsisWord;
						break;
					}

				case TrimResult.EllipsisPath:
					{
						fmt.Trimming = StringTrimming.EllipsisPath;
						break;
					}
			}

			switch (HotkeyPrefix)
			{
				case PrefixResult.None:
					{
						fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
						break;
					}

				case PrefixResult.Hide:
					{
						fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
						break;
					}

				case PrefixResult.Show:
					{
						fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
						break;
					}
			}

			// Each "&&" becomes character 6 before measuring, and the returned resource stores
			// this altered text.
			text = text.Replace("&&", Conversions.ToString((char)6));
			// The rendering hint is applied while measuring; the scope is disposed in the finally
			// block even if building the result throws.
			textRenderer = new GraphicsScope(graphics, TextRenderingHint);
			try
			{
				// If MeasureString throws, the empty catch leaves this zero size in place and the
				// layout is still returned.
				SizeF size = System.Drawing.Size.Empty;
				try
				{
					size = graphics.MeasureString(text, font, int.MaxValue, fmt);
					if (Autosize)
					{
						// For example, a measured width of 80 becomes 94.
						size.Width += mGapBetweenEllipsisAndText;
					}
				}
				catch
				{
				}
				// fmt is not disposed here; it is handed to the returned resource.
				DisposableResource fi = new DisposableResource(text, font, size, fmt, TextRenderingHint, ShowEllipsis);
				return fi;
			}
			finally
			{
				if (!(textRenderer == null))
					((IDisposable)textRenderer).Dispose();
			}
		}
		/// <summary>
		/// Draws the text
		/// </summary>
		/// <param name="graphics">graphics context</param>
		/// <param name="brush">brush</param>
		/// <param name="rect">destination rect</param>
		/// <param name="rtl">RTL</param>
		/// <param name="OrientationDegree">orientation</param>
		/// <param name="UseCaptionText">draw as themed caption text</param>
		/// <param name="Context">caption state</param>
		/// <param name="fi">the format information of the text</param>
		public static bool TryDrawText(Graphics graphics, Brush brush, Rectangle rect, RightToLeft rtl, BarOrientation OrientationDegree, bool UseCaptionText, Styling4.RenderContext Context, DisposableResource fi)
		{
			// Stays true unless drawing throws, so an empty rectangle or an empty layout counts as
			// success.
			bool bOk = true;
			int OffsetX = 0;
			int OffsetY = 0;
			float RotationAngle = 0;

			if (graphics == null)
			{
				throw new ArgumentNullException("graphics");
			}
			if (fi == null)
			{
				throw new ArgumentNullException("fi");
			}
			if (rect.Width <= 0 || rect.Height <= 0 || fi.IsEmpty())
			{
				return bOk;
			}

			// Rotations turn about the origin and are then translated back onto the rectangle. For
			// Rotate180 with rect (10,20,100,30), the offsets are 120 and 70, so a point (x,y)
			// maps to (120−x,70−y) and the rectangle lands on itself.
			switch (OrientationDegree)
			{
				case BarOrientation.None:
					{
						OffsetX = 0;
						OffsetY = 0;
						RotationAngle = 0;
						break;
					}

				case BarOrientation.Rotate90:
					{
						// Width and height swap for quarter turns. For rect (10,20,100,30) this
						// gives (10,20,30,100), then OffsetX = 10+20+100+1 = 131 and OffsetY =
						// −(10−20) = 10.
						rect = new Rectangle(rect.X, rect.Y, rect.Height, rect.Width);
						OffsetX = rect.X + rect.Y + rect.Height + 1;
						OffsetY = -(rect.X - rect.Y);
						RotationAngle = 90;
						break;
					}

				case BarOrientation.Rotate180:
					{
						OffsetX = rect.X * 2 + rect.Width;
						OffsetY = rect.Y * 2 + rect.Height;
						RotationAngle = 180;
						break;
					}

				case BarOrientation.Rotate270:
					{
						rect = new Rectangle(rect.X, rect.Y, rect.Height, rect.Width);
						OffsetX = rect.X - rect.Y - 1;
						OffsetY = rect.X + rect.Y + rect.Width;
						RotationAngle = 270;
						break;
					}
			}

			// Translation is set first, so with GDI+'s default prepend order, points are rotated
			// before they are translated.
			if (OffsetX != 0 || OffsetY != 0)
				graphics.TranslateTransform(OffsetX, OffsetY);
			if (RotationAngle != 0)
				graphics.RotateTransform(RotationAngle);
			try
			{
				if (UseCaptionText)
				{
					// The colour is always ActiveCaptionText; Context only chooses the active or
					// inactive caption theme part.
					DrawCaptionText(graphics, fi.Text, fi.Font, rect, Context, SystemColors.ActiveCaptionText, true);
				}
				else
				{
					graphics.DrawString(fi.Text, fi.Font, brush, (RectangleF)rect, fi.GetStringFormat());
				}
			}
			catch
			{
				bOk = false;
			}
			finally
			{
				// let's put back the graphics object as it was
				if (RotationAngle != 0)
					graphics.RotateTransform(-RotationAngle);
				// The inverse transforms are undone in reverse order, so the Graphics is back in
				// its prior state even when drawing failed.
				if (OffsetX != 0 || OffsetY != 0)
					graphics.TranslateTransform(-OffsetX, -OffsetY);
			}
			return bOk;
		}

		/// <summary>
		/// Draws glowing themed caption text into a 32-bit memory bitmap and copies it to the
		/// screen; it swallows every failure and always releases the HDC and its GDI objects.
		/// </summary>
		public static void DrawCaptionText(Graphics graphics, string text, Font font, Rectangle rect, Styling4.RenderContext Context, Color Color, bool CopyBackground)
		{
			// Handles start at zero, so the finally block frees only what was actually created.
			IntPtr hdc = IntPtr.Zero;
			IntPtr memDC = IntPtr.Zero;
			IntPtr hBitmap = IntPtr.Zero;
			IntPtr hFont = IntPtr.Zero;
			bool themedTextMissing = false;
			try
			{
				hdc = graphics.GetHdc();
				memDC = NativeWindowApi.CreateCompatibleDC(hdc);

				NativeWindowApi.BufferedPaintParams bmpInfo;
				bmpInfo = new NativeWindowApi.BufferedPaintParams();
				bmpInfo.biSize = Marshal.SizeOf(bmpInfo);
				bmpInfo.biWidth = rect.Width;
				// A negative height gives a top-down DIB, so row 0 is the top. A 20-pixel
				// rectangle gives 26 rows.
				bmpInfo.biHeight = -(rect.Height + mCaptionTextMargin * 2);
				bmpInfo.biSizeImage = 0;
				bmpInfo.biBitCount = 32;
				bmpInfo.biPlanes = 1;

				// setup a DIB for the background color
				hBitmap = NativeWindowApi.CreateDIBSection(hdc, bmpInfo, 0u, 0, IntPtr.Zero, 0u);
				NativeWindowApi.SelectObject(memDC, hBitmap);
				if (CopyBackground)
				{
					// Copies the screen pixels behind the text, margins included, so the
					// composited glow blends over the real background.
					NativeWindowApi.BitBlt(memDC, 0, 0, rect.Width, rect.Height + mCaptionTextMargin * 2, hdc, rect.X, rect.Y - mCaptionTextMargin, SRCCOPY);
				}

				// The GDI font handle is created here and deleted in the finally block.
				hFont = font.ToHfont();
				NativeWindowApi.SelectObject(memDC, hFont);

				VisualStyleElement element;
				if (Context == Styling4.RenderContext.Active)
				{
					element = VisualStyleElement.Window.Caption.Active;
				}
				else
				{
					element = VisualStyleElement.Window.Caption.Inactive;
				}
				VisualStyleRenderer r = new VisualStyleRenderer(element);

				NativeWindowApi.TextBounds NativeRect;
				NativeRect = default(NativeWindowApi.TextBounds);
				NativeRect.Left = 0;
				NativeRect.Top = 0;
				NativeRect.Right = rect.Right - rect.Left;
				// The text box covers the whole bitmap, so vertical centring includes the margins.
				NativeRect.Bottom = rect.Bottom - rect.Top + mCaptionTextMargin * 2;

				NativeWindowApi.TextDrawOptions param;
				param = default(NativeWindowApi.TextDrawOptions);
				param.dwSize = Marshal.SizeOf(typeof(NativeWindowApi.TextDrawOptions));
				param.dwFlags = DTT_TEXTCOLOR | DTT_GLOWSIZE | DTT_COMPOSITED;
				param.crText = ColorTranslator.ToWin32(Color);
				param.iGlowSize = 11;

				TextFormatFlags nFormat = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;

				NativeWindowApi.DrawThemeTextEx(r.Handle, memDC, 0, 0, text, -1, (int)nFormat, ref NativeRect, ref param);
				// Copies the whole bitmap back, starting 3 pixels above rect.Top to match the
				// bitmap's top margin.
				NativeWindowApi.BitBlt(hdc, rect.Left, rect.Top - mCaptionTextMargin, rect.Width, rect.Height + mCaptionTextMargin * 2, memDC, 0, 0, SRCCOPY);
			}
			catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
			{
				// The fallback waits until after the finally block, because the HDC must be
				// released before the Graphics can be drawn on again.
				themedTextMissing = true;
			}
			catch
			{
			}
			finally
			{
				// The memory DC goes first, so the font and bitmap are no longer selected into it and
				// can be deleted; this runs after a failed draw too.
				if (memDC != IntPtr.Zero)
					NativeWindowApi.DeleteDC(memDC);
				if (hFont != IntPtr.Zero)
					NativeWindowApi.DeleteObject(hFont);
				if (hBitmap != IntPtr.Zero)
					NativeWindowApi.DeleteObject(hBitmap);
				if (hdc != IntPtr.Zero)
					graphics.ReleaseHdc(hdc);
			}
			// Without the Windows theme API (Mono), the caption text is drawn plainly.
			if (themedTextMissing)
				TextRenderer.DrawText(graphics, text, font, rect, Color, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
		}
	}
}
