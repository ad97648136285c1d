/*
 * Wraps a control list so that, while AllowChanges is false, any call that would really change its
 * contents throws NotSupportedException, and while it is true every call goes straight to the base
 * list. Add and AddRange refuse whenever the list is locked. Remove, RemoveByKey and Clear refuse
 * only when there is something to remove, so calls that would change nothing stay silent. Static
 * helpers beside it forward to a startup routine, return fixed booleans, or clear a collection
 * passed in as an object.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Bootstrap2;

namespace ControlGuards
{
  public partial class ControlCollectionGuard : ControlLists.ControlList
  {
    /// <summary>
    /// Hidden from the designer property grid and from editor completion lists, so it does not show
    /// up as a normal designer property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public bool AllowChanges
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.YWqNijR78Cg;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.YWqNijR78Cg = value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Add(Control a)
    {
      if (this.AllowChanges)
      {
        base.Add(a);
      }
      else
      {
        // While locked this throws for any argument, including a control that is already in the
        // list.
        throw new NotSupportedException(StringTable.CFrA7zMD9sS(218932));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void AddRange(Control[] a)
    {
      if (this.AllowChanges)
      {
        base.AddRange(a);
      }
      else
      {
        // Refused whenever locked, even when the array is empty and nothing would be added.
        throw new NotSupportedException(StringTable.CFrA7zMD9sS(218932));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Remove(Control a)
    {
      if (this.AllowChanges)
      {
        base.Remove(a);
      }
      else if (this.Contains(a))
      {
        // Only a control that is really present triggers the error; removing an absent control
        // while locked does nothing and raises nothing.
        throw new NotSupportedException(StringTable.CFrA7zMD9sS(218932));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void RemoveByKey(string a)
    {
      if (this.AllowChanges)
      {
        base.RemoveByKey(a);
      }
      else if (this.ContainsKey(a))
      {
        // Same rule as Remove, by key: an unknown key while locked is silently ignored.
        throw new NotSupportedException(StringTable.CFrA7zMD9sS(218932));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Clear()
    {
      if (this.AllowChanges)
      {
        base.Clear();
      }
      else if (this.Count > 0)
      {
        // Clearing an already empty list while locked is let through as a no-op.
        throw new NotSupportedException(StringTable.CFrA7zMD9sS(218932));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime()
    {
      Bootstrapper.UddkQcJzKm468();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ReturnTrue()
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ReturnFalse()
    {
      return false;
    }

    /// <summary>
    /// The cast means a non-collection argument throws InvalidCastException, and null gets past the
    /// cast but throws NullReferenceException at Clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ClearControlCollection(object a)
    {
      ((Control.ControlCollection) a).Clear();
    }
  }
}
