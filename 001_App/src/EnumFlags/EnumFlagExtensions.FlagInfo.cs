using System;
using System.Runtime.CompilerServices;

namespace EnumFlags
{
    public static partial class EnumFlagExtensions
    {
        private partial class FlagInfo
        {
            /// <summary>
            /// Holds the flag value as an unsigned number when the enum's underlying type is the unsigned
            /// long type, else as a signed one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FlagInfo(object value, Type enumType)
            {
                if (GetUnderlyingType(enumType) == ULongType)
                    ULongValue = Convert.ToUInt64(value);
                else
                    LongValue = Convert.ToInt64(value);
            }
        }
    }
}
