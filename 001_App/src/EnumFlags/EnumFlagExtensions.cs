/*
 * Adds, removes and tests bit flags on any enum value by widening it to a 64-bit integer. Each
 * method builds a FlagInfo from the operand and the enum's runtime type, then reads LongValue or
 * else ULongValue. SetFlag and ClearFlag parse the combined number back into that enum type
 * through its decimal string.
 */
using System;
using System.Runtime.CompilerServices;
using Metadata.Resolution;

namespace EnumFlags
{
    public static partial class EnumFlagExtensions
    {
        /// <summary>
        /// Sets the enum fields (only used for [Flags]).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T SetFlag<T>(this Enum flags, T append)
        {
            var type = flags.GetType();
            object value = flags;
            var info = new FlagInfo(append, type);
            // When FlagInfo sets neither value, value stays the boxed flags and Enum.Parse reads
            // back its own name string, so the input comes back unchanged.
            if (info.LongValue.HasValue)
            {
                // Example: flags 5 with append 2 gives 5 | 2 = 7, and Enum.Parse turns "7" into
                // the enum value 7.
                value = Convert.ToInt64(flags) | info.LongValue.Value;
            }
            else if (info.ULongValue.HasValue)
            {
                value = Convert.ToUInt64(flags) | info.ULongValue.Value;
            }
            // The unboxing cast needs T to be the enum type of flags, object or Enum; any other T
            // throws InvalidCastException.
            return (T)Enum.Parse(type, value.ToString());
        }
        /// <summary>
        /// Unsets the enum fields (only used for [Flags]).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ClearFlag<T>(this Enum flags, T remove)
        {
            var type = flags.GetType();
            object value = flags;
            var info = new FlagInfo(remove, type);
            if (info.LongValue.HasValue)
            {
                // Example: 7 & ~2 = 5; bits already clear stay clear.
                value = Convert.ToInt64(flags) & ~info.LongValue.Value;
            }
            else if (info.ULongValue.HasValue)
            {
                value = Convert.ToUInt64(flags) & ~info.ULongValue.Value;
            }
            return (T)Enum.Parse(type, value.ToString());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ContainsFlags<T>(this Enum flags, T check)
        {
            var type = flags.GetType();
            var info = new FlagInfo(check, type);
            // True only when every bit of check is present: flags 7 with check 6 gives 6 == 6,
            // check 8 gives 0 != 8. A zero check is always true; it is false when FlagInfo sets
            // neither value.
            return info.LongValue.HasValue
              ? (Convert.ToInt64(flags) & info.LongValue.Value) == info.LongValue.Value
              : info.ULongValue.HasValue && (Convert.ToUInt64(flags) & info.ULongValue.Value) == info.ULongValue.Value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool LacksFlags<T>(this Enum flags, T value)
        {
            // True when at least one bit of value is missing, not only when all are absent.
            return !ContainsFlags(flags, value);
        }
        private partial class FlagInfo
        {
            /// <summary>
            /// Runs Prepare first, then resolves LongType and ULongType from TokenResolver handles.
            /// </summary>
            static FlagInfo()
            {
                Prepare();
                LongType = Type.GetTypeFromHandle(TokenResolver.GetTypeHandle(16777521));
                ULongType = Type.GetTypeFromHandle(TokenResolver.GetTypeHandle(16777338));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Type GetUnderlyingType(Type enumType)
            {
                return Enum.GetUnderlyingType(enumType);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Prepare()
            {
                Diagnostics2.Startup2.Log();
            }
            private static Type LongType;
            private static Type ULongType;
            public long? LongValue;
            public ulong? ULongValue;
        }
    }
}
