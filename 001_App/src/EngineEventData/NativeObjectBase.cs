using System;
using System.Runtime.InteropServices;

namespace EngineEventData
{
    /// <summary>
    /// Base of the engine event arguments: holds the sender and the event's value, read back
    /// through GetValue() as a time, a float or a flag.
    /// </summary>
    public class NativeObjectBase
    {
        private EventValue value;

        private readonly nint instance;

        internal NativeObjectBase(VariantUnion value, nint instance)
        {
            this.instance = instance;
        }

        protected NativeObjectBase()
        {
        }

        protected NativeObjectBase(long ticks)
        {
            value.Time.Ticks = ticks;
        }

        internal nint Instance()
        {
            return instance;
        }

        internal EventValue GetValue()
        {
            return value;
        }

        [StructLayout(LayoutKind.Explicit)]
        internal struct EventValue
        {
            [FieldOffset(0)]
            public TimeValue Time;

            [FieldOffset(0)]
            public FloatValue Float;

            [FieldOffset(0)]
            public IntValue Boolean;

            [FieldOffset(0)]
            public IntValue Flag;
        }

        internal struct TimeValue
        {
            public long Ticks;
        }

        internal struct FloatValue
        {
            public float Value;
        }

        internal struct IntValue
        {
            public int Value;
        }
    }
}
