/*
 * Holds two CellData references and an int index for each, and exposes all four through public
 * getters. All four setters are private, so the values change only from inside the class. Until
 * then both references are null and both indices are zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using App.Rendering2;

namespace PairedLinks
{
  [Serializable]
  [ComVisible(true)]
  public class PairHolder
  {
    private CellData first;
    private CellData second;
    /// <summary>
    /// No check ties firstIndex to first or limits its range; the two are stored independently, and
    /// the same holds for secondIndex and second.
    /// </summary>
    private int firstIndex;
    private int secondIndex;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public CellData GetFirst()
    {
      return this.first;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetFirst(CellData value)
    {
      this.first = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public CellData GetSecond()
    {
      return this.second;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetSecond(CellData value)
    {
      this.second = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetFirstIndex()
    {
      return this.firstIndex;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetFirstIndex(int value)
    {
      this.firstIndex = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetSecondIndex()
    {
      return this.secondIndex;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    private void SetSecondIndex(int value)
    {
      this.secondIndex = value;
    }
  }
}
