/*
 * Shows one image inside a host control, with zoom-to-fit, mouse-wheel zoom and drag panning, and
 * draws it with GDI calls. Callers ask for a load through RequestLoad, which runs LoadImageCore
 * asynchronously through a delegate and keeps at most one queued path or image while a load is
 * running; OnLoadCompleted then starts the queued request. LoadImageCore decodes into
 * sourceBitmap, computes the fit zoom and clones the result into renderBitmap. OnPaint selects
 * renderBitmap into a memory DC, StretchBlts the visible source rectangle onto the control,
 * blackens the margins and draws any status text on top. Mouse handlers change zoom, sourceRect
 * and the zoom anchor under renderLock, then invalidate the control.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Playlist;
using Resources2;

namespace ImageViewer
{
    public partial class ZoomPanel
    {
        private Cursor handCursor;
        private Cursor dragCursor;
        private string statusText;
        /// <summary>
        /// Selects which of the three text layouts OnPaint uses to draw statusText.
        /// </summary>
        private OverlayMode overlayMode;
        /// <summary>
        /// Delegate that RequestLoad starts with BeginInvoke, with OnLoadCompleted as its callback.
        /// </summary>
        private LoadImageHandler loadImageHandler;
        private Control control;
        private IntPtr windowDc;
        /// <summary>
        /// Static, so every ZoomPanel shares the decoded image; LoadImageCore replaces it and
        /// DisposeSourceBitmap frees it.
        /// </summary>
        private static Bitmap sourceBitmap;
        /// <summary>
        /// Static copy cloned from sourceBitmap; painting and the mouse handlers read it under
        /// renderLock, and its HBITMAP is what gets selected into memoryDc.
        /// </summary>
        private static Bitmap renderBitmap;
        /// <summary>
        /// Drawn by OnPaint in place of a picture whenever renderBitmap is null.
        /// </summary>
        private static Image infoImage;
        /// <summary>
        /// Guards renderBitmap, memoryDc, hBitmap and the view rectangles between the UI thread and
        /// the load thread.
        /// </summary>
        private static object renderLock;
        /// <summary>
        /// GDI copy of renderBitmap, created lazily in OnPaint and deleted in DisposeRenderBitmaps;
        /// zero means it has not been created yet.
        /// </summary>
        private IntPtr hBitmap;
        private IntPtr memoryDc;
        /// <summary>
        /// Previous pointer position during a drag; the difference to the current position gives
        /// the pan step.
        /// </summary>
        private PointF lastMousePoint;
        /// <summary>
        /// Extra per-move offset in bitmap pixels, only set while dragging with the right button.
        /// </summary>
        private PointF panAcceleration;
        private PointF mouseDownPoint;
        /// <summary>
        /// Part of renderBitmap currently shown, in bitmap pixels; destRect is where it lands, in
        /// control pixels.
        /// </summary>
        private RectangleF sourceRect;
        private RectangleF destRect;
        /// <summary>
        /// Set by wheel zoom and cleared on each load; while set, a resize keeps the current zoom
        /// unless it falls below the fit zoom.
        /// </summary>
        private bool userZoomed;
        /// <summary>
        /// Control pixels per bitmap pixel, so 0.5 shows a 1600-pixel-wide image across 800 control
        /// pixels.
        /// </summary>
        private float zoom;
        private float defaultZoom;
        private float maxZoom;
        /// <summary>
        /// Zoom at the previous paint; OnPaint uses the gap between it and zoom to shift sourceRect
        /// about the anchor, then sets it equal to zoom.
        /// </summary>
        private float previousZoom;
        private bool hasImage;
        private bool isLoading;
        /// <summary>
        /// Set by OnPaint when it had to push sourceRect back inside the bitmap horizontally;
        /// OnMouseDragPan reads it on the next move.
        /// </summary>
        private bool clampedX;
        private bool clampedY;
        private bool isPanning;
        /// <summary>
        /// Control-space point the next zoom change should keep still; zero leaves the view
        /// unshifted.
        /// </summary>
        private float centerX;
        private float centerY;
        private string defaultStatusText;
        /// <summary>
        /// True from the start of an asynchronous load until OnLoadCompleted clears it; guarded by
        /// loadLock.
        /// </summary>
        private bool loadInProgress;
        private Image defaultImage;
        private string defaultPath;
        /// <summary>
        /// Latest request made while a load was running; an equal value to defaultPath and
        /// defaultImage means nothing is queued.
        /// </summary>
        private string pendingPath;
        private Image pendingImage;
        /// <summary>
        /// Serialises RequestLoad and OnLoadCompleted; imageLock serialises LoadImageCore runs.
        /// </summary>
        private object loadLock;
        private object imageLock;

        /// <summary>
        /// GDI and user32 entry points used to draw renderBitmap from a memory DC onto the
        /// control's device context.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC", SetLastError = true)]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        [DllImport("gdi32.dll")]
        private static extern int GetStretchBltMode(IntPtr hdc);
        [DllImport("gdi32.dll")]
        private static extern int SetStretchBltMode(IntPtr hdc,int nStretchMode);
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("gdi32.dll")]
        private static extern bool DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hObject, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hObjSource, int nXSrc, int nYSrc, uint dwRop);
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, RasterOperation dwRop);
        [DllImport("gdi32.dll")]
        private static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest, int nWidthDest, int nHeightDest, IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, int nWidthSrc, int nHeightSrc, RasterOperation dwRop);
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hwnd);

        /// <summary>
        /// Runs once per type, before the first instance uses the shared info image or render lock.
        /// </summary>
        static ZoomPanel()
        {
            ZoomPanel.infoImage = MPlayer.Properties.Resources.About;
            ZoomPanel.renderLock = new object();
        }

        /// <summary>
        /// Frees the static source bitmap, so this affects every instance that shares it.
        /// </summary>
        public void DisposeSourceBitmap()
        {
            if (sourceBitmap != null)
            {
                DisposeImage(sourceBitmap);
                sourceBitmap = null;
            }
        }

        /// <summary>
        /// Deletes the DC before the HBITMAP, so the bitmap is no longer selected into a DC when
        /// DeleteObject runs; zeroing the handles makes the next OnPaint build them again.
        /// </summary>
        public void DisposeRenderBitmaps()
        {
            lock (renderLock)
            {
                if (renderBitmap != null)
                {
                    renderBitmap.Dispose();
                    renderBitmap = null;
                }
                if (!memoryDc.Equals(IntPtr.Zero))
                {
                    DeleteDC(memoryDc);
                    memoryDc = IntPtr.Zero;
                }
                if (hBitmap != IntPtr.Zero)
                {
                    DeleteObject(hBitmap);
                    hBitmap = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// 窗体改变大小时重绘图片
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">面积改变大小</param>
        private void OnControlResize(object sender, EventArgs e)
        {
            // While a load is marked as running, resizing skips the zoom update and the refresh.
            if (GetIsLoading())
            {
                return;
            }
            // A zoom below the fit zoom is raised to it; for example a user zoom of 0.4 after the
            // window grows so the fit becomes 0.5 ends at 0.5.
            if (!userZoomed || zoom < GetFitZoom())
            {
                zoom = GetFitZoom();
            }
            Refresh();
        }

        /// <summary>
        /// Shows the hand cursor only when the scaled image is more than one pixel larger than the
        /// control in either direction, and ends any pan in progress.
        /// </summary>
        internal void OnMouseMoveCursor(object sender, MouseEventArgs e)
        {
            if (renderBitmap == null)
            {
                return;
            }
            object lockObject;
            EnterMonitor(lockObject = renderLock);
            try
            {
                isPanning = false;
                // The +1 absorbs rounding: an 800-wide control with a 1000-wide bitmap at zoom 0.8
                // gives exactly 800, so the arrow is kept.
                if (control.Height + 1 < renderBitmap.Height * zoom || GetControlWidth(control) + 1 < GetImageWidth(renderBitmap) * zoom)
                {
                    control.Cursor = handCursor;
                }
                else
                {
                    SetControlCursor(control, Cursors.Arrow);
                }
            }
            finally
            {
                ExitMonitor(lockObject);
            }
        }

        /// <summary>
        /// Starts a pan only when the scaled image overflows the control; otherwise isPanning stays
        /// false and OnMouseDragPan ignores moves.
        /// </summary>
        internal void OnMouseDownStartPan(object sender, MouseEventArgs e)
        {
            if (renderBitmap == null)
            {
                return;
            }
            object lockObject;
            Monitor.Enter(lockObject = renderLock);
            try
            {
                if (!(GetControlHeight(control) + 1 < renderBitmap.Height * zoom) && !(control.Width + 1 < GetImageWidth(renderBitmap) * zoom))
                {
                    return;
                }
                // Both the drag origin and the last point start at the press position, and any
                // right-drag acceleration from an earlier drag is cleared.
                lastMousePoint.X = (float)GetMouseX(e);
                lastMousePoint.Y = (float)e.Y;
                panAcceleration.X = 0f;
                panAcceleration.Y = 0f;
                mouseDownPoint.X = (float)GetMouseX(e);
                mouseDownPoint.Y = (float)e.Y;
                isPanning = true;
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        }

        /// <summary>
        /// Zooms by a factor of 1.3 per wheel notch, anchored at the pointer, then raises
        /// ViewChanged and ZoomChanged with the new zoom.
        /// </summary>
        internal void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (!hasImage)
            {
                return;
            }
            if (renderBitmap == null)
            {
                return;
            }
            object lockObject;
            Monitor.Enter(lockObject = renderLock);
            try
            {
                lastMousePoint.X = (float)e.X;
                lastMousePoint.Y = (float)GetMouseY(e);
                panAcceleration.X = 0f;
                panAcceleration.Y = 0f;
                mouseDownPoint.X = (float)e.X;
                mouseDownPoint.Y = (float)e.Y;
                if (control.Height + 1 < GetImageHeight(renderBitmap) * zoom || GetControlWidth(control) + 1 < renderBitmap.Width * zoom)
                {
                    control.Cursor = handCursor;
                }
                else
                {
                    SetControlCursor(control, GetArrowCursor());
                }
                if (!(mouseDownPoint.X == e.X & mouseDownPoint.Y == e.Y))
                {
                    return;
                }
                if (e.Delta > 0)
                {
                    // The maximum is checked before the step, so one notch can pass it by up to
                    // 1.3 times: with maxZoom 4, a zoom of 3.5 becomes 4.55.
                    if (zoom > maxZoom)
                    {
                        return;
                    }
                    previousZoom = zoom;
                    zoom *= 1.3f;
                    userZoomed = true;
                    // Storing the pointer as the anchor lets OnPaint shift sourceRect so the
                    // bitmap point under the pointer stays under it.
                    SetCenterAndInvalidate(e.X, e.Y);
                }
                else if (e.Delta < 0)
                {
                    // Zoom-out stops at the fit zoom: with a fit of 0.5, a zoom of 0.6 divides to
                    // about 0.46 and is raised back to 0.5.
                    if (zoom <= GetFitZoom())
                    {
                        return;
                    }
                    previousZoom = zoom;
                    zoom /= 1.3f;
                    if (zoom < GetFitZoom())
                    {
                        zoom = GetFitZoom();
                    }
                    userZoomed = true;
                    SetCenterAndInvalidate(e.X, GetMouseY(e));
                }
                // These events are raised for a zero Delta as well, even though the zoom is
                // unchanged then.
                if (ViewChanged != null)
                {
                    ViewChanged();
                }
                if (ZoomChanged != null)
                {
                    InvokeZoomChanged(ZoomChanged, zoom);
                }
            }
            finally
            {
                ExitMonitor(lockObject);
            }
        }

        /// <summary>
        /// Pans by the pointer movement converted into bitmap pixels; the control is focused first,
        /// before the bitmap and pan checks.
        /// </summary>
        internal void OnMouseDragPan(object sender, MouseEventArgs e)
        {
            if (!control.Focused)
            {
                FocusControl(control);
            }
            if (renderBitmap == null)
            {
                return;
            }
            if (!isPanning)
            {
                return;
            }
            object lockObject;
            EnterMonitor(lockObject = renderLock);
            try
            {
                if (ViewChanged != null)
                {
                    ViewChanged();
                }
                SetControlCursor(control, dragCursor);
                if (GetMouseButton(e) == MouseButtons.Right)
                {
                    // Uses integer division, so bitmaps under 2000 pixels wide get no
                    // acceleration; a 4500-wide bitmap gives a factor of 2, so a 10-pixel move
                    // adds 20 bitmap pixels.
                    panAcceleration.X = (lastMousePoint.X - GetMouseX(e)) * (renderBitmap.Width / 2000);
                    panAcceleration.Y = (lastMousePoint.Y - GetMouseY(e)) * (GetImageHeight(renderBitmap) / 2000);
                }
                // Dividing by zoom turns control pixels into bitmap pixels: at zoom 2, a 10-pixel
                // drag to the right moves the view 5 bitmap pixels left, so the image follows the
                // pointer.
                sourceRect.X = (lastMousePoint.X - GetMouseX(e)) / zoom + sourceRect.X + panAcceleration.X;
                sourceRect.Y = (lastMousePoint.Y - GetMouseY(e)) / zoom + sourceRect.Y + panAcceleration.Y;
                // A zero anchor leaves OnPaint's zoom-shift term at zero, because dividing by
                // (width + 0.001) / 0, which is infinity, gives 0.
                SetCenterAndInvalidate(0f, 0f);
                // The flags come from the last completed paint; on a clamped axis the last point
                // is not advanced, so a move back first has to undo the overshoot before the view
                // moves.
                if (!clampedX)
                {
                    lastMousePoint.X = (float)e.X;
                }
                if (!clampedY)
                {
                    lastMousePoint.Y = (float)e.Y;
                }
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
            // Raised outside the lock, with the pointer converted to bitmap coordinates through
            // destRect, zoom and sourceRect.
            if (ImagePointerMoved != null)
            {
                ImagePointerMoved((GetMouseX(e) - destRect.X) / zoom + sourceRect.X, (e.Y - destRect.Y) / zoom + sourceRect.Y);
            }
        }

        /// <summary>
        /// 在阴影缓冲方式下开始绘制动作(不闪烁)
        /// </summary>
        /// <returns>当前图形设备的句柄</returns>
        private IntPtr GetControlDc()
        {
            // Called from another thread, this re-runs itself on the control's thread through
            // Invoke and returns the handle it got there.
            if (IsInvokeRequired(control))
            {
                return (IntPtr)control.Invoke(new HandleGetter(GetControlDc));
            }
            return GetDC(control.Handle);
        }

        /// <summary>
        /// 在阴影缓冲方式下的绘制动作结束
        /// </summary>
        /// <param name="hDC">图形设备句柄</param>
        private void ReleaseControlDc(IntPtr hDC)
        {
            // Releases the DC on the control's thread, the same way GetControlDc gets it.
            if (IsInvokeRequired(control))
            {
                control.Invoke(new PaintDcHandler(ReleaseControlDc), new object[] { hDC });
                return;
            }
            ReleaseDC(GetControlHandle(control), hDC);
        }

        /// <summary>
        /// Only records the anchor and invalidates; the view is recomputed when OnPaint later runs
        /// on the UI thread.
        /// </summary>
        internal void SetCenterAndInvalidate(float v_X, float v_Y)
        {
            centerX = v_X;
            centerY = v_Y;
            control.Invalidate();
        }

        internal void OnPaint(PaintEventArgs e)
        {
            bool hasBitmap = true;
            // The HDC borrowed from the paint Graphics is released after the lock is left; while
            // it is held, only GDI calls and Graphics built from the HDC draw.
            IntPtr MDCHandle = GetGraphicsHdc(GetPaintGraphics(e));
            if (MDCHandle.Equals(IntPtr.Zero))
            {
                return;
            }
            object lockObject;
            Monitor.Enter(lockObject = renderLock);
            try
            {
                try
                {
                    if (renderBitmap == null)
                    {
                        hasBitmap = false;
                    }
                    // The memory DC and HBITMAP are built once per renderBitmap and reused by
                    // every paint until DisposeRenderBitmaps zeroes memoryDc.
                    if (renderBitmap != null && memoryDc.Equals(IntPtr.Zero))
                    {
                        memoryDc = CreateCompatibleDC(IntPtr.Zero);
                        hBitmap = GetBitmapHandleFrom(renderBitmap);
                        SelectObject(memoryDc, hBitmap);
                    }
                    SetStretchBltMode(MDCHandle, 3);
                    // Cleared on each paint, so they only report clamping done by the most recent
                    // paint.
                    clampedX = false;
                    clampedY = false;
                    if (hasBitmap)
                    {
                        // When the scaled image is narrower than the control, it is centred and
                        // the bands on each side are blackened; BLACKNESS ignores the source DC.
                        // With an 800-wide control and a 500-wide bitmap at zoom 1, destRect.X is
                        // 150 and the width is 501.
                        if (GetControlWidth(control) > GetImageWidth(renderBitmap) * zoom)
                        {
                            sourceRect.X = 0f;
                            sourceRect.Width = (float)GetImageWidth(renderBitmap);
                            destRect.X = (control.Width - renderBitmap.Width * zoom) / 2f;
                            destRect.Width = GetImageWidth(renderBitmap) * zoom + 1f;
                            BitBlt(MDCHandle, 0, 0, (int)destRect.X, control.Height, memoryDc, 0, 0, RasterOperation.BLACKNESS);
                            BitBlt(MDCHandle, (int)destRect.Right, 0, (int)destRect.X, GetControlHeight(control), memoryDc, 0, 0, RasterOperation.BLACKNESS);
                        }
                        else
                        {
                            // Shifts the left edge by (W / previousZoom - W / zoom) * centerX / (W
                            // + 0.001). With W 800, a zoom from 1 to 1.3 and centerX 400, the
                            // shift is about 184.6 * 0.5 = 92.3, and 92.3 + 400 / 1.3 is 400, so
                            // the anchored bitmap column stays put.
                            sourceRect.X = sourceRect.X + (control.Width / previousZoom - control.Width / zoom) / ((control.Width + 0.001f) / centerX);
                            sourceRect.Width = control.Width / zoom;
                            destRect.X = 0f;
                            destRect.Width = (float)control.Width;
                        }
                        if (control.Height > GetImageHeight(renderBitmap) * zoom)
                        {
                            sourceRect.Y = 0f;
                            sourceRect.Height = (float)GetImageHeight(renderBitmap);
                            destRect.Y = (GetControlHeight(control) - renderBitmap.Height * zoom) / 2f;
                            destRect.Height = GetImageHeight(renderBitmap) * zoom + 1f;
                            BitBlt(MDCHandle, 0, 0, control.Width, (int)destRect.Y, memoryDc, 0, 0, RasterOperation.BLACKNESS);
                            BitBlt(MDCHandle, 0, (int)destRect.Bottom, control.Width, (int)destRect.Y, memoryDc, 0, 0, RasterOperation.BLACKNESS);
                        }
                        else
                        {
                            // Same anchored shift as the horizontal case, using the control height
                            // and centerY.
                            sourceRect.Y = sourceRect.Y + (GetControlHeight(control) / previousZoom - control.Height / zoom) / ((control.Height + 0.001f) / centerY);
                            sourceRect.Height = control.Height / zoom;
                            destRect.Y = 0f;
                            destRect.Height = (float)GetControlHeight(control);
                        }
                        // Without this, every later repaint at the same zoom would apply the
                        // anchor shift again.
                        previousZoom = zoom;
                        // The right-edge clamp runs before the left-edge one, so a source
                        // rectangle wider than the bitmap ends up at X 0.
                        if (sourceRect.Right > renderBitmap.Width)
                        {
                            clampedX = true;
                            sourceRect.X = GetImageWidth(renderBitmap) - sourceRect.Width;
                        }
                        if (sourceRect.X < 0f)
                        {
                            clampedX = true;
                            sourceRect.X = 0f;
                        }
                        if (sourceRect.Bottom > renderBitmap.Height)
                        {
                            clampedY = true;
                            sourceRect.Y = renderBitmap.Height - sourceRect.Height;
                        }
                        if (sourceRect.Y < 0f)
                        {
                            clampedY = true;
                            sourceRect.Y = 0f;
                        }
                        // All rectangles are truncated to int here, and the destination is one
                        // pixel larger in each direction than destRect.
                        StretchBlt(MDCHandle, (int)destRect.X, (int)destRect.Y, (int)destRect.Width + 1, (int)destRect.Height + 1, memoryDc, (int)sourceRect.X, (int)sourceRect.Y, (int)sourceRect.Width, (int)sourceRect.Height, RasterOperation.SRCCOPY);
                    }
                    else
                    {
                        try
                        {
                            Graphics graphics = Graphics.FromHdc(MDCHandle);
                            graphics.Clear(Color.Black);
                            // The offsets use half the image size: an 800-wide control and a
                            // 200-wide image give x = (800 - 100) / 2 = 350.
                            DrawImageAt(graphics, infoImage, (GetControlWidth(control) - GetImageWidth(infoImage) / 2) / 2, (GetControlHeight(control) - GetImageHeight(infoImage) / 2) / 2);
                            DisposeGraphics(graphics);
                        }
                        catch
                        {
                        }
                    }
                    // The text layout depends on overlayMode: ImageError centres bold 8.5-point
                    // text in a 75-pixel band 30 pixels below the middle, ImageDamage puts bold
                    // 12-point text at the top left, and any other mode draws regular 8.5-point
                    // text at 20, 20.
                    if (!IsNullOrEmptyString(statusText))
                    {
                        if (overlayMode == OverlayMode.ImageError)
                        {
                            Graphics graphics = (Graphics)GetGraphicsFromHdc(MDCHandle);//画布
                            Brush brush = (Brush)GetSnowBrush();//笔刷
                            Font font = new Font(FontFamily.GenericMonospace, 8.5f, FontStyle.Bold);//文本字体
                            MeasureText(graphics, statusText, font);
                            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                            StringFormat sf = new StringFormat();
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Center;
                            Rectangle displayRectangles = new Rectangle(10, control.Height / 2 + 30, control.Width - 20, 75);
                            DrawTextBlock(graphics, statusText, font, brush, displayRectangles, sf);
                            graphics.Dispose();
                        }
                        else if (overlayMode == OverlayMode.ImageDamage)
                        {
                            Graphics graphics = Graphics.FromHdc(MDCHandle);//画布
                            Brush brush = (Brush)GetWhiteSmokeBrush();
                            Font font = new Font((FontFamily)GetMonospaceFontFamily(), 12f, FontStyle.Bold);
                            graphics.MeasureString(statusText, font);
                            SetTextRenderingHint(graphics, TextRenderingHint.ClearTypeGridFit);
                            StringFormat sf = new StringFormat();
                            sf.Alignment = StringAlignment.Near;
                            sf.LineAlignment = StringAlignment.Near;
                            Rectangle displayRectangles = new Rectangle(10, 10, GetControlWidth(control), 75);
                            DrawTextBlock(graphics, statusText, font, brush, displayRectangles, sf);
                            graphics.Dispose();
                        }
                        else
                        {
                            Graphics graphics = (Graphics)GetGraphicsFromHdc(MDCHandle);
                            Brush brush = Brushes.WhiteSmoke;
                            Font font = new Font(FontFamily.GenericMonospace, 8.5f, FontStyle.Regular);
                            MeasureText(graphics, statusText, font);
                            SetTextRenderingHint(graphics, TextRenderingHint.ClearTypeGridFit);
                            graphics.DrawString(statusText, font, brush, 20f, 20f);
                            DisposeGraphics(graphics);
                        }
                    }
                }
                catch
                {
                }
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
            ReleaseGraphicsHdc(e.Graphics, MDCHandle);
        }

        /// <summary>
        /// Any thread may call this; it queues the invalidate with BeginInvoke without waiting, and
        /// any exception is ignored.
        /// </summary>
        public void Refresh()
        {
            try
            {
                if (!control.IsDisposed)
                {
                    if (IsInvokeRequired(control))
                    {
                        control.BeginInvoke(new RefreshHandler(Refresh));
                        return;
                    }
                    // Passing true also invalidates the control's child controls.
                    control.Invalidate(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A null path and null image run LoadImageCore's empty branch, which clears the picture;
        /// while a load runs, this only replaces the queued request.
        /// </summary>
        public void ResetPendingLoad()
        {
            RequestLoad(null, null);
        }

        /// <summary>
        /// Resets the overlay and status to the defaults before the load starts, so earlier error
        /// text does not stay over the new image.
        /// </summary>
        public void ApplyImage(Image image)
        {
            overlayMode = OverlayMode.NoError;
            SetStatusText(defaultStatusText);
            Refresh();
            RequestLoad(null, image);
        }

        public void LoadFile(string FileFullName)
        {
            // While the playlist is suspended, the path is passed to Process.Start instead of
            // being loaded, and the flag is cleared so the next call loads normally.
            if (PlaylistManager.suspended)
            {
                PlaylistManager.suspended = false;
                Process.Start(FileFullName);
                return;
            }
            overlayMode = OverlayMode.NoError;
            SetStatusText(defaultStatusText);
            Refresh();
            RequestLoad(FileFullName, null);
        }

        /// <summary>
        /// Waits up to 100 ms for loadLock and quietly drops the request if it cannot get it.
        /// </summary>
        private void RequestLoad(string path, Image image)
        {
            if (Monitor.TryEnter(loadLock, 100))
            {
                try
                {
                    // Only the newest request is kept: if B and then C arrive while A loads, C is
                    // loaded next and B never is.
                    if (loadInProgress)
                    {
                        pendingPath = path;
                        pendingImage = image;
                        return;
                    }
                    loadInProgress = true;
                    // LoadImageCore runs on another thread; loadInProgress stays true until
                    // OnLoadCompleted clears it.
                    BeginLoadImage(loadImageHandler, path, image, new AsyncCallback(OnLoadCompleted), null);
                }
                finally
                {
                    ExitMonitor(loadLock);
                }
            }
        }

        /// <summary>
        /// Runs as the async callback after each LoadImageCore run, and either finishes the load
        /// cycle or starts the queued request.
        /// </summary>
        private void OnLoadCompleted(IAsyncResult ar)
        {
            string filepath;
            Image image;
            Monitor.Enter(loadLock);
            try
            {
                Refresh();
                // Nothing is queued when both pending fields still equal the defaults; the view is
                // reset only if the status text is still the default, so error text set by the
                // load stays visible.
                if (!IsPathChanged(pendingPath, defaultPath) && (object)pendingImage == (object)defaultImage)
                {
                    if (statusText == defaultStatusText)
                    {
                        ResetView();
                    }
                    loadInProgress = false;
                    return;
                }
                // The queue is emptied and the flag cleared before calling RequestLoad, so that
                // call starts the load instead of queuing it again; loadLock is re-entrant, so
                // TryEnter succeeds while it is still held here.
                filepath = pendingPath;
                image = pendingImage;
                pendingPath = defaultPath;
                pendingImage = defaultImage;
                loadInProgress = false;
                RequestLoad(filepath, image);
            }
            finally
            {
                Monitor.Exit(loadLock);
            }
        }

        /// <summary>
        /// Decodes the request into sourceBitmap, picks a zoom that fits the whole image in the
        /// control, and swaps in a new renderBitmap under renderLock.
        /// </summary>
        private void LoadImageCore(string fileName, Image image)
        {
            object lockObject;
            Monitor.Enter(lockObject = imageLock);
            try
            {
                // The previous shared source bitmap is freed before the new one is read.
                isLoading = false;
                DisposeSourceBitmap();
                if (!string.IsNullOrEmpty(fileName) || image != null)
                {
                    if (sourceBitmap != null)
                    {
                        sourceBitmap.Dispose();
                    }
                    if (!IsNullOrEmptyString(fileName))
                    {
                        try
                        {
                            // A zero-length file sets the status text from a resource string and
                            // asks for an empty load; a decode or I/O exception does the same with
                            // another string.
                            if (GetFileLength(new FileInfo(fileName)) > 0L)
                            {
                                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                try
                                {
                                    // The stream is disposed right after decoding. A bitmap from
                                    // FromStream can need its stream later, so the decoded image
                                    // is copied into a bitmap that does not depend on it.
                                    using (Image decoded = System.Drawing.Image.FromStream(fileStream))
                                    {
                                        sourceBitmap = new Bitmap(decoded);
                                    }
                                }
                                finally
                                {
                                    if (fileStream != null)
                                    {
                                        DisposeStream(fileStream);
                                    }
                                }
                            }
                            else
                            {
                                sourceBitmap = null;
                                statusText = ResourceStrings.GetString2(220824);
                                ResetPendingLoad();
                            }
                        }
                        catch (Exception)
                        {
                            sourceBitmap = null;
                            statusText = ResourceStrings.GetString2(220988);
                            ResetPendingLoad();
                        }
                    }
                    else
                    {
                        // The caller's image becomes the shared source and is disposed by later
                        // loads; it has to be a Bitmap for this cast to work.
                        sourceBitmap = (Bitmap)image;
                    }
                    SetHasImage(true);
                }
                else
                {
                    // An empty request also frees the render bitmap and its GDI handles, so
                    // OnPaint falls back to the info image.
                    DisposeRenderBitmaps();
                    if (sourceBitmap != null)
                    {
                        sourceBitmap.Dispose();
                    }
                    SetHasImage(false);
                }
                // Uses the smaller of the two ratios so the whole image fits: an 800x600 control
                // and a 1600x900 image give 0.5 and about 0.67, so the zoom is 0.5.
                zoom = 1f;
                if (sourceBitmap != null)
                {
                    float val = (float)GetControlHeight(control) / (float)sourceBitmap.Height;
                    float val2 = (float)GetControlWidth(control) / (float)sourceBitmap.Width;
                    if (val2 < val)
                    {
                        zoom = val2;
                    }
                    else
                    {
                        zoom = val;
                    }
                    userZoomed = false;
                    // The swap is done under renderLock so a paint never sees freed handles next
                    // to a new bitmap; the clone is disposed separately from sourceBitmap.
                    lock (renderLock)
                    {
                        DisposeRenderBitmaps();
                        renderBitmap = (Bitmap)sourceBitmap.Clone();
                    }
                }
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        }

        /// <summary>
        /// Marks an image as present and hands it to ApplyImage; if that throws, the flags are
        /// cleared and an empty load is requested.
        /// </summary>
        public void ShowImage(Image a)
        {
            try
            {
                SetStatusText(null);
                SetHasImage(true);
                ApplyImage(a);
            }
            catch (Exception)
            {
                SetHasImage(false);
                SetOverlayMode(OverlayMode.NoError);
                this.ResetPendingLoad();
            }
        }

        /// <summary>
        /// Clearing the status text removes the overlay on the next paint.
        /// </summary>
        public void ResetView()
        {
            SetStatusText(null);
            Refresh();
        }

        /// <summary>
        /// 当图像加载损坏
        /// </summary>
        /// <param name="error">不支持的格式</param>
        public void SetStatusFormat(string drmInfo, string error, string filebit)
        {
            // Fills a resource template with the three values and switches to the ImageDamage
            // layout, which draws the text at the top left.
            SetStatusText(string.Format(ResourceStrings.GetString2(220580), drmInfo, error, filebit));
            SetOverlayMode(OverlayMode.ImageDamage);
            Refresh();
        }

        /// <summary>
        /// Returns the shared source bitmap, not the render copy that is painted.
        /// </summary>
        public Bitmap Image
        {
            get
            {
                return sourceBitmap;
            }
            set
            {
            }
        }

        /// <summary>
        /// Handle built by OnPaint; zero before the first paint after a load and after
        /// DisposeRenderBitmaps, and it is deleted only by this class.
        /// </summary>
        public IntPtr GetMemoryDc()
        {
            return memoryDc;
        }

        public IntPtr GetBitmapHandle()
        {
            return hBitmap;
        }

        /// <summary>
        /// 获取适合画图面板的放大倍数
        /// </summary>
        public float GetFitZoom()
        {
            float num;
            object lockObject;
            // The lock is re-entrant, so OnMouseWheel can call this while already holding
            // renderLock.
            Monitor.Enter(lockObject = renderLock);
            try
            {
                if (renderBitmap == null)
                {
                    num = defaultZoom;
                }
                else
                {
                    try
                    {
                        float aspect_image = (float)GetControlHeight(control) / (float)renderBitmap.Height;
                        float fixing_image = (float)GetControlWidth(control) / (float)GetImageWidth(renderBitmap);
                        if (fixing_image < aspect_image)
                        {
                            num = fixing_image;
                        }
                        else
                        {
                            num = aspect_image;
                        }
                    }
                    catch
                    {
                        num = defaultZoom;
                    }
                }
            }
            finally
            {
                ExitMonitor(lockObject);
            }
            return num;
        }

        public float GetMaxZoom()
        {
            return maxZoom;
        }

        /// <summary>
        /// Only checked before a wheel zoom-in; SetZoomFactor does not limit against it.
        /// </summary>
        public void SetMaxZoom(float a)
        {
            maxZoom = a;
        }

        public float GetZoomFactor()
        {
            return zoom;
        }

        /// <summary>
        /// 设置图片的放大倍数
        /// </summary>
        /// <param name="a">要设置的倍数</param>
        public void SetZoomFactor(float a)
        {
            zoom = a;
            SetCenterAndInvalidate(control.Width / 2, control.Height / 2);
        }

        public bool GetIsLoading()
        {
            return isLoading;
        }

        public void SetIsLoading(bool a)
        {
            isLoading = false;
        }

        public bool GetHasImage()
        {
            return hasImage;
        }

        public void SetHasImage(bool a)
        {
            hasImage = a;
        }

        /// <summary>
        /// 获取显示的文本
        /// </summary>
        public string GetStatusText()
        {
            return statusText;
        }

        /// <summary>
        /// 设置显示的文本
        /// </summary>
        /// <param name="a">要设置为的文本</param>
        public void SetStatusText(string a)
        {
            statusText = a;
            Refresh();
        }

        /// <summary>
        /// 获取当前的类型
        /// </summary>
        public OverlayMode GetOverlayMode()
        {
            return overlayMode;
        }

        /// <summary>
        /// 设置当前的类型
        /// </summary>
        /// <param name="a">要设置为的类型</param>
        public void SetOverlayMode(OverlayMode a)
        {
            overlayMode = a;
        }

        /// <summary>
        /// 当图像被拖动时发生
        /// </summary>
        public event ImagePointHandler ImagePointerMoved;

        /// <summary>
        /// 当图片改变放大倍数时发生
        /// </summary>
        public event ZoomChangedHandler ZoomChanged;

        /// <summary>
        /// Raised on each wheel event and on each drag move while panning.
        /// </summary>
        public event ViewChangedHandler ViewChanged;

        /// <summary>
        /// The static helpers below cast their object arguments to the expected type and forward a
        /// single call, so a wrong type throws InvalidCastException.
        /// </summary>
        internal static Type GetObjectType(object a)
        {
            return a.GetType();
        }

        internal static void AddMouseDownHandler(object a, object b)
        {
            ((Control)a).MouseDown += (MouseEventHandler)b;
        }

        internal static void AddMouseUpHandler(object a, object b)
        {
            ((Control)a).MouseUp += (MouseEventHandler)b;
        }

        internal static void AddMouseMoveHandler(object a, object b)
        {
            ((Control)a).MouseMove += (MouseEventHandler)b;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetControlBackColor(object a, Color b)
        {
            ((Control)a).BackColor = b;
        }

        internal static void DisposeImage(object a)
        {
            ((Image)a).Dispose();
        }

        internal static void EnterMonitor(object a)
        {
            Monitor.Enter(a);
        }

        internal static int GetControlWidth(object a)
        {
            return ((Control)a).Width;
        }

        internal static int GetImageWidth(object a)
        {
            return ((Image)a).Width;
        }

        internal static void SetControlCursor(object a, object b)
        {
            ((Control)a).Cursor = (Cursor)b;
        }

        internal static void ExitMonitor(object a)
        {
            Monitor.Exit(a);
        }

        internal static int GetControlHeight(object a)
        {
            return ((Control)a).Height;
        }

        internal static int GetMouseX(object a)
        {
            return ((MouseEventArgs)a).X;
        }

        internal static int GetMouseY(object a)
        {
            return ((MouseEventArgs)a).Y;
        }

        internal static int GetImageHeight(object a)
        {
            return ((Image)a).Height;
        }

        internal static object GetArrowCursor()
        {
            return Cursors.Arrow;
        }

        internal static void InvokeZoomChanged(object a, float CurZoom)
        {
            ((ZoomChangedHandler)a).Invoke(CurZoom);
        }

        internal static bool FocusControl(object a)
        {
            return ((Control)a).Focus();
        }

        internal static MouseButtons GetMouseButton(object a)
        {
            return ((MouseEventArgs)a).Button;
        }

        internal static bool IsInvokeRequired(object a)
        {
            return ((Control)a).InvokeRequired;
        }

        internal static IntPtr GetControlHandle(object a)
        {
            return ((Control)a).Handle;
        }

        internal static object GetPaintGraphics(object a)
        {
            return ((PaintEventArgs)a).Graphics;
        }

        /// <summary>
        /// The HDC has to be handed back through ReleaseGraphicsHdc before the Graphics object is
        /// used again.
        /// </summary>
        internal static IntPtr GetGraphicsHdc(object a)
        {
            return ((Graphics)a).GetHdc();
        }

        internal static IntPtr GetBitmapHandleFrom(object a)
        {
            // GetHbitmap makes a separate GDI bitmap that has to be freed with DeleteObject, which
            // DisposeRenderBitmaps does.
            return ((Bitmap)a).GetHbitmap();
        }

        internal static void DrawImageAt(object a, object b, int c, int d)
        {
            ((Graphics)a).DrawImageUnscaled((Image)b, c, d);
        }

        internal static void DisposeGraphics(object a)
        {
            ((Graphics)a).Dispose();
        }

        internal static bool IsNullOrEmptyString(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        internal static object GetGraphicsFromHdc(IntPtr a)
        {
            return Graphics.FromHdc(a);
        }

        internal static object GetSnowBrush()
        {
            return Brushes.Snow;
        }

        internal static SizeF MeasureText(object a, object b, object c)
        {
            return ((Graphics)a).MeasureString((string)b, (Font)c);
        }

        internal static void DrawTextBlock(object a, object b, object c, object d, RectangleF e, object l)
        {
            ((Graphics)a).DrawString((string)b, (Font)c, (Brush)d, e, (StringFormat)l);
        }

        internal static object GetWhiteSmokeBrush()
        {
            return Brushes.WhiteSmoke;
        }

        internal static object GetMonospaceFontFamily()
        {
            return FontFamily.GenericMonospace;
        }

        internal static void SetTextRenderingHint(object a, TextRenderingHint b)
        {
            ((Graphics)a).TextRenderingHint = b;
        }

        internal static void ReleaseGraphicsHdc(object a, IntPtr b)
        {
            ((Graphics)a).ReleaseHdc(b);
        }

        /// <summary>
        /// Runs the delegate on a thread-pool thread and calls the callback when it returns.
        /// </summary>
        internal static object BeginLoadImage(object a, object b, object c, object d, object e)
        {
            return ((LoadImageHandler)a).BeginInvoke((string)b, (Image)c, (AsyncCallback)d, e);
        }

        /// <summary>
        /// Plain string equality, so two nulls count as unchanged.
        /// </summary>
        internal static bool IsPathChanged(object a, object b)
        {
            return (string)a != (string)b;
        }

        internal static long GetFileLength(object a)
        {
            return ((FileInfo)a).Length;
        }

        internal static void DisposeStream(object a)
        {
            ((IDisposable)a).Dispose();
        }

        /// <summary>
        /// 当图片拖动时发生
        /// </summary>
        /// <param name="Px">将要拖动到x坐标</param>
        /// <param name="Py">将要拖动到y坐标</param>
        public delegate void ImagePointHandler(float Px, float Py);

        private delegate void PaintDcHandler(IntPtr hDC);

        public delegate void RefreshHandler();

        private delegate void LoadImageHandler(string fileName, Image image);

        internal delegate void BackColorHandler(Color color);

        public delegate void ViewChangedHandler();

        /// <summary>
        /// 图片画图处理事件
        /// </summary>
        /// <param name="e">画图设备</param>
        internal delegate void PaintHandler(PaintEventArgs e);

        /// <summary>
        /// 代表着放大了图片的事件
        /// </summary>
        /// <param name="CurZoom">当前所放大倍数</param>
        public delegate void ZoomChangedHandler(float CurZoom);

        /// <summary>
        /// Lets GetControlDc re-invoke itself on the control's thread and return the handle.
        /// </summary>
        private delegate IntPtr HandleGetter();
    }
}
