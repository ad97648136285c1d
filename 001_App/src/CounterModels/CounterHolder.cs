/*
 * Holds one int count that outside code can read through GetCount but not change, because SetCount
 * is private.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CounterModels
{
  [Serializable]
  [ComVisible(true)]
  public class CounterHolder
  {
    /// <summary>
    /// Starts at zero, the default for an int field.
    /// </summary>
    private int count;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetCount()
    {
      return this.count;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetCount(int value)
    {
      this.count = value;
    }
  }
}
