using System;

/// <summary>
/// The grid's tooltip: its flags, the window it belongs to and its text (CellGridView.EnsureToolTip
/// fills it and hands it to Native2.NativeMethods.UpdateToolTip).
/// </summary>
internal class ToolTipState
{
    public int Flags;

    public IntPtr OwnerHandle;

    public string Text;
}
