/*
 * Draws the trackbar parts (tick marks, groove and thumb), picks how a docking drag is drawn, and
 * decides whether a background and border let the parent show through. DrawTrackPositionGlyph
 * chooses a path builder from the orientation and tick style. Each builder makes three nested
 * paths from a shrinking rectangle. The caller then outlines the outer path, fills and outlines
 * the middle one, and paints a gradient into the inner one. The drawing method owns all three
 * paths and disposes them after painting.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace RibbonRendering
{
public partial class RibbonButtonRenderer : RibbonRendererBase
{
/// <summary>
/// Only Transparency feedback draws the dock parts; every other feedback style falls through to the
/// inactive drawing.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public override void DrawDragDropDockingGlyph(GraphicsContext context, DrawSurface surface, DockDragInfo dragInfo, DragFeedbackStyle feedback)
{
if(feedback==DragFeedbackStyle.Transparency)
PaintDockParts(context,surface,dragInfo);
else
PaintInactiveParts(context,surface,dragInfo);
}

[MethodImpl(MethodImplOptions.NoInlining)]public override bool EvalTransparentPaint(BackStyleProvider back, RibbonElementState state)
{
// Background is see-through, so the parent must paint behind it, when it is not drawn or any colour
// it uses is not fully opaque.
if(back.GetBackDraw(state)==DrawMode.None)return true;
Color color1=back.GetBackColor1(state);
if(color1.A<255)return true;
// With the MoueOver style only the first colour is checked, so an opaque first colour gives false
// whatever the second colour holds.
if(back.GetBackColorStyle(state)==GradientStyle.MoueOver)return false;
Color color2=back.GetBackColor2(state);
return color2.A<255;
}

/// <summary>
/// The border is tested first; if nothing there makes it see-through, the background test decides.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public override bool EvalTransparentPaint(BackStyleProvider back, BorderElement border, RibbonElementState state)
{
border.GetBorderRounding(state);
// A border of zero width covers nothing, so only a positive width is examined.
if(border.GetBorderWidth(state)>0)
{
if(border.GetBorderDraw(state)==DrawMode.None)return true;
// Any rounding leaves the corner pixels uncovered, so the parent must paint behind them.
if(border.GetBorderRounding(state)>0)return true;
Color color1=border.GetBorderColor1(state);
if(color1.A<255)return true;
if(border.GetBorderColorStyle(state)!=GradientStyle.MoueOver)
{
Color color2=border.GetBorderColor2(state);
if(color2.A<255)return true;
}
}
return EvalTransparentPaint(back,state);
}

[MethodImpl(MethodImplOptions.NoInlining)]public override void DrawTrackTicksGlyph(GraphicsContext context, RibbonElementState state, ElementColorPalette palette, System.Drawing.Rectangle rect, System.Windows.Forms.Orientation orientation, bool reversed, System.Drawing.Size thumbSize, int minimum, int maximum)
{
// The range is a float so the per-value step can be fractional.
float range=maximum-minimum;
using(Pen pen=new Pen(palette.GetElementColor1(state)))
{
if(orientation==Orientation.Horizontal)
{
// Ticks span the travel of the thumb's centre, so the rectangle is shifted by half a thumb and
// shortened by a whole one; e.g. X 0, width 110, thumb 10 gives X 5, width 100, and 0..10 then
// puts a tick every 10 px.
int halfWidth=thumbSize.Width/2;
rect.X+=halfWidth;
rect.Width-=thumbSize.Width;
// When minimum equals maximum the loop runs once with index 0, so the step is multiplied by zero
// and the single tick lands at rect.X; a maximum below the minimum draws nothing.
float step=range==0f?float.MinValue:rect.Width/range;
for(int value=minimum,index=0;value<=maximum;value++,index++)
{
float xPos=rect.X+step*index;
float top,bottom;
// The end ticks at minimum and maximum are one pixel longer, toward the bottom when reversed and
// toward the top otherwise.
if(reversed)
{
top=rect.Y+1;
bottom=rect.Bottom-3;
if(value==minimum||value==maximum)bottom++;
}
else
{
top=rect.Y+2;
bottom=rect.Bottom-2;
if(value==minimum||value==maximum)top--;
}
context.GetGraphics().DrawLine(pen,xPos,top,xPos,bottom);
}
}
else
{
int halfHeight=thumbSize.Height/2;
rect.Y+=halfHeight;
rect.Height-=thumbSize.Height;
float step=range==0f?float.MinValue:rect.Height/range;
for(int value=minimum,index=0;value<=maximum;value++,index++)
{
// Same spacing as the horizontal case, measured down the height.
float yPos=rect.Y+step*index;
float left,right;
// Reversed ticks stretch the end ticks one pixel toward the left; otherwise they stretch right.
if(reversed)
{
left=rect.X+2;
right=rect.Right-2;
if(value==minimum||value==maximum)left--;
}
else
{
left=rect.X+1;
right=rect.Right-3;
if(value==minimum||value==maximum)right++;
}
context.GetGraphics().DrawLine(pen,left,yPos,right,yPos);
}
}
}
}

[MethodImpl(MethodImplOptions.NoInlining)]public override void DrawTrackGlyph(GraphicsContext context, RibbonElementState state, ElementColorPalette palette, System.Drawing.Rectangle rect, System.Windows.Forms.Orientation orientation, bool volumeStyle)
{
// The groove is trimmed by one pixel at each end along its length only.
if(orientation==Orientation.Horizontal)
rect.Inflate(-1,0);
else
rect.Inflate(0,-1);
using(Pen borderPen=new Pen(palette.GetElementColor1(state)))
using(Pen highlightPen=new Pen(palette.GetElementColor2(state)))
using(SolidBrush fillBrush=new SolidBrush(palette.GetElementColor3(state)))
{
Graphics graphics=context.GetGraphics();
// Plain groove: the interior is filled inset by one pixel, the top and left edges use colour 1 and
// the right and bottom edges use colour 2.
if(!volumeStyle)
{
graphics.FillRectangle(fillBrush,rect.X+1,rect.Y+1,rect.Width-2,rect.Height-2);
graphics.DrawLines(borderPen,new Point[]{new Point(rect.Right-1,rect.Y),new Point(rect.X,rect.Y),new Point(rect.X,rect.Bottom-1)});
graphics.DrawLines(highlightPen,new Point[]{new Point(rect.Right-1,rect.Y+1),new Point(rect.Right-1,rect.Bottom-1),new Point(rect.X+1,rect.Bottom-1)});
}
else if(orientation==Orientation.Horizontal)
{
// Horizontal volume style is a wedge whose height rises from one pixel at the left to full height
// at the right, filled and then outlined along the same points.
using(new GraphicsScope(graphics))
{
graphics.FillPolygon(fillBrush,new Point[]{new Point(rect.X,rect.Bottom-2),new Point(rect.Right-1,rect.Y),new Point(rect.Right-1,rect.Bottom-1),
new Point(rect.X,rect.Bottom-1),new Point(rect.X,rect.Bottom-2)});
graphics.DrawLines(borderPen,new Point[]{new Point(rect.Right-1,rect.Y),new Point(rect.Right-1,rect.Bottom-1),new Point(rect.X,rect.Bottom-1),new Point(rect.X,rect.Bottom-2),new Point(rect.Right-1,rect.Y)});
}
}
else
{
// Vertical volume style is a wedge spanning the full width at the top and narrowing to the left
// edge at the bottom.
using(new GraphicsScope(graphics))
{
graphics.FillPolygon(fillBrush,new Point[]{new Point(rect.X+1,rect.Bottom-1),new Point(rect.Right-1,rect.Y+1),new Point(rect.X,rect.Y+1),
new Point(rect.X,rect.Bottom-1),new Point(rect.X+1,rect.Bottom-1)});
graphics.DrawLines(borderPen,new Point[]{new Point(rect.Right-1,rect.Y+1),new Point(rect.X,rect.Y+1),new Point(rect.X,rect.Bottom-1),new Point(rect.X+1,rect.Bottom-1),new Point(rect.Right-1,rect.Y+1)});
}
}
}
}

[MethodImpl(MethodImplOptions.NoInlining)]public override void DrawTrackPositionGlyph(GraphicsContext context, RibbonElementState state, ElementColorPalette palette, System.Drawing.Rectangle rect, System.Windows.Forms.Orientation orientation, System.Windows.Forms.TickStyle tickStyle)
{
// A tick style outside the four handled cases leaves these null, and the check after the switch
// then skips drawing.
GraphicsPath outer=null,middle=null,inner=null;
if(orientation==Orientation.Horizontal)
{
switch(tickStyle)
{
case TickStyle.None:
case TickStyle.Both:
// With no ticks or ticks on both sides the thumb is symmetric.
BuildTrackPaths(rect,ref outer,ref middle,ref inner);
break;
case TickStyle.TopLeft:
BuildTopLeftPaths(rect,ref outer,ref middle,ref inner);
break;
case TickStyle.BottomRight:
BuildBottomRightPaths(rect,ref outer,ref middle,ref inner);
break;
}
}
else
{
switch(tickStyle)
{
case TickStyle.None:
case TickStyle.Both:
BuildTrackPaths(rect,ref outer,ref middle,ref inner);
break;
case TickStyle.TopLeft:
BuildLeftPaths(rect,ref outer,ref middle,ref inner);
break;
case TickStyle.BottomRight:
BuildRightPaths(rect,ref outer,ref middle,ref inner);
break;
}
}
if(outer==null||middle==null||inner==null)return;
Graphics graphics=context.GetGraphics();
using(new GraphicsScope(graphics))
using(Pen outerPen=new Pen(palette.GetElementColor1(state)))
using(Pen middlePen=new Pen(palette.GetElementColor2(state)))
{
// Order matters: the middle is filled before its outline, and the inner gradient is painted last
// so it sits on top.
graphics.DrawPath(outerPen,outer);
using(SolidBrush fillBrush=new SolidBrush(palette.GetElementColor3(state)))
{
graphics.FillPath(fillBrush,middle);
}
graphics.DrawPath(middlePen,middle);
// The 90-degree angle runs the gradient from colour 4 to colour 5 top to bottom over the inner
// bounds.
using(LinearGradientBrush gradientBrush=new LinearGradientBrush(inner.GetBounds(),palette.GetElementColor4(state),palette.GetElementColor5(state),90f))
{
graphics.FillPath(gradientBrush,inner);
}
}
outer.Dispose();
middle.Dispose();
inner.Dispose();
}

/// <summary>
/// For rect (0,0,11,21) the middle path uses (1,1,9,19) and the inner rectangle is (3,3,4,14).
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]private void BuildTrackPaths(System.Drawing.Rectangle rect, ref System.Drawing.Drawing2D.GraphicsPath outer, ref System.Drawing.Drawing2D.GraphicsPath middle, ref System.Drawing.Drawing2D.GraphicsPath inner)
{
outer=CreateThumbPath(rect);
rect.Inflate(-1,-1);
middle=CreateThumbPath(rect);
inner=new GraphicsPath();
inner.AddRectangle(new Rectangle(rect.X+2,rect.Y+2,rect.Width-5,rect.Height-5));
}

/// <summary>
/// Outlines the rectangle with the top corners cut by 0.75 px and the bottom corners by a one-pixel
/// diagonal, closing back at the start point.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]private System.Drawing.Drawing2D.GraphicsPath CreateThumbPath(System.Drawing.Rectangle rect)
{
System.Drawing.Drawing2D.GraphicsPath path=new GraphicsPath();path.AddLines(new System.Drawing.PointF[]{new System.Drawing.PointF(rect.X+0.75f,rect.Y),new System.Drawing.PointF(rect.Right-1.75f,rect.Y),
new System.Drawing.PointF(rect.Right-1,rect.Y+0.75f),new System.Drawing.PointF(rect.Right-1,rect.Bottom-2),new System.Drawing.PointF(rect.Right-2,rect.Bottom-1),new System.Drawing.PointF(rect.X+1,rect.Bottom-1),
new System.Drawing.PointF(rect.X,rect.Bottom-2),new System.Drawing.PointF(rect.X,rect.Y+0.75f),new System.Drawing.PointF(rect.X+0.75f,rect.Y)});
return path;}

[MethodImpl(MethodImplOptions.NoInlining)]private void BuildTopLeftPaths(System.Drawing.Rectangle rect, ref System.Drawing.Drawing2D.GraphicsPath outer, ref System.Drawing.Drawing2D.GraphicsPath middle, ref System.Drawing.Drawing2D.GraphicsPath inner)
{
outer=CreateRoundedThumbPath(rect);
rect.Inflate(-1,-1);
middle=CreateRoundedThumbPath(rect);
// The inner rectangle is inset three pixels from the outer one, then loses one more pixel at the
// top while its bottom stays put; e.g. (0,0,11,21) becomes (3,3,5,15), then (3,4,5,14).
rect.Inflate(-2,-2);
rect.Y+=1;
rect.Height-=1;
inner=CreateRoundedThumbPath(rect);
}

[MethodImpl(MethodImplOptions.NoInlining)]private System.Drawing.Drawing2D.GraphicsPath CreateRoundedThumbPath(System.Drawing.Rectangle rect)
{
// The apex sits at the centre, and the slanted sides drop by the same tip distance, so they run at
// 45 degrees; e.g. width 11 gives tip 5, and the sides reach the edges at Y+5.
float tip=rect.Width/2f-0.5f;
System.Drawing.Drawing2D.GraphicsPath path=new System.Drawing.Drawing2D.GraphicsPath();
path.AddLines(new System.Drawing.PointF[]{new System.Drawing.PointF(rect.X+tip,rect.Y),new System.Drawing.PointF(rect.Right-1,rect.Y+tip),new System.Drawing.PointF(rect.Right-1,rect.Bottom-2),new System.Drawing.PointF(rect.Right-2,rect.Bottom-1),
new System.Drawing.PointF(rect.X+1,rect.Bottom-1),new System.Drawing.PointF(rect.X,rect.Bottom-2),new System.Drawing.PointF(rect.X,rect.Y+tip),new System.Drawing.PointF(rect.X+tip,rect.Y)});
return path;
}

[MethodImpl(MethodImplOptions.NoInlining)]private void BuildBottomRightPaths(System.Drawing.Rectangle rect, ref System.Drawing.Drawing2D.GraphicsPath outer, ref System.Drawing.Drawing2D.GraphicsPath middle, ref System.Drawing.Drawing2D.GraphicsPath inner)
{
outer=CreateBottomLeftRoundedPath(rect);
rect.Inflate(-1,-1);
middle=CreateBottomLeftRoundedPath(rect);
rect.Inflate(-2,-2);
// Unlike the top-left case, the extra pixel is taken from the bottom only, with Y unchanged.
rect.Height-=1;
inner=CreateBottomLeftRoundedPath(rect);
}
}
}
