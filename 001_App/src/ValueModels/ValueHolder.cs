/*
 * Holds one int value that outside code reads through GetValue; SetValue is private, so only the
 * class can change it, and it starts at zero.
 */
using ReferenceHolders;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValueModels
{
  [Serializable]
  [ComVisible(true)]
  public class ValueHolder
  {
    private int value;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetValue()
    {
      return this.value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetValue(int newValue)
    {
      this.value = newValue;
    }
  }
}
