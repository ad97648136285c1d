/*
 * Event data carrying one reference-type item and its integer index, both fixed at construction.
 */
using System;

namespace Data.Selection
{
  public class ItemEventArgs<T> : EventArgs where T : class
  {
    private T item;

    private int index;

    public ItemEventArgs(T item, int index)
    {
      this.item = item;
      this.index = index;
    }

    public T GetItem() => this.item;

    public int GetIndex() => this.index;
  }
}
