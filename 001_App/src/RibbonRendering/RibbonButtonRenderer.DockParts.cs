/*
 * Lays out and paints a set of dock-target glyphs. PaintGlyph and PaintArrowGlyph give a
 * DrawSurface a fixed overall size and a rectangle for each side, and for the center where there
 * is one. PaintDockParts and PaintInactiveParts read colors from a DockDragInfo and paint only the
 * parts the surface reports as present. Every panel is drawn by PaintRoundedFrame and then
 * PaintArrow. The gripper and the rounded frames share the same drawing recipe: a translucent
 * backdrop, then a white-to-color vertical gradient shaped by GradientBlend, then an outline.
 * ResolveRadioState stands apart and only maps four flags to a RadioButtonState.
 */
namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : c7MKiGb8iLGqNPAmWMu.RibbonRendererBase
    {
        /// <summary>
        /// Tests the flags in a fixed order: checked splits the result into two families, then
        /// disabled wins over pressed, and pressed wins over hot. For example, isChecked=true,
        /// enabled=false, pressed=true gives CheckedDisabled, and isChecked=false, enabled=true,
        /// pressed=true, hot=true gives UncheckedPressed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private System.Windows.Forms.VisualStyles.RadioButtonState ResolveRadioState( bool enabled , bool isChecked , bool hot , bool pressed )
        {
            if( isChecked )
            {
                if( !enabled )
                {
                    return System.Windows.Forms.VisualStyles.RadioButtonState.CheckedDisabled;
                }

                if( pressed )
                {
                    return System.Windows.Forms.VisualStyles.RadioButtonState.CheckedPressed;
                }

                // Only reached when the button is enabled and not pressed, so hot alone decides
                // between CheckedNormal and CheckedHot.
                if( !hot )
                {
                    return System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal;
                }

                return System.Windows.Forms.VisualStyles.RadioButtonState.CheckedHot;
            }

            if( !enabled )
            {
                return System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedDisabled;
            }

            if( pressed )
            {
                return System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedPressed;
            }

            if( hot )
            {
                return System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedHot;
            }

            return System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal;
        }

        /// <summary>
        /// Fixes the glyph at 88x88 and chooses one of two layouts. With a gripper, each side is a
        /// 29x29 square on the middle of its edge (left x 0..29, right x 59..88). A 40x40 center
        /// spanning 23..63 on both axes covers the inner ends of all four squares. Without a
        /// gripper, no center rectangle is set, and each side reaches 32 pixels deep (left 0..32,
        /// right 56..88). The bottom side is 31 tall, so it ends at 87.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintGlyph( ugFnMsbPjgD1PUStbC9.DrawSurface surface , QJhJIgJBj7oeS2OpsyI.DockDragInfo info )
        {
            ApplySize( surface , new System.Drawing.Size( 88 , 88 ) );
            if( HasGripper( surface ) )
            {
                surface.SetLeftBounds( new System.Drawing.Rectangle( 0 , 29 , 29 , 29 ) );
                surface.SetRightBounds( new System.Drawing.Rectangle( 59 , 29 , 29 , 29 ) );
                surface.SetTopBounds( new System.Drawing.Rectangle( 29 , 0 , 29 , 29 ) );
                ApplyBottomBounds( surface , new System.Drawing.Rectangle( 29 , 59 , 29 , 29 ) );
                surface.SetCenterBounds( new System.Drawing.Rectangle( 23 , 23 , 40 , 40 ) );
                return;
            }

            ApplyLeftBounds( surface , new System.Drawing.Rectangle( 0 , 29 , 32 , 29 ) );
            ApplyRightBounds( surface , new System.Drawing.Rectangle( 56 , 29 , 32 , 29 ) );
            ApplyTopBounds( surface , new System.Drawing.Rectangle( 29 , 0 , 29 , 32 ) );
            surface.SetBottomBounds( new System.Drawing.Rectangle( 29 , 56 , 29 , 31 ) );
        }

        /// <summary>
        /// Fixes the glyph at 103x103. The four side boxes are each 32 deep and 31 wide, centered
        /// on their edges: 36 + 31 + 36 = 103. The 31x31 center sits at 36,36. This leaves a
        /// 4-pixel gap on every side, between x or y 32 and 36 and between 67 and 71.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintArrowGlyph( ugFnMsbPjgD1PUStbC9.DrawSurface surface , QJhJIgJBj7oeS2OpsyI.DockDragInfo info )
        {
            surface.SetSize( new System.Drawing.Size( 103 , 103 ) );
            surface.SetLeftBounds( new System.Drawing.Rectangle( 0 , 36 , 32 , 31 ) );
            surface.SetRightBounds( new System.Drawing.Rectangle( 71 , 36 , 32 , 31 ) );
            ApplyTopBounds( surface , new System.Drawing.Rectangle( 36 , 0 , 31 , 32 ) );
            ApplyBottomBounds( surface , new System.Drawing.Rectangle( 36 , 71 , 31 , 32 ) );
            surface.SetCenterBounds( new System.Drawing.Rectangle( 36 , 36 , 31 , 31 ) );
        }

        /// <summary>
        /// Reads the four colors once and hands them to every painter, so all parts of one pass
        /// share one palette. The inner frame is painted first, and the active, top, bottom and
        /// left panels and the gripper follow in that order. Later parts therefore paint over
        /// earlier ones where they overlap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintDockParts( JGgbUoGGk6ahaJOuImLb.GraphicsContext context , ugFnMsbPjgD1PUStbC9.DrawSurface surface , QJhJIgJBj7oeS2OpsyI.DockDragInfo info )
        {
            System.Drawing.Color backColor = info.GetDragDropDockBack();
            System.Drawing.Color borderColor = info.GetDragDropDockBorder();
            System.Drawing.Color highlightColor = GetDockHighlight( info );
            System.Drawing.Color accentColor = GetDockAccent( info );

            PaintInnerFrame( context , backColor , borderColor , surface );

            if( surface.HasActivePanel() )
            {
                PaintActivePanel( context , backColor , borderColor , highlightColor , accentColor , surface );
            }

            if( surface.HasTopPanel() )
            {
                PaintTopPanel( context , backColor , borderColor , highlightColor , accentColor , surface );
            }

            if( HasBottomPanel( surface ) )
            {
                PaintBottomPanel( context , backColor , borderColor , highlightColor , accentColor , surface );
            }

            if( surface.HasLeftPanel() )
            {
                PaintLeftPanel( context , backColor , borderColor , highlightColor , accentColor , surface );
            }

            if( HasGripper( surface ) )
            {
                PaintGripper( context , backColor , borderColor , highlightColor , accentColor , surface );
            }
        }

        /// <summary>
        /// Uses fixed coordinates rather than surface bounds: a 73x73 frame at 16,16 with radius
        /// 11. It spans 16..89 whatever size the surface was given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintInnerFrame( JGgbUoGGk6ahaJOuImLb.GraphicsContext context , System.Drawing.Color backColor , System.Drawing.Color borderColor , ugFnMsbPjgD1PUStbC9.DrawSurface surface )
        {
            if( HasInnerFrame( surface ) )
            {
                PaintRoundedFrame( context , backColor , borderColor , new System.Drawing.Rectangle( 16 , 16 , 73 , 73 ) , 11 );
            }
        }

        /// <summary>
        /// The fill turns to the highlight color when the panel is hot. The border follows a
        /// separate border-hot test, so fill and border can differ. The arrow uses BorderSide.Left,
        /// which places it against the right edge of its box, pointing left.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintActivePanel( JGgbUoGGk6ahaJOuImLb.GraphicsContext context , System.Drawing.Color backColor , System.Drawing.Color borderColor , System.Drawing.Color highlightColor , System.Drawing.Color accentColor , ugFnMsbPjgD1PUStbC9.DrawSurface surface )
        {
            PaintRoundedFrame( context , surface.IsActivePanelHot() ? highlightColor : backColor , IsActivePanelBorderHot( surface ) ? highlightColor : borderColor , surface.GetActivePanelBounds() , 3 );
            PaintArrow( context , highlightColor , GetActivePanelArrowBounds( surface ) , hpnYJ4ODaphPRBJZF6f.BorderSide.Left );
        }

        /// <summary>
        /// A single IsTopPanelHot test drives both fill and border. The arrow box is the panel
        /// bounds themselves, and BorderSide.Right places the arrow against the left edge, pointing
        /// right.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintTopPanel( JGgbUoGGk6ahaJOuImLb.GraphicsContext context , System.Drawing.Color backColor , System.Drawing.Color borderColor , System.Drawing.Color highlightColor , System.Drawing.Color accentColor , ugFnMsbPjgD1PUStbC9.DrawSurface surface )
        {
            PaintRoundedFrame( context , IsTopPanelHot( surface ) ? highlightColor : backColor , IsTopPanelHot( surface ) ? highlightColor : borderColor , surface.GetTopPanelBounds() , 3 );
            PaintArrow( context , highlightColor , surface.GetTopPanelBounds() , hpnYJ4ODaphPRBJZF6f.BorderSide.Right );
        }

        /// <summary>
        /// As with the active panel, fill and border have separate hot tests. BorderSide.Top places
        /// the arrow near the bottom of its box, pointing up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintBottomPanel( JGgbUoGGk6ahaJOuImLb.GraphicsContext context , System.Drawing.Color backColor , System.Drawing.Color borderColor , System.Drawing.Color highlightColor , System.Drawing.Color accentColor , ugFnMsbPjgD1PUStbC9.DrawSurface surface )
        {
            PaintRoundedFrame( context , surface.IsBottomPanelHot() ? highlightColor : backColor , IsBottomPanelBorderHot( surface ) ? highlightColor : borderColor , surface.GetBottomPanelBounds() , 3 );
            PaintArrow( context , highlightColor , GetBottomPanelArrowBounds( surface ) , hpnYJ4ODaphPRBJZF6f.BorderSide.Top );
        }

        /// <summary>
        /// The arrow is laid out inside the panel bounds. BorderSide.Bottom places it near the top,
        /// pointing down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintLeftPanel( JGgbUoGGk6ahaJOuImLb.GraphicsContext context , System.Drawing.Color backColor , System.Drawing.Color borderColor , System.Drawing.Color highlightColor , System.Drawing.Color accentColor , ugFnMsbPjgD1PUStbC9.DrawSurface surface )
        {
            PaintRoundedFrame( context , surface.IsLeftPanelHot() ? highlightColor : backColor , IsLeftPanelBorderHot( surface ) ? highlightColor : borderColor , surface.GetLeftPanelBounds() , 3 );
            PaintArrow( context , highlightColor , surface.GetLeftPanelBounds() , hpnYJ4ODaphPRBJZF6f.BorderSide.Bottom );
        }

        /// <summary>
        /// Draws a tab-shaped gripper. A hot gripper switches both the outline and the gradient end
        /// color to the highlight color. The steps run backdrop, then inner gradient, then outline
        /// and tick lines, so the lines stay on top.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintGripper( JGgbUoGGk6ahaJOuImLb.GraphicsContext context , System.Drawing.Color backColor , System.Drawing.Color borderColor , System.Drawing.Color highlightColor , System.Drawing.Color accentColor , ugFnMsbPjgD1PUStbC9.DrawSurface surface )
        {
            System.Drawing.Color lineColor = surface.IsGripperHot() ? highlightColor : borderColor;
            System.Drawing.Color fillColor = surface.IsGripperHot() ? highlightColor : backColor;

            using( new TextHintScopes.GraphicsScope( context.GetGraphics() ) )
            {
                using( System.Drawing.Drawing2D.GraphicsPath outerPath = new System.Drawing.Drawing2D.GraphicsPath() )
                {
                    using( System.Drawing.Drawing2D.GraphicsPath innerPath = new System.Drawing.Drawing2D.GraphicsPath() )
                    {
                        System.Drawing.Rectangle bounds = surface.GetGripperBounds();
                        // Insets the bounds by 2 pixels on every side. For example, bounds
                        // (10,10,40,20) give (12,12,36,16).
                        System.Drawing.Rectangle innerBounds = new System.Drawing.Rectangle( bounds.X + 2 , bounds.Y + 2 , bounds.Width - 4 , bounds.Height - 4 );
                        AddTabOutline( outerPath , surface.GetGripperBounds() , 13 );
                        // The inner outline uses a narrower tab (9 against 13) so that its tab
                        // lines up inside the outer one after the 2-pixel inset.
                        AddTabOutline( innerPath , innerBounds , 9 );

                        using( System.Drawing.SolidBrush backdrop = new System.Drawing.SolidBrush( System.Drawing.Color.FromArgb( 196 , System.Drawing.Color.White ) ) )
                        {
                            context.GetGraphics().FillPath( backdrop , outerPath );
                        }

                        // The gradient rectangle is grown by one pixel on each side, so the inner
                        // path lies fully within the span from white to fillColor.
                        System.Drawing.RectangleF gradientBounds = new System.Drawing.RectangleF( bounds.X - 1 , bounds.Y - 1 , bounds.Width + 2 , bounds.Height + 2 );
                        // At 90 degrees the gradient runs top to bottom, starting from translucent
                        // white and ending at fillColor.
                        using( System.Drawing.Drawing2D.LinearGradientBrush gradient = new System.Drawing.Drawing2D.LinearGradientBrush( gradientBounds , System.Drawing.Color.FromArgb( 196 , System.Drawing.Color.White ) , fillColor , 90f ) )
                        {
                            gradient.Blend = GradientBlend;
                            context.GetGraphics().FillPath( gradient , innerPath );
                        }

                        using( System.Drawing.Pen pen = new System.Drawing.Pen( lineColor ) )
                        {
                            context.GetGraphics().DrawPath( pen , outerPath );
                            // With bounds (10,10,40,20), so Right=50 and Bottom=30, these draw
                            // ticks at x=48 and x=40 from y=27 to 28. They then draw a line at
                            // y=29 from x=47 back to x=19.
                            context.GetGraphics().DrawLine( pen , new System.Drawing.Point( bounds.Right - 2 , bounds.Bottom - 3 ) , new System.Drawing.Point( bounds.Right - 2 , bounds.Bottom - 2 ) );
                            context.GetGraphics().DrawLine( pen , new System.Drawing.Point( bounds.Right - 10 , bounds.Bottom - 3 ) , new System.Drawing.Point( bounds.Right - 10 , bounds.Bottom - 2 ) );
                            context.GetGraphics().DrawLine( pen , new System.Drawing.Point( bounds.Right - 3 , bounds.Bottom - 1 ) , new System.Drawing.Point( bounds.X + 9 , bounds.Bottom - 1 ) );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a 12-point polyline whose last point repeats the first, so DrawPath shows a closed
        /// shape even though the figure is never closed. The outline starts at the bottom-left and
        /// climbs the left side. It crosses the top with one-pixel corner cuts, descends the right
        /// side to Bottom-6, steps in to Bottom-4, and runs left to X+tabWidth. It then drops to
        /// Bottom-1 and returns. The result is a tab tabWidth wide hanging about 3 pixels below the
        /// rest of the outline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void AddTabOutline( System.Drawing.Drawing2D.GraphicsPath path , System.Drawing.Rectangle bounds , int tabWidth )
        {
            path.AddLines( new System.Drawing.Point[] {new System.Drawing.Point( bounds.X , bounds.Bottom - 2 ) , new System.Drawing.Point( bounds.X , bounds.Y + 1 ) , new System.Drawing.Point( bounds.X + 1 , bounds.Y ) , new System.Drawing.Point( bounds.Right - 1 , bounds.Y ) , new System.Drawing.Point( bounds.Right , bounds.Y + 1 ) , new System.Drawing.Point( bounds.Right , bounds.Bottom - 6 ) , new System.Drawing.Point( bounds.Right - 2 , bounds.Bottom - 4 ) , new System.Drawing.Point( bounds.X + tabWidth , bounds.Bottom - 4 ) , new System.Drawing.Point( bounds.X + tabWidth , bounds.Bottom - 2 ) , new System.Drawing.Point( bounds.X + tabWidth - 1 , bounds.Bottom - 1 ) , new System.Drawing.Point( bounds.X + 1 , bounds.Bottom - 1 ) , new System.Drawing.Point( bounds.X , bounds.Bottom - 2 ) } );
        }

        /// <summary>
        /// Draws a translucent rounded backdrop over the full bounds using GetBackdropColor at
        /// alpha 196. It then fills a 2-pixel-inset path, whose radius is one smaller, with a
        /// top-to-bottom gradient from translucent white to backColor. Last, it strokes the outer
        /// path in borderColor. For example, radius 3 gives an inner radius of 2, and the inner
        /// frame's radius 11 gives 10.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintRoundedFrame( JGgbUoGGk6ahaJOuImLb.GraphicsContext context , System.Drawing.Color backColor , System.Drawing.Color borderColor , System.Drawing.Rectangle bounds , int radius )
        {
            using( new TextHintScopes.GraphicsScope( context.GetGraphics() ) )
            {
                // Widened by one pixel left, right and top, but the height grows by only 1. So the
                // gradient ends exactly at bounds.Bottom, unlike the gripper, which grows by 2.
                System.Drawing.RectangleF gradientBounds = new System.Drawing.RectangleF( bounds.X - 1 , bounds.Y - 1 , bounds.Width + 2 , bounds.Height + 1 );
                System.Drawing.Rectangle innerBounds = new System.Drawing.Rectangle( bounds.X + 2 , bounds.Y + 2 , bounds.Width - 4 , bounds.Height - 4 );
                using( System.Drawing.Drawing2D.GraphicsPath outerPath = CreateBorderPath( true , true , bounds , sLCUYA5kWRvtKGi53xf.BorderEdge.All , 1 , radius , true , 0 ) )
                {
                    using( System.Drawing.Drawing2D.GraphicsPath innerPath = CreateBorderPath( true , true , innerBounds , sLCUYA5kWRvtKGi53xf.BorderEdge.All , 1 , radius - 1 , true , 0 ) )
                    {
                        using( System.Drawing.SolidBrush backdrop = new System.Drawing.SolidBrush( System.Drawing.Color.FromArgb( 196 , GetBackdropColor() ) ) )
                        {
                            context.GetGraphics().FillPath( backdrop , outerPath );
                        }

                        using( System.Drawing.Drawing2D.LinearGradientBrush gradient = new System.Drawing.Drawing2D.LinearGradientBrush( gradientBounds , System.Drawing.Color.FromArgb( 196 , System.Drawing.Color.White ) , backColor , 90f ) )
                        {
                            gradient.Blend = GradientBlend;
                            context.GetGraphics().FillPath( gradient , innerPath );
                        }

                        using( System.Drawing.Pen pen = new System.Drawing.Pen( borderColor ) )
                        {
                            context.GetGraphics().DrawPath( pen , outerPath );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the given bounds with an ArrowDepth by ArrowBreadth box (breadth by depth for
        /// Top and Bottom), centered across the arrow and inset ArrowMargin from one edge. It then
        /// builds a three-point triangle in that box. For Left, bounds X=10, Width=40, Y=20,
        /// Height=30 give a box whose left edge is 50 - ArrowDepth - ArrowMargin and whose top is
        /// 20 + (30 - ArrowBreadth) / 2, using integer division.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintArrow( JGgbUoGGk6ahaJOuImLb.GraphicsContext context , System.Drawing.Color color , System.Drawing.Rectangle bounds , hpnYJ4ODaphPRBJZF6f.BorderSide side )
        {
            using( var path = new System.Drawing.Drawing2D.GraphicsPath() )
            {
                float angle = 0f;
                switch( side )
                {
                    case hpnYJ4ODaphPRBJZF6f.BorderSide.Left:
                        // Left hugs the right edge, with the base on the right side and the tip at
                        // (X+1, Top+6), so the arrow points left.
                        bounds = new System.Drawing.Rectangle( bounds.Right - ArrowDepth - ArrowMargin , bounds.Y + ( bounds.Height - ArrowBreadth ) / 2 , ArrowDepth , ArrowBreadth );
                        path.AddLines( new System.Drawing.Point[] {new System.Drawing.Point( bounds.X + 1 , bounds.Top + 6 ) , new System.Drawing.Point( bounds.Right - 1 , bounds.Top + 1 ) , new System.Drawing.Point( bounds.Right - 1 , bounds.Bottom - 2 )} );
                        break;
                    case hpnYJ4ODaphPRBJZF6f.BorderSide.Right:
                        // Right hugs the left edge, with the base at X+1 and the tip at Right-1,
                        // so the arrow points right.
                        bounds = new System.Drawing.Rectangle( bounds.Left + ArrowMargin , bounds.Y + ( bounds.Height - ArrowBreadth ) / 2 , ArrowDepth , ArrowBreadth );
                        path.AddLines( new System.Drawing.Point[] {new System.Drawing.Point( bounds.X + 1 , bounds.Top + 1 ) , new System.Drawing.Point( bounds.X + 1 , bounds.Bottom - 2 ) , new System.Drawing.Point( bounds.Right - 1 , bounds.Top + 6 )} );
                        angle = 180f;
                        break;
                    case hpnYJ4ODaphPRBJZF6f.BorderSide.Top:
                        // Top sits one extra pixel above the bottom margin, with the base on the
                        // bottom and the tip at Top+1, so the arrow points up.
                        bounds = new System.Drawing.Rectangle( bounds.X + ( bounds.Width - ArrowBreadth ) / 2 , bounds.Bottom - ArrowDepth - ArrowMargin - 1 , ArrowBreadth , ArrowDepth );
                        path.AddLines( new System.Drawing.Point[] {new System.Drawing.Point( bounds.X + 1 , bounds.Bottom ) , new System.Drawing.Point( bounds.Right - 1 , bounds.Bottom ) , new System.Drawing.Point( bounds.X + 6 , bounds.Top + 1 )} );
                        angle = 90f;
                        break;
                    case hpnYJ4ODaphPRBJZF6f.BorderSide.Bottom:
                        // Bottom hugs the top edge, with the base at Top+1 and the tip at
                        // Bottom-1, so the arrow points down.
                        bounds = new System.Drawing.Rectangle( bounds.X + ( bounds.Width - ArrowBreadth ) / 2 , bounds.Top + ArrowMargin , ArrowBreadth , ArrowDepth );
                        path.AddLines( new System.Drawing.Point[] {new System.Drawing.Point( bounds.X + 2 , bounds.Top + 1 ) , new System.Drawing.Point( bounds.Right - 2 , bounds.Top + 1 ) , new System.Drawing.Point( bounds.X + 6 , bounds.Bottom - 1 )} );
                        // The angles 0, 180, 90 and 270 each start the gradient at the tip side.
                        // So the darkened color always falls at the tip and the lighter color at
                        // the base.
                        angle = 270f;
                        break;
                }

                // The backing brush from GetArrowBackBrush is filled first, so the gradient fill
                // that follows is drawn over it within the same triangle.
                using( new TextHintScopes.GraphicsScope( context.GetGraphics() ) )
                {
                    context.GetGraphics().FillPath( GetArrowBackBrush() , path );
                }

                // The gradient spans the reshaped arrow box, not the caller's bounds, so its full
                // range falls across the triangle.
                using( var brush = new System.Drawing.Drawing2D.LinearGradientBrush( bounds , DarkenColor( color ) , System.Windows.Forms.ControlPaint.Light( color ) , angle ) )
                {
                    context.GetGraphics().FillPath( brush , path );
                }
            }
        }

        /// <summary>
        /// Paints the inactive state. A raised frame is always drawn first, then grooves and icons
        /// according to the surface tests. The second groove is keyed on HasTopPanel and the second
        /// icon style on HasLeftPanel, the same tests PaintDockParts uses. Each call receives the
        /// raw Graphics rather than the GraphicsContext.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void PaintInactiveParts( JGgbUoGGk6ahaJOuImLb.GraphicsContext context , ugFnMsbPjgD1PUStbC9.DrawSurface surface , QJhJIgJBj7oeS2OpsyI.DockDragInfo info )
        {
            System.Drawing.Color frameColor = GetDockFrame( info );
            System.Drawing.Color borderColor = info.GetDragDropDockBorder();
            System.Drawing.Color highlightColor = GetDockHighlight( info );
            // The inactive color goes to every groove and icon painter together with the highlight
            // color, while the frame uses the frame and border colors.
            System.Drawing.Color inactiveColor = info.GetDragDropDockInactive();

            PaintRaisedFrame( context.GetGraphics() , frameColor , borderColor , surface );

            if( HasGroove( surface ) )
            {
                PaintGroove( context.GetGraphics() , highlightColor , inactiveColor , surface );
            }

            if( surface.HasTopPanel() )
            {
                PaintSecondGroove( context.GetGraphics() , highlightColor , inactiveColor , surface );
            }

            if( surface.HasIconStyleOne() )
            {
                DrawIconStyleOne( context.GetGraphics() , highlightColor , inactiveColor , surface );
            }

            if( surface.HasLeftPanel() )
            {
                DrawIconStyleTwo( context.GetGraphics() , highlightColor , inactiveColor , surface );
            }

            if( surface.HasIconStyleThree() )
            {
                DrawIconStyleThree( context.GetGraphics() , highlightColor , inactiveColor , surface );
            }
        }
    }
}
