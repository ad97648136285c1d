/*
 * Provides small static helpers that cast object arguments to drawing types and forward a single
 * call, plus ContentLayout, which holds the layout data for one button's contents. ContentLayout
 * keeps three rectangles, text rendering hints, trim results and two disposable drawing resources.
 * MirrorX, MirrorY and SwapAxes each decide whether FirstBounds, SecondBounds or TargetBounds are
 * moved by ArrangeRotatedLayout. The rectangles are expected in unrotated coordinates inside the
 * canvas before ArrangeRotatedLayout runs. Because the remap writes straight into the fields, a
 * second call would transform the rectangles again. Dispose releases only the two drawing
 * resources.
 */
namespace Ribbon.Rendering
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using ElementRenderers;
    using MultiBrushPainting;
    using TextTrimming;
    using TextDrawing;

    /// <summary>
    /// リボンタブの描画を行うレンダラークラスです。
    /// </summary>
    public partial class RibbonTabRenderer : RendererBase
    {
        #region "Helper"
        /// <summary>
        /// 枠の描画状態を適用する
        /// </summary>
        internal static bool InvokeDrawBorder(object painter, Rectangle bounds, Color color1, Color color2, Color color3, Color color4, Color color5, bool flagX, bool flagY)
        {
            // A painter that is not a MultiBrushPainter makes the cast throw an
            // InvalidCastException. The result is whatever ApplyState returns.
            return ((MultiBrushPainter)painter).ApplyState(bounds, color1, color2, color3, color4, color5, flagX, flagY);
        }

        /// <summary>
        /// パスに楕円を追加する
        /// </summary>
        internal static void AddEllipseToPath(object path, Rectangle bounds)
        {
            ((GraphicsPath)path).AddEllipse(bounds);
        }

        /// <summary>
        /// 矩形を浮動小数点の矩形に変換する
        /// </summary>
        internal static RectangleF ToRectangleF(Rectangle rect)
        {
            // Relies on the built-in implicit conversion from Rectangle to RectangleF.
            return rect;
        }

        /// <summary>
        /// ペンで線を描画する
        /// </summary>
        internal static void DrawLineWithPen(object graphics, object pen, float x1, float y1, float x2, float y2)
        {
            ((Graphics)graphics).DrawLine((Pen)pen, x1, y1, x2, y2);
        }
        #endregion "Helper"

        #region "Inner class"

        /// <summary>
        /// ボタンの描画レイアウトのデータのセットクラス
        /// </summary>
        private class ContentLayout : IDisposable
        {
            #region "Private fields"
            /// <summary>
            /// 第1矩形を回転させるか
            /// </summary>
            public bool MirrorX;

            /// <summary>
            /// 第2矩形を回転させるか
            /// </summary>
            public bool MirrorY;

            /// <summary>
            /// 対象矩形を回転させるか
            /// </summary>
            public bool SwapAxes;

            /// <summary>
            /// 有効状態
            /// </summary>
            public bool IsEnabled;
            /// <summary>
            /// Only IsEnabled is set here. Every other field keeps its default: null resources and
            /// image, false flags and empty rectangles.
            /// </summary>
            public ContentLayout(bool isEnabled) { IsEnabled = isEnabled; }

            /// <summary>
            /// イメージ
            /// </summary>
            public Image BackgroundImage;

            /// <summary>
            /// 前景色
            /// </summary>
            public Color AccentColor;

            /// <summary>
            /// アイコンイメージ矩形枠
            /// </summary>
            public Rectangle FirstBounds;

            /// <summary>
            /// 計測結果
            /// </summary>
            public TrimResult ContentPen;

            /// <summary>
            /// 描画用リソース
            /// </summary>
            public DisposableResource ContentDrawer;

            /// <summary>
            /// テキスト描画矩形枠
            /// </summary>
            public Rectangle SecondBounds;

            /// <summary>
            /// テキスト描画モード
            /// </summary>
            public TextRenderingHint TextHint;

            /// <summary>
            /// 計測結果
            /// </summary>
            public TrimResult ContentBrush;

            /// <summary>
            /// 描画用リソース
            /// </summary>
            public DisposableResource BorderDrawer;

            /// <summary>
            /// ドロップダウンアイコン矩形枠
            /// </summary>
            public Rectangle TargetBounds;

            /// <summary>
            /// ドロップダウンアイコンのテキスト描画モード
            /// </summary>
            public TextRenderingHint TargetTextHint;

            /// <summary>
            /// 縦描画の設定値
            /// </summary>
            public BarOrientation layoutState;
            #endregion "Private fields"

            #region "Method"
            /// <summary>
            /// 破棄する
            /// </summary>
            public void Dispose()
            {
                // Each resource is nulled after disposal, so a later Dispose call skips it. The
                // trim results and image are not touched.
                if (this.ContentDrawer != null)
                {
                    this.ContentDrawer.Dispose();
                    this.ContentDrawer = null;
                }

                if (this.BorderDrawer != null)
                {
                    this.BorderDrawer.Dispose();
                    this.BorderDrawer = null;
                }
            }

            /// <summary>
            /// 回転方向に合わせて座標を変換する
            /// </summary>
            /// <param name="cArg">回転方向</param>
            /// <param name="boundCanvas">囲み矩形</param>
            public void ArrangeRotatedLayout(BarOrientation cArg, Rectangle boundCanvas)
            {
                // Any orientation other than the three cases below leaves the rectangles and
                // layoutState as they were.
                switch (cArg)
                {
                    // 180 degrees mirrors a rectangle on both axes inside the canvas. With a
                    // canvas spanning X 0..100, a rectangle at X 10 and width 20 moves to X
                    // 100-20-10 = 70, and Y is handled the same way against Bottom.
                    case BarOrientation.Rotate180:
                        this.layoutState = BarOrientation.Rotate180;

                        if (this.MirrorX)
                        {
                            this.FirstBounds.X = boundCanvas.Right - this.FirstBounds.Width - (this.FirstBounds.X - boundCanvas.Left);
                            this.FirstBounds.Y = boundCanvas.Bottom - this.FirstBounds.Height - (this.FirstBounds.Y - boundCanvas.Top);
                        }

                        if (this.MirrorY)
                        {
                            this.SecondBounds.X = boundCanvas.Right - this.SecondBounds.Width - (this.SecondBounds.X - boundCanvas.Left);
                            this.SecondBounds.Y = boundCanvas.Bottom - this.SecondBounds.Height - (this.SecondBounds.Y - boundCanvas.Top);
                        }

                        if (this.SwapAxes)
                        {
                            this.TargetBounds.X = boundCanvas.Right - this.TargetBounds.Width - (this.TargetBounds.X - boundCanvas.Left);
                            this.TargetBounds.Y = boundCanvas.Bottom - this.TargetBounds.Height - (this.TargetBounds.Y - boundCanvas.Top);
                        }

                        break;
                    // 270 degrees turns the rectangle's offset from the left into a distance from
                    // the bottom of a canvas as tall as its width. The offset from the top becomes
                    // the X offset.
                    case BarOrientation.Rotate270:
                        this.layoutState = BarOrientation.Rotate270;

                        if (this.MirrorX)
                        {
                            // Saved before FirstBounds.Y is overwritten, since the new X needs the
                            // old vertical offset.
                            var dy = this.FirstBounds.Y - boundCanvas.Top;

                            // 下詰め
                            this.FirstBounds.Y = boundCanvas.Top + boundCanvas.Width - this.FirstBounds.Width - (this.FirstBounds.X - boundCanvas.X);
                            // With canvas (0,0,100,40) and rectangle (10,5,20,8), the new Y is
                            // 0+100-20-10 = 70 and the new X is 5. FirstBounds keeps its own width
                            // and height here.
                            this.FirstBounds.X = dy + boundCanvas.Left;
                        }

                        if (this.MirrorY)
                        {
                            var dy = this.SecondBounds.Y - boundCanvas.Top;

                            // 下詰め
                            this.SecondBounds.Y = boundCanvas.Top + boundCanvas.Width - this.SecondBounds.Width - (this.SecondBounds.X - boundCanvas.X);
                            this.SecondBounds.X = dy + boundCanvas.Left;

                            // 縦描画に合わせて変更
                            SwapDimensions(ref this.SecondBounds);
                        }

                        if (this.SwapAxes)
                        {
                            var dy = this.TargetBounds.Y - boundCanvas.Top;

                            // 下詰め
                            this.TargetBounds.Y = boundCanvas.Top + boundCanvas.Width - this.TargetBounds.Width - (this.TargetBounds.X - boundCanvas.X);
                            this.TargetBounds.X = dy + boundCanvas.Left;

                            // 縦描画に合わせて変更
                            SwapDimensions(ref this.TargetBounds);
                        }

                        break;
                    // 90 degrees maps the distance from the rectangle's bottom to the canvas
                    // bottom onto the new X, and its left offset onto the new Y.
                    case BarOrientation.Rotate90:
                        this.layoutState = BarOrientation.Rotate90;

                        if (this.MirrorX)
                        {
                            var dx = this.FirstBounds.X - boundCanvas.Left;
                            // With canvas (0,0,100,40) and rectangle (10,5,20,8), whose Bottom is
                            // 13, the new X is 0+40-13 = 27 and the new Y is 0+10 = 10.
                            this.FirstBounds.X = boundCanvas.Left + boundCanvas.Bottom - this.FirstBounds.Bottom;
                            this.FirstBounds.Y = dx + boundCanvas.Top;
                        }

                        if (this.MirrorY)
                        {
                            var dx = this.SecondBounds.X - boundCanvas.Left;
                            this.SecondBounds.X = boundCanvas.Left + boundCanvas.Bottom - this.SecondBounds.Bottom;
                            this.SecondBounds.Y = dx + boundCanvas.Top;

                            // 縦描画に合わせて変更
                            SwapDimensions(ref this.SecondBounds);
                        }

                        if (this.SwapAxes)
                        {
                            var dx = this.TargetBounds.X - boundCanvas.Left;
                            this.TargetBounds.X = boundCanvas.Left + boundCanvas.Bottom - this.TargetBounds.Bottom;
                            this.TargetBounds.Y = dx + boundCanvas.Top;

                            // 縦描画に合わせて変更
                            SwapDimensions(ref this.TargetBounds);
                        }

                        break;
                }
            }
            #endregion "Method"

            /// <summary>
            /// 矩形の幅と高さを入れ替える
            /// </summary>
            /// <param name="rect">クライアント座標</param>
            private static void SwapDimensions(ref Rectangle rect)
            {
                // Swaps width and height in place through the ref argument while leaving X and Y
                // alone, so a 20x8 rectangle becomes 8x20 at the same corner.
                int w = rect.Width;
                rect.Width = rect.Height;
                rect.Height = w;
            }
        }
        #endregion "Inner class"
    }
}
