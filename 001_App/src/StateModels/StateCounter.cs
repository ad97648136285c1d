/*
 * Observable state subclass exposing one read-only integer value through a getter the JIT may not
 * inline.
 */
using System.Runtime.CompilerServices;

namespace StateModels
{
    public class StateCounter : ObservableStates.ObservableStateBase
    {
        public int CurrentValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.currentValue; }
        }

        private int currentValue;
    }
}
