using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DictionaryEnumeration
{
    /// <summary>
    /// Adapts a generic dictionary's enumerator to the non-generic IDictionaryEnumerator contract,
    /// so each item is exposed as a boxed DictionaryEntry.
    /// </summary>
    public class DictionaryEnumerator<TKey, TValue> : IDictionaryEnumerator, IEnumerator, IDisposable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            enumerator.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DictionaryEnumerator(IDictionary<TKey, TValue> value)
        {
            // The enumerator is taken once here, so Reset and MoveNext follow the inner
            // enumerator's rules, including any failure if the dictionary changes during
            // enumeration.
            enumerator = value.GetEnumerator();
        }

        private readonly IEnumerator<KeyValuePair<TKey, TValue>> enumerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            enumerator.Reset();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MoveNext()
        {
            return enumerator.MoveNext();
        }

        public DictionaryEntry Entry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var current = enumerator.Current;
                return new DictionaryEntry(current.Key, current.Value);
            }
        }

        public object Key
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return enumerator.Current.Key; }
        }

        public object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return enumerator.Current.Value; }
        }

        /// <summary>
        /// Returns a DictionaryEntry rather than the KeyValuePair, because non-generic dictionary
        /// consumers cast Current to DictionaryEntry.
        /// </summary>
        public object Current
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Entry; }
        }
    }
}
