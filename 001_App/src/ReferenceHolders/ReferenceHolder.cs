/*
 * Wraps one CellData reference that outside code reads through GetTarget; SetTarget is private, so
 * only the class itself can change it, and it starts as null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using App.Rendering2;

namespace ReferenceHolders
{
  [Serializable]
  [ComVisible(true)]
  public class ReferenceHolder
  {
    private CellData target;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public CellData GetTarget()
    {
      return target;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetTarget(CellData value)
    {
      target = value;
    }
  }
}
