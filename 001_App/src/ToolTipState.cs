using System;

/// <summary>
/// The grid's tooltip state, handed to Native2.NativeMethods.UpdateToolTip.
/// </summary>
public class ToolTipState
{
    public int Flags;

    public IntPtr OwnerHandle;

    public string Text;
}
