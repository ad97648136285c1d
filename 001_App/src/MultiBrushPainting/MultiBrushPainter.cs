/*
 * Holds the brushes and pens for a button, and also remembers the pressed and point flags it was
 * last given. ApplyState checks the rectangle and colours through the base matcher, and checks
 * both flags itself. It always stores the new flags before it returns, so the next call is
 * compared against them. Dispose frees all nine drawing objects together, using PrimaryBrush as
 * the sign that they exist.
 */
using System.Drawing;
using RectFiveColorMatching;
using System.Drawing.Drawing2D;

namespace MultiBrushPainting
{
  /// <summary>
  /// Draws a button.
  /// </summary>
  public class MultiBrushPainter : RectFiveColorMatching.RectFiveColorMatcher
  {
    #region Public members
    public LinearGradientBrush PrimaryBrush;
    public LinearGradientBrush SecondaryBrush;
    public LinearGradientBrush TertiaryBrush;
    public LinearGradientBrush QuaternaryBrush;
    public PathGradientBrush CenterBrush;
    public LinearGradientBrush AccentBrush;
    public Pen PrimaryPen;
    public Pen SecondaryPen;
    public Pen TertiaryPen;
    #endregion

    #region Private members
    /// <summary>
    /// Together with pointState, these are the values ApplyState compares against and then
    /// overwrites.
    /// </summary>
    private bool pressedState;
    private bool pointState;
    #endregion

    /// <summary>
    /// Made for the rectangle, colours and flags it is first drawn with.
    /// </summary>
    public MultiBrushPainter(Rectangle sourceRectangle, Color gradientFirstColor, Color gradientSecondColor, Color gradientThirdColor, Color gradientShadowColor, Color backColor, bool pressed, bool point)
      : base(sourceRectangle, gradientFirstColor, gradientSecondColor, gradientThirdColor, gradientShadowColor, backColor)
    {
      this.pressedState = pressed;
      this.pointState = point;
    }

    /// <summary>
    /// Stores the new button state and tells whether the button is unchanged.
    /// </summary>
    public bool ApplyState(Rectangle sourceRectangle, Color gradientFirstColor, Color gradientSecondColor, Color gradientThirdColor, Color gradientShadowColor, Color backColor, bool pressed, bool point)
    {
			// The result stays false unless the rectangle, all five colours and both flags match.
			bool unchanged = false;

			if (MatchesRectAndFiveColors(sourceRectangle, gradientFirstColor, gradientSecondColor, gradientThirdColor, gradientShadowColor, backColor)
				&& this.pressedState == pressed)
			{
				// Only reached when everything else already matches, so here the point flag alone
				// decides the result.
				unchanged = this.pointState == point;
			}

			// Stored even when the result is false. For example, if only point differs, this call
			// returns false, and the same call repeated returns true.
			this.pressedState = pressed;
			this.pointState = point;

			return unchanged;
		}

    /// <summary>
    /// Frees all used resources.
    /// </summary>
    public override void Dispose(bool disposing)
    {
			// PrimaryBrush stands in for the whole set, and nulling the fields keeps a second
			// Dispose from freeing them again.
			if (this.PrimaryBrush != null)
      {
        this.PrimaryBrush.Dispose();
        this.SecondaryBrush.Dispose();
        this.TertiaryBrush.Dispose();
        this.QuaternaryBrush.Dispose();
        this.AccentBrush.Dispose();
        this.CenterBrush.Dispose();

        this.PrimaryPen.Dispose();
        this.SecondaryPen.Dispose();
        this.TertiaryPen.Dispose();

        this.PrimaryBrush = null;
        this.SecondaryBrush = null;
        this.TertiaryBrush = null;
        this.QuaternaryBrush = null;
        this.AccentBrush = null;
        this.CenterBrush = null;

        this.PrimaryPen = null;
        this.SecondaryPen = null;
        this.TertiaryPen = null;
      }

			base.Dispose(disposing);
		}
  }
}
