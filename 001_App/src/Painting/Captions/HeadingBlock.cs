/*
 * Supplies a caption with no preview image, an empty subtitle and a label taken from a
 * string-table lookup, while passing the heading straight through to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using Bootstrap2;

namespace Painting.Captions
{
  public class HeadingBlock : CaptionBase
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public HeadingBlock(HostContext host) : base(host)
    {
      Bootstrapper.UddkQcJzKm468();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override Image GetPreviewImage()
    {
      // Returns null, so this caption provides no preview image.
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override string GetLabelText()
    {
      return StringTable.CFrA7zMD9sS(74770);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override string GetSubtitle()
    {
      return String.Empty;
    }

    /// <summary>Gets or sets the Heading property.</summary>
    [DefaultValue("Description")]
    public override string Heading
    {
      // DefaultValue marks "Description" as the designer default, so property tools treat that
      // value as unchanged; the accessors add no logic of their own.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Heading;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.Heading = value;
      }
    }
  }
}
