/*
 * Captures one mouse event tied to a CellData owner: its click count, location and pressed
 * buttons. The constructor fills every field once, and all setters are private, so other classes
 * can only read the record after it is built. GetLocationX and GetLocationY read through the
 * Location property rather than the field.
 */
using ReferenceHolders;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Rendering2;

namespace MouseInputs
{
  [Serializable]
  [ComVisible(true)]
  public class MouseInfo
  {
    private CellData owner;
    private int clicks;
    private Point location;
    /// <summary>
    /// MouseButtons is a flags enum, so this can hold several buttons at once, for example Left and
    /// Right pressed together.
    /// </summary>
    private MouseButtons buttons;

    /// <summary>
    /// A mouse event on the row of an item list view that shows owner.
    /// </summary>
    public MouseInfo(CellData owner, int clicks, Point location, MouseButtons buttons)
    {
      // No argument is validated: a null owner, a zero or negative click count and
      // MouseButtons.None are all stored as given.
      this.SetOwner(owner);
      this.SetClicks(clicks);
      this.Location = location;
      this.SetButtons(buttons);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public CellData GetOwner()
    {
      return this.owner;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetOwner(CellData value)
    {
      this.owner = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetClicks()
    {
      return this.clicks;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetClicks(int value)
    {
      this.clicks = value;
    }

    public Point Location
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.location;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] private set
      {
        this.location = value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetLocationX()
    {
      // Point is a struct, so this reads X from the copy that Location returns; for a location of
      // (12, 40) the result is 12.
      return this.Location.X;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetLocationY()
    {
      return this.Location.Y;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public MouseButtons GetButtons()
    {
      return this.buttons;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetButtons(MouseButtons value)
    {
      this.buttons = value;
    }
  }
}
