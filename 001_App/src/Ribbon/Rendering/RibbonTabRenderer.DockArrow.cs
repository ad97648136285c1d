/*
 * Draws a dock-guide cross and small directional arrows with GDI+ on the Graphics that the paint
 * context supplies. DrawDockGuide reads four colours from the drag-drop palette. It paints the
 * background shape chosen by the region flags, then layers flag-dependent overlays on top in a
 * fixed order. DrawDockGuideBackground picks one of several hard-coded outlines from an if/else
 * chain, fills it, adds bevel strips with short gradients, and draws its border. DrawDockArrow
 * builds a triangle inside a box placed by orientation and fills it with a dark-to-light gradient
 * whose dark end sits at the tip.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
namespace Ribbon.Rendering { 
public partial class RibbonTabRenderer : ElementRenderers.RendererBase
{
  /// <summary>
  /// Fills a small triangle whose box is computed from the incoming bounds and orientation; the
  /// incoming bounds only fix where the box goes. The path is filled twice, first plain white
  /// inside a GraphicsStateScope, then with the gradient. An orientation outside the four cases
  /// leaves the path empty, so both fills paint nothing.
  /// </summary>
  [MethodImpl (MethodImplOptions.NoInlining)]
  private void DrawDockArrow (PaintContexts.PaintContext context, Color baseColor, Rectangle bounds, TextDrawing.BarOrientation orientation)
  {
      using (GraphicsPath path= new GraphicsPath()) {
        // Gradient angle in degrees, clockwise from the x-axis. Each case picks it so that the
        // dark colour, the brush's first colour, lands at the triangle's tip.
        float angle= 0;
        
        switch (orientation)
        {
          case TextDrawing.BarOrientation.RightToLeft:
              // The box sits FEqrOrfTxag in from the right edge and is centred vertically. Its top
              // is Y plus half of what is left of the height after TopLeftCornerFlag, using
              // integer division.
              bounds= new Rectangle(bounds.Right - TopRightCornerFlag - FEqrOrfTxag,
                bounds.Y + (bounds.Height - TopLeftCornerFlag) / 2, TopRightCornerFlag, TopLeftCornerFlag);
              
              // The base runs down the right edge and the tip sits on the left at Top + 6, so the
              // arrow points left. Angle stays 0, which puts the dark colour on the left, at the
              // tip.
              path.AddLines(new Point[] {new Point(bounds.X +  1,  bounds.Top + 6) ,
                new Point(bounds.Right - 1, bounds.Top +  1),  new Point(bounds.Right - 1, bounds.Bottom - 2)});
              break;
            case TextDrawing.BarOrientation.LeftToRight:
              bounds= new Rectangle(bounds.Left + FEqrOrfTxag,
                bounds.Y + (bounds.Height - TopLeftCornerFlag) / 2, TopRightCornerFlag, TopLeftCornerFlag);
              
              // Mirror of the left-pointing case: the base is on the left edge and the tip at
              // Right - 1. Angle 180 moves the dark colour to the right side.
              path.AddLines(new Point[] {new Point(bounds.X +  1, bounds.Top + 1),
                new Point(bounds.X +  1, bounds.Bottom - 2), new Point(bounds.Right - 1, bounds.Top + 6) });
              
              angle= 180;
              break;
            case TextDrawing.BarOrientation.TopToBottom:
              // Width and height swap here: the box is TopLeftCornerFlag wide and
              // TopRightCornerFlag tall. It is centred horizontally, with its bottom FEqrOrfTxag
              // plus one pixel above the bounds' bottom.
              bounds= new Rectangle(bounds.X + (bounds.Width - TopLeftCornerFlag) / 2,
                bounds.Bottom - TopRightCornerFlag - FEqrOrfTxag - 1, TopLeftCornerFlag, TopRightCornerFlag);
              
              // The base runs along the bottom edge and the tip sits at Top + 1, so the arrow
              // points up. Angle 90 puts the dark colour at the top.
              path.AddLines(new Point[] {new Point(bounds.X +  1, bounds.Bottom), new Point(bounds.Right - 1, bounds.Bottom),
                new Point(bounds.X +  6, bounds.Top + 1) });
              
              angle= 90;
              break;
            case TextDrawing.BarOrientation.BottomToTop:
              // The box starts FEqrOrfTxag below the top of the bounds and is centred
              // horizontally, like the upward case.
              bounds= new Rectangle(bounds.X + (bounds.Width - TopLeftCornerFlag) / 2,
                bounds.Top + FEqrOrfTxag, TopLeftCornerFlag, TopRightCornerFlag);
              
              // The base runs along the top, inset two pixels on each side, and the tip sits at
              // Bottom - 1, so the arrow points down. Angle 270 puts the dark colour at the
              // bottom.
              path.AddLines(new Point[] {new Point(bounds.X +  2, bounds.Top + 1), new Point(bounds.Right - 2, bounds.Top + 1),
                new Point(bounds.X +  6, bounds.Bottom - 1) });
              
              angle= 270;
              break;
          }
          
          // The scope wraps only the white fill, so whatever it restores on dispose takes effect
          // before the gradient fill.
          using (SmoothingScopes.GraphicsStateScope graphicsObject= new SmoothingScopes.GraphicsStateScope(context.NJvqDdT5Co7()))
          {
            context.NJvqDdT5Co7().FillPath(Brushes.White, path);
          }
          
          // The brush spans the recomputed box, not the caller's bounds, so the gradient runs
          // exactly across the triangle.
          using (LinearGradientBrush gradientBrush= new LinearGradientBrush(bounds,
            ControlPaint.Dark(baseColor), ControlPaint.Light(baseColor), angle))
          {
            context.NJvqDdT5Co7().FillPath(gradientBrush, path);
          }
        
      }
    
  }
  
  /// <summary>
  /// Layers the dock guide: the background first, then each overlay whose flag test passes. The
  /// tests are independent ifs, so several overlays can be drawn, and a later one paints over an
  /// earlier one where they overlap.
  /// </summary>
  [MethodImpl (MethodImplOptions.NoInlining)]
  private void DrawDockGuide (PaintContexts.PaintContext context, Ui.Regions.RegionFlags flags, DragDrop.IDragDropPalette palette)
  {
      // The colours are read once and shared by the background and every overlay call.
      Color backColor= palette.GetDragDropDockBack();
      Color borderColor= JUjHPqI3NYRZ5UR1IiOm(palette);
      Color primaryColor= yexCt2I3iGtKOc8AIONB(palette);
      Color secondaryColor= aLOWwaI36q1RDspT2beN(palette);

      // Must run first, because the overlays are drawn on top of the shape it fills.
      DrawDockGuideBackground(context.NJvqDdT5Co7(), backColor, borderColor, flags);
          
      if (p2c9uJI3YGQF3CtbBhox(flags))
        xBNrLzx3icQ (context.NJvqDdT5Co7 (), primaryColor, secondaryColor, flags);

      if (flags.IsSelected())
        Vx3rOHevgqR(context.NJvqDdT5Co7(), primaryColor, secondaryColor, flags);

      if (flags.IsDragging())
        Eq5rOPcsSMu(context.NJvqDdT5Co7(), primaryColor, secondaryColor, flags);

      if (flags.IsLocked ())
        lZ4rO1tv3rT (context.NJvqDdT5Co7 (), primaryColor, secondaryColor, flags);

      if (flags.IsCollapsed ())
        uG1rOsfRMWE (context.NJvqDdT5Co7 (), primaryColor, secondaryColor, flags);
  }
  
  /// <summary>
  /// Paints the guide's backdrop in a space spanning 0 to 87 on both axes. The centre square spans
  /// 29 to 57, and each arm is 28 pixels wide. Only the first matching branch of the chain draws,
  /// so branch order decides which shape wins when several flag tests pass. If none passes, nothing
  /// is drawn.
  /// </summary>
  [MethodImpl (MethodImplOptions.NoInlining)]
  private void DrawDockGuideBackground (Graphics graphics, Color fillColor, Color borderColor, Ui.Regions.RegionFlags flags)
  {
      // Bevel colour: every gradient brush below runs from this grey to the fill colour.
      Color shadeColor= System.Drawing.Color.FromArgb(190, 190, 190);

      // The pen and brushes are disposed in reverse order of creation by the nested try/finally
      // and using blocks, so each one is released even if a drawing call throws.
      Pen borderPen= new Pen(borderColor);
      try
      {
        SolidBrush fillBrush = new SolidBrush(fillColor);
        try
        {
          // Each gradient brush is a 5 by 5 rectangle whose position fixes where its gradient
          // starts; LinearGradientBrush tiles by default, repeating the gradient every 5 pixels.
          // Example: this brush runs along x from -1 (grey) to 4 (fill), so the strip at x 1 to 4
          // is darkest at its outer edge and fades inward.
          LinearGradientBrush leftBrush = new LinearGradientBrush(new Rectangle(- 1, - 1, 5, 5), shadeColor, fillColor, 0f);
          try
          {
            // Angle 90 turns the gradient vertical, for horizontal bevel strips along the top
            // edges of the arms.
            LinearGradientBrush rowBrush = new LinearGradientBrush(new Rectangle(- 1, 23, 5, 5), shadeColor, fillColor, 90);
            try
            {
              using (LinearGradientBrush diagonalBrush = new LinearGradientBrush(new Rectangle(24, 25, 5, 5), shadeColor, fillColor, 45))
              {
                // Shifted to x 28 so its gradient lines up with the strips at x 30 to 33 on the
                // left side of the vertical arms.
                LinearGradientBrush columnBrush = new LinearGradientBrush(new Rectangle(28, - 1, 5, 5), shadeColor, fillColor, 0f);
                try
                {
                  // The same as columnBrush but starting at x 22, for the strip at x 24 to 27 on
                  // the left of the centre when the left arm is absent.
                  using (LinearGradientBrush sideColumnBrush = new LinearGradientBrush(new Rectangle(22, - 1, 5, 5), shadeColor, fillColor, 0f))
                  {
                    // Starts at y 22 for the strip at y 24 to 27 along the centre's top edge when
                    // there is no top arm.
                    LinearGradientBrush sideRowBrush = new LinearGradientBrush(new Rectangle(- 1, 22, 5, 5), shadeColor, fillColor, 90);
                    try
                    {
                      using (LinearGradientBrush topBrush = new LinearGradientBrush(new Rectangle(- 1, - 1, 5, 5), shadeColor, fillColor, 90))
                      {
                        System.Drawing.Point[] outline;
                        // Full cross: the 16 points trace all four arms and the notched centre,
                        // going clockwise from the left arm's top-left corner.
                        if (d2Gx66I32Kp9xh5DBRjr(flags))
                        {
                          outline = new Point [16];
                        
                          outline[0] = new Point(0, 29);
                          outline[1] = new Point(23, 29);
                          outline[2] = new Point(29, 23);
                          outline[3] = new Point(29, 0);
                          outline[4] = new Point(57, 0);
                          outline[5] = new Point(57, 23);
                          outline[6] = new Point(63, 29);
                          outline[7] = new Point(87, 29);
                          outline[8] = new Point(87, 57);
                          outline[9] = new Point(63, 57);
                          outline[10] = new Point(57, 63);
                          outline[11] = new Point(57, 87);
                          outline[12] = new Point(29, 87);
                          outline[13] = new Point(29, 63);
                          outline[14] = new Point(23, 57);
                          outline[15] = new Point(0, 57);
                          
                          // Fill first, then the bevel strips, then the border, so the outline
                          // stays on top of the shading.
                          graphics.FillPolygon(fillBrush, outline);
                          graphics.FillPolygon(leftBrush, new Point[] {new Point(1, 57) , new Point(1, 30) , new Point(4, 33) , new Point(4, 57)});
                          graphics.FillPolygon(rowBrush, new Point[] {new Point(1, 30) , new Point(25, 30) , new Point(27, 33) , new Point(3, 33)});
                          graphics.FillPolygon(diagonalBrush, new Point[] {new Point(23, 30) , new Point(30, 23) , new Point(33, 26) , new Point(26, 33)});
                          graphics.FillPolygon(columnBrush, new Point[] {new Point(30, 1) , new Point(30, 24) , new Point(33, 26) , new Point(33, 4)});
                          graphics.FillPolygon(topBrush, new Point[] {new Point(30, 1) , new Point(57, 1) , new Point(57, 4) , new Point(33, 4)});
                          graphics.FillPolygon(columnBrush, new Point[] {new Point(30, 63) , new Point(30, 87) , new Point(33, 87) , new Point(33, 66)});
                          graphics.FillPolygon(rowBrush, new Point[] {new Point(63, 30) , new Point(87, 30) , new Point(87, 33) , new Point(66, 33)});
                          graphics.DrawPolygon(borderPen, outline);
                        } else 
                        if (p2c9uJI3YGQF3CtbBhox(flags) && Dr8kCVI3CV8ivq70lEnR(flags))
                        {
                          // Horizontal bar made of the left arm, the centre and the right arm. The
                          // centre's top and bottom edges at y 23 and 63 take the place of the
                          // vertical arms.
                          outline = new Point [12];
                          outline[0] = new Point(0, 29);
                          outline[1] = new Point(23, 29);
                          outline[2] = new Point(29, 23);
                          outline[3] = new Point(57, 23);
                          outline[4] = new Point(63, 29);
                          outline[5] = new Point(87, 29);
                          outline[6] = new Point(87, 57);
                          outline[7] = new Point(63, 57);
                          outline[8] = new Point(57, 63);
                          outline[9] = new Point(29, 63);
                          outline[10] = new Point(23, 57);
                          outline[11] = new Point(0, 57);
                      
                          graphics.FillPolygon(fillBrush, outline);
                          graphics.FillPolygon(leftBrush, new Point[] {new Point(1, 57) , new Point(1, 30) , new Point(4, 33) , new Point(4, 57)});
                          graphics.FillPolygon(rowBrush, new Point[] {new Point(1, 30) , new Point(25, 30) , new Point(27, 33) , new Point(3, 33)});
                          graphics.FillPolygon(diagonalBrush, new Point[] {new Point(23, 30) , new Point(30, 23) , new Point(33, 26) , new Point(26, 33)});
                          graphics.FillPolygon(sideRowBrush, new Point[] {new Point(30, 24) , new Point(57, 24) , new Point(60, 27) , new Point(33, 27)});
                          graphics.FillPolygon(rowBrush, new Point[] {new Point(63, 30) , new Point(87, 30) , new Point(87, 33) , new Point(66, 33)});
                          graphics.DrawPolygon(borderPen, outline);
                        } else 
                        if (flags.IsHighlighted())
                        {
                          // Just the left arm, spanning x 0 to 31 and y 29 to 57.
                          graphics.FillRectangle(fillBrush, 0, 29, 31, 28);
                          graphics.DrawRectangle(borderPen, 0, 29, 31, 28);
                        } else 
                        if (flags.IsSelected())
                        {
                          // Mirror of the left arm: x 56 to 87, the right arm.
                          graphics.FillRectangle(fillBrush, 56, 29, 31, 28);
                          graphics.DrawRectangle(borderPen, 56, 29, 31, 28);
                        } else 
                        if (flags.IsDragging() && flags.IsLocked())
                        {
                          // Vertical bar made of the top arm, the centre and the bottom arm. It is
                          // reached only when both the dragging and the locked tests pass and no
                          // earlier branch matched.
                          outline = new Point [12];
                          outline[0] = new Point(23, 29);
                          outline[1] = new Point(29, 23);
                          outline[2] = new Point(29, 0);
                          outline[3] = new Point(57, 0);
                          outline[4] = new Point(57, 23);
                          outline[5] = new Point(63, 29);
                          outline[6] = new Point(63, 57);
                          outline[7] = new Point(57, 63);
                          outline[8] = new Point(57, 87);
                          outline[9] = new Point(29, 87);
                          outline[10] = new Point(29, 63);
                          outline[11] = new Point(23, 57);
                          System.Drawing.Point[] xs= outline;
                          graphics.FillPolygon(fillBrush, xs);
                          graphics.FillPolygon(columnBrush, new Point[] {new Point(30, 1) , new Point(30, 24) , new Point(33, 26),new Point(33, 4)});
                          graphics.FillPolygon(topBrush, new Point[] {new Point(30, 1) , new Point(57, 1) , new Point(57, 4),new Point(33, 4)});
                          graphics.FillPolygon(diagonalBrush, new Point[] {new Point(23, 30) , new Point(30, 23) , new Point(33, 26),new Point(26, 33)});
                          graphics.FillPolygon(sideColumnBrush, new Point[] {new Point(24, 57) , new Point(24, 30) , new Point(27, 33),new Point(27, 60)});
                          graphics.FillPolygon(columnBrush, new Point[] {new Point(30, 63) , new Point(30, 87) , new Point(33, 87),new Point(33, 66)});
                          graphics.DrawPolygon(borderPen, xs);
                        } else 
                        if (WxF1QPI3t6oqeylCedeB(flags))
                        {
                          // Top arm alone, spanning x 29 to 57 and y 0 to 31.
                          graphics.FillRectangle(fillBrush, 29, 0, 28, 31);
                          graphics.DrawRectangle(borderPen, 29, 0, 28, 31);
                        } else 
                        if (lr4ZpFI3DQ3xJiZOjGwU(flags))
                        {
                          // Bottom arm alone, spanning y 56 to 87.
                          graphics.FillRectangle(fillBrush, 29, 56, 28, 31);
                          graphics.DrawRectangle(borderPen, 29, 56, 28, 31);
                        } else 
                        if (zqbxihI3kBrsp0HYElvx(flags))
                        {
                          // Centre only: an octagon with 6-pixel corner cuts around the 29 to 57
                          // square, filled and outlined without bevels.
                          outline = new Point [8];
                          outline[0] = new Point(23, 29);
                          outline[1] = new Point(29, 23);
                          outline[2] = new Point(57, 23);
                          outline[3] = new Point(63, 29);
                          outline[4] = new Point(63, 57);
                          outline[5] = new Point(57, 63);
                          outline[6] = new Point(29, 63);
                          outline[7] = new Point(23, 57);
                          
                          graphics.FillPolygon(fillBrush, outline);
                          graphics.DrawPolygon(borderPen, outline);
                        }
                      }
                    }
                    finally
                    {
                      // sideRowBrush is released before the using block for sideColumnBrush ends,
                      // keeping the reverse order of creation.
                      if (sideRowBrush != null)
                        sideRowBrush.Dispose();
                    }
                  }
                }
                finally
                {
                  if (columnBrush != null)
                    columnBrush.Dispose();
                }
              }
            }
            finally
            {
              if (rowBrush != null)
                rowBrush.Dispose();
            }
          }
          finally
          {
            if (leftBrush != null)
              leftBrush.Dispose();
          }
        }
        finally
        {
          if (fillBrush != null)
            fillBrush.Dispose();
        }
      }
      finally
      {
        if (borderPen != null)
          borderPen.Dispose();
      }
      
  }
}
}
