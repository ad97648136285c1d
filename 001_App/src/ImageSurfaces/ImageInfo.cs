/*
 * Holds an image together with its size, a visibility flag and an owning CellData, each readable
 * from outside through a getter or property. Every setter is private, so only code inside the
 * class can change these values. Until that happens they keep the field defaults: null owner and
 * image, a zero Size, and visible false.
 */
using ReferenceHolders;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using App.Rendering2;

namespace ImageSurfaces
{
  [Serializable]
  [ComVisible(true)]
  public class ImageInfo
  {
    private CellData owner;
    private Size size;
    private Image image;
    private bool visible;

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

    /// <summary>
    /// Size is a struct, so the getter hands out a copy, and changing that copy does not change the
    /// stored size.
    /// </summary>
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

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public Image GetImage()
    {
      return this.image;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetImage(Image value)
    {
      this.image = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public bool IsVisible()
    {
      return this.visible;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetVisible(bool value)
    {
      this.visible = value;
    }
  }
}
