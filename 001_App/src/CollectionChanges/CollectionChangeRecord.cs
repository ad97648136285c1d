/*
 * Records one change to a collection as an action paired with the CellData item it affects. Both
 * values are set only at construction, because the Action setter and SetItem are private, so other
 * classes can read a record but not alter it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using App.Rendering2;

namespace CollectionChanges
{
  [Serializable]
  [ComVisible(true)]
  public class CollectionChangeRecord
  {
    private CollectionChangeAction action;
    private CellData item;

    public CollectionChangeAction Action
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.action;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] private set
      {
        this.action = value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public CellData GetItem()
    {
      return this.item;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetItem(CellData value)
    {
      this.item = value;
    }

    /// <summary>
    /// Stores the action first and then the item, with no checks, so a null item is kept as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CollectionChangeRecord(CollectionChangeAction action, CellData item)
    {
      this.Action = action;
      this.SetItem(item);
    }
  }
}
