/*
 * Draws ribbon separators with an optional centred row of dot grips, and draws contextual tab
 * headers whose pens and brushes are cached between calls. DrawSeparator always paints the base
 * separator first, then calls DrawGrips only when the background style's back-draw mode is Office
 * and drawDim is set. DrawRibbonTabContext takes an IDisposable tag from the caller and reuses it
 * when it is a SolidAccentRenderer built for the same rectangle and colours. Otherwise it rebuilds
 * the pens and brushes. The tag it returns must be handed back on the next call, and disposing it
 * stays with the caller.
 */
namespace Ribbon.Painting
{
    using RibbonColorTables;
    using BorderStyles;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Ribbon.Rendering;
    using App.Rendering.Solids;
    using BackgroundProperties;
    using PaintContexts;
    using RibbonBackColors;

    /// <summary>
    /// セパレーターにドットのグリップを描画するリボンレンダラークラスです。
    /// </summary>
    public class OfficeRibbonRenderer : RibbonTabRenderer
    {
        #region "Static const value"
        /// <summary>
        /// 単一ドットのサイズ
        /// </summary>
        private static readonly int PixelSize = 2;

        /// <summary>
        /// シャドウオフセット
        /// </summary>
        private static readonly int ShadowOffset = 1;

        /// <summary>
        /// ドットの大きさ
        /// </summary>
        private static readonly int DotSize = 3;

        /// <summary>
        /// ドット同士のマージン
        /// </summary>
        private static readonly int DotMargin = 1;

        /// <summary>
        /// 最小の大きさ
        /// </summary>
        private static readonly int MinimumSize = 5;

        /// <summary>
        /// ドットの数
        /// </summary>
        private static readonly int DotCount = 5;

        /// <summary>
        /// シャドウの色
        /// </summary>
        private static readonly Color ShadowColor = Color.FromArgb(228, 255, 255, 255);

        /// <summary>
        /// ドットの色
        /// </summary>
        private static readonly Color DotColor = Color.FromArgb(144, 0, 0, 0);
        #endregion "Static const value"

        /// <summary>
        /// セパレーターの描画
        /// </summary>
        /// <param name="g">グラフィックスオブジェクト</param>
        /// <param name="client">クライアント矩形枠</param>
        /// <param name="args">描画対象オブジェクト</param>
        /// <param name="renderer">セパレーター情報</param>
        /// <param name="orientation">方向</param>
        /// <param name="style">スタイル</param>
        /// <param name="drawDim">濃い描画</param>
        public override void DrawSeparator(PaintContext g, Rectangle client, IBackgroundStyle args, SeparatorInfo renderer, Orientation orientation, Styling4.RenderContext style, bool drawDim)
        {
            // 基本のセパレーターを描画
            base.DrawSeparator(g, client, args, renderer, orientation, style, drawDim);

            // グリップのドットを描画
            if (args.GetBackDraw(style) == Chrome.BackDrawMode.Office && drawDim)
            {
                // Grips come after the base separator so they are painted on top of it.
                this.DrawGrips(g, client, orientation, style);
            }
        }

        /// <summary>
        /// グリップのドットの描画
        /// </summary>
        /// <param name="g">グラフィックスオブジェクト</param>
        /// <param name="client">クライアント矩形枠</param>
        /// <param name="orientation">方向</param>
        /// <param name="style">スタイル</param>
        protected virtual void DrawGrips(PaintContext g, Rectangle client, Orientation orientation, Styling4.RenderContext style)
        {
            // Rectangles under 5 pixels in either direction get no grips at all.
            if (client.Height < MinimumSize || client.Width < MinimumSize)
            {
                return;
            }

            // Shrinks the area by one pixel on every side, so a 5x5 client becomes 3x3 before the
            // dots are fitted.
            client.Inflate(-DotMargin, -DotMargin);

            // Dots run along the width for a horizontal separator and along the height otherwise.
            var length = (orientation == Orientation.Horizontal) ? client.Width : client.Height;
            var count = DotCount;
            var common = 0;

            // 収まるまでドットの数を減らす
            while (count > 0)
            {
                // Span of count dots with margins only between them: 5 dots need 5*3+4*1 = 19
                // pixels, 4 need 15, 1 needs just 3.
                common = count * DotSize + ((count > 1) ? ((count - 1) * DotMargin) : 0);
                if (common <= length)
                {
                    break;
                }

                count--;
            }

            // Guard for the case where not even one dot fits in the length.
            if (count <= 0)
            {
                return;
            }

            // 開始コーナー座標を算出
            var offset = (length - common) / 2;
            // The row is centred along the length and the dot cell is centred across it. For
            // example, with X 0, width 25 and height 11 horizontal, offset (25-19)/2 = 3 and Y
            // (11-3)/2 = 4 give a start of (3,4).
            var position = (orientation == Orientation.Horizontal)
                ? new Point(client.X + offset, client.Y + (client.Height - DotSize) / 2)
                : new Point(client.X + (client.Width - DotSize) / 2, client.Y + offset);

            // Both brushes live only for this loop and are released by the using blocks.
            using (var shadowBrush = new SolidBrush(ShadowColor))
            {
                using (var dotBrush = new SolidBrush(DotColor))
                {
                    // Each dot is a 2x2 square in a 3-pixel cell. The shadow is drawn first,
                    // shifted one pixel right and down, so the dark dot covers most of it and only
                    // its lower-right edge stays visible.
                    for (var i = 0; i < count; i++)
                    {
                        // シャドウ
                        g.NJvqDdT5Co7().FillRectangle(shadowBrush, position.X + ShadowOffset, position.Y + ShadowOffset, PixelSize, PixelSize);

                        // ドットの描画
                        g.NJvqDdT5Co7().FillRectangle(dotBrush, position.X, position.Y, PixelSize, PixelSize);

                        // Steps DotSize+DotMargin = 4 pixels to the next cell, matching the span
                        // computed above.
                        if (orientation == Orientation.Horizontal)
                        {
                            position.X += DotSize + DotMargin;
                        }
                        else
                        {
                            position.Y += DotSize + DotMargin;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// コンテクストタブの描画
        /// </summary>
        /// <param name="g">グラフィックスオブジェクト</param>
        /// <param name="tabHeaderClient">クライアント矩形枠</param>
        /// <param name="contextColor">セパレーター色の取得元</param>
        /// <param name="renderer">背景色の取得元</param>
        /// <param name="tag">オブジェクト</param>
        /// <returns>描画オブジェクト</returns>
        protected override IDisposable DrawRibbonTabContext(PaintContext g, Rectangle tabHeaderClient, RibbonColorTable contextColor, RibbonColorScheme renderer, IDisposable tag)
        {
            // サイズが0なら描画しない
            if (tabHeaderClient.Width <= 0 || tabHeaderClient.Height <= 0)
            {
                // An empty rectangle draws nothing and passes the tag back untouched, so cached
                // resources survive to the next call.
                return tag;
            }

            // セパレーター色
            var separatorColor = contextColor.GetRibbonTabSeparatorContextColor(Styling4.RenderContext.Tab);

            // 背景色
            var backColor = renderer.GetRibbonBackColor5(Styling4.RenderContext.Ribbon | Styling4.RenderContext.Contextual);

            // A newly created accent starts dirty, so its pens and brushes get built below.
            var isDirty = true;
            SolidAccentRenderer accent;

            // A cached accent is reused unless its stored rectangle or either of the two colours
            // differs from this call.
            if (tag is SolidAccentRenderer)
            {
                accent = (SolidAccentRenderer)tag;
                isDirty = !accent.MatchesRectAndTwoColors(tabHeaderClient, separatorColor, backColor);
            }
            else
            {
                // A tag of any other type is disposed here because it is replaced by the new
                // accent and never returned.
                if (tag != null)
                {
                    tag.Dispose();
                }

                accent = new SolidAccentRenderer(tabHeaderClient, separatorColor, backColor);
                tag = accent;
            }

            // The accent is disposed first to release the old GDI objects, then new ones are
            // assigned on the same instance, which stays the returned tag.
            if (isDirty)
            {
                // 色情報が変わるので、古いGDIを削除する
                accent.Dispose();
                // The left and right outer lines use the separator colour. The inner lines use the
                // border pen, which mixes black with the back colour at 0.1 and 0.9.
                accent.HighlightPen = new Pen(separatorColor);

                // 影の線
                accent.BorderPen = new Pen(Utilities.ContextChecks.epiIPLP7CNn(Color.Black, 0.1f, backColor, 0.9f));

                accent.AccentBrush = new SolidBrush(backColor);

                // グラデーション用に色変換
                var gradientColor = ControlPaint.Light(backColor);

                // タブ背景のグラデーション
                accent.FillBrush = new LinearGradientBrush(new RectangleF(tabHeaderClient.X - 1, tabHeaderClient.Y, tabHeaderClient.Width + 2, tabHeaderClient.Height + 1), Color.FromArgb(0x80, gradientColor), Color.FromArgb(0x40, gradientColor), 90.0f);
            }

            // The left edge is a separator-coloured line at X over the full height, with the
            // border line just inside it at X+1.
            g.NJvqDdT5Co7().DrawLine(accent.HighlightPen, tabHeaderClient.X, tabHeaderClient.Y, tabHeaderClient.X, tabHeaderClient.Bottom);

            // タブ枠：左側
            g.NJvqDdT5Co7().DrawLine(accent.BorderPen, tabHeaderClient.X + 1, tabHeaderClient.Y, tabHeaderClient.X + 1, tabHeaderClient.Bottom - 1);

            // タブ枠：右側
            g.NJvqDdT5Co7().DrawLine(accent.HighlightPen, tabHeaderClient.Right - 1, tabHeaderClient.Y, tabHeaderClient.Right - 1, tabHeaderClient.Bottom - 1);
            ((LayoutProvider)g).NJvqDdT5Co7().DrawLine(accent.BorderPen, tabHeaderClient.Right - 2, tabHeaderClient.Y, tabHeaderClient.Right - 2, tabHeaderClient.Bottom - 1);

            // タブ上部の帯
            g.NJvqDdT5Co7().FillRectangle((Brush)accent.AccentBrush, tabHeaderClient.X + 2, tabHeaderClient.Y, tabHeaderClient.Width - 4, 4);

            // タブ背景
            g.NJvqDdT5Co7().FillRectangle((Brush)accent.FillBrush, tabHeaderClient.X + 2, tabHeaderClient.Y + 4, tabHeaderClient.Width - 4, tabHeaderClient.Height - 4);

            // The returned tag must be passed back on the next call so that an unchanged rectangle
            // and colours reuse the same pens and brushes.
            return tag;
        }
    }
}
