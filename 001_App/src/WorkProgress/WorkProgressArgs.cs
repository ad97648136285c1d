/*
 * Adds a Progress value to background-work event arguments. Outside code can read it, but the
 * private setter means only code inside the class can assign it. The constructor passes the work
 * argument straight to DoWorkEventArgs.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WorkProgress
{
  public partial class WorkProgressArgs : DoWorkEventArgs
  {
    /// <summary>
    /// Backing store for Progress; it is zero until something inside the class sets it.
    /// </summary>
    private int fvwUnQ1gAF8;

    public WorkProgressArgs(object argument) : base(argument)
    {
    }

    public int Progress
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.fvwUnQ1gAF8;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      private set
      {
        this.fvwUnQ1gAF8 = value;
      }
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
  }
}
