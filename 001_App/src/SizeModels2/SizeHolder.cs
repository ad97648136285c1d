/*
 * Pairs a CellData reference with a Size, both readable from outside but writable only inside the
 * class, through the private SetHandle and the private Size setter.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using App.Rendering2;

namespace SizeModels2
{
  [Serializable]
  [ComVisible(true)]
  public class SizeHolder
  {
    private CellData handle;
    /// <summary>
    /// Defaults to Size.Empty, with width and height zero, until it is set.
    /// </summary>
    private Size size;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public CellData GetHandle()
    {
      return this.handle;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetHandle(CellData value)
    {
      this.handle = value;
    }

    public Size Size
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.size;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] private set
      {
        this.size = value;
      }
    }
  }
}
