using System.Runtime.InteropServices;

namespace App.Native.Unions
{
    /// <summary>
    /// The value of an engine object variable, read or written by name (NativeHandle).
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct ValueUnion
    {
        [FieldOffset(0)]
        public int IntValue;

        [FieldOffset(0)]
        public float FloatValue;

        [FieldOffset(0)]
        public long TimeValue;
    }
}
