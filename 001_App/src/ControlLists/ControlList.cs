/*
 * Extends the WinForms child-control collection so controls can be added, removed and cleared
 * through static helpers that take plain objects and cast them back. Each public method passes
 * this collection to one of those helpers, which then call the base Add, Remove, Count or indexer.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
namespace ControlLists;

public class ControlList : Control.ControlCollection
{
    public ControlList(Control owner)
        : base(owner)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public void AddControl(Control control)
    {
        InvokeAdd(this, control);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void RemoveControl(Control control)
    {
        InvokeRemove(this, control);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public void ClearControls()
    {
        // Walks from the last index down to zero, because each removal shifts later controls one
        // place left; with three controls it removes index 2, then 1, then 0.
        for (int index = GetCount(this) - 1; index >= 0; index--)
        {
            RemoveControl((Control)GetControlAt(this, index));
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InvokeAdd(object collection, object control)
    {
        ((Control.ControlCollection)collection).Add((Control)control);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InvokeRemove(object collection, object control)
    {
        ((Control.ControlCollection)collection).Remove((Control)control);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetCount(object collection)
    {
        // Count is read through ArrangedElementCollection, the base of ControlCollection; any
        // other object here throws InvalidCastException.
        return ((ArrangedElementCollection)collection).Count;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetControlAt(object collection, int index)
    {
        return ((Control.ControlCollection)collection)[index];
    }
}
