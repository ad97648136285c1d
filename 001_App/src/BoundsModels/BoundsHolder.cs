/*
 * Holds one Rectangle that callers read through GetBounds and replace through SetBounds; the
 * constructor also routes its argument through SetBounds.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BoundsModels
{
  [Serializable]
  [ComVisible(true)]
  public class BoundsHolder
  {
    /// <summary>
    /// Rectangle is a value type, so GetBounds returns a copy, and changing that copy leaves the
    /// stored bounds unchanged.
    /// </summary>
    private Rectangle bounds;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public Rectangle GetBounds()
    {
      return this.bounds;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetBounds(Rectangle value)
    {
      this.bounds = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BoundsHolder(Rectangle bounds)
    {
      this.SetBounds(bounds);
    }
  }
}
