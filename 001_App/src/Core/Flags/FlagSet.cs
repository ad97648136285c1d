/*
 * Integer bit mask whose add and remove calls return only the bits they changed.
 */
namespace Core.Flags
{
  public struct FlagSet
  {
    private int value;

    public int GetValue() => this.value;

    public void SetValue(int newValue) => this.value = newValue;

    public int AddFlags(int flags)
    {
      int previous = this.value;
      this.value |= flags;
      // Old XOR new keeps just the changed bits: value 5 with flags 3 becomes 7 and returns 2.
      return previous ^ this.value;
    }

    public int RemoveFlags(int flags)
    {
      int previous = this.value;
      this.value &= ~flags;
      return previous ^ this.value;
    }

    /// <summary>
    /// True only when every requested bit is set, so zero flags always yields true.
    /// </summary>
    public bool HasFlags(int flags) => (this.value & flags) == flags;
  }
}
