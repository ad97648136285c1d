/*
 * Holds one sort term: a property name and whether it sorts descending. Both constructors and the
 * Name setter reject a null or whitespace-only name with an ArgumentException and store the name
 * trimmed; default(SortKey) bypasses these checks and leaves the name null.
 */
using AEUl6yGgPi4hpshiaytN;
using System;
using System.Runtime.CompilerServices;

#pragma warning disable
namespace SortModel
{
    public struct SortKey
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SortKey(string name)
        {
            // Null and blank names throw the same exception, and this one-argument form always
            // starts ascending.
            if (name == null)
            {
                throw new ArgumentException(StringTable.CFrA7zMD9sS(16952));
            }
            if (name.Trim().Length == 0)
            {
                throw new ArgumentException(StringTable.CFrA7zMD9sS(16952));
            }
            this.name = name.Trim();
            this.descending = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SortKey(string name, bool descending)
        {
            if ((name == null) || (name.Trim().Length == 0))
            {
                throw new ArgumentException(StringTable.CFrA7zMD9sS(16952));
            }
            // TrimObject returns the same trimmed string as the other constructor, so both forms
            // store equal names for equal input.
            this.name = (string)TrimObject(name);
            this.descending = descending;
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                {
                    throw new ArgumentException(StringTable.CFrA7zMD9sS(16952));
                }
                // The length is taken after trimming, so a name made only of spaces is rejected.
                if (GetNameLength(value.Trim()) == 0)
                {
                    throw new ArgumentException(StringTable.CFrA7zMD9sS(16952));
                }
                this.name = value.Trim();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsDescending()
        {
            // EmitComparison reads this to decide whether to negate a key's result.
            return this.descending;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDescending(bool descending)
        {
            // SortKey is a struct, so calling this on a copy, such as an array element read into a
            // local, leaves the original unchanged.
            this.descending = descending;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNameLength(object value)
        {
            return ((string)value).Length;
        }

        private string name;

        private bool descending;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimObject(object value)
        {
            return ((string)value).Trim();
        }
    }
}
