using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Painting
{
    public interface IBackgroundPainter
    {
        /// <summary>
        /// Receives the state returned from a previous call and returns the state to pass next
        /// time, so callers keep the returned IDisposable and dispose it when painting ends.
        /// </summary>
        IDisposable DrawBack(PaintContexts.PaintContext context, Rectangle bounds, GraphicsPath path, BackgroundProperties.IBackgroundStyle style, TextDrawing.BarOrientation orientation, Styling4.RenderContext renderContext, IDisposable state);
    }
}

namespace StateEvents
{
    public delegate void StateChangedEventHandler(Object sender, CellMouseEvents.CellMouseEventArgs e);
}

namespace Collections2
{
    /// <summary>
    /// Keys keep insertion order, so every member can be reached both by key and by zero-based
    /// position.
    /// </summary>
    public interface IOrderedMap<TKey, TValue> : IDictionary<TKey, TValue>,
        ICollection<KeyValuePair<TKey, TValue>>, IEnumerable<KeyValuePair<TKey, TValue>>,
        IOrderedDictionary, IDictionary, ICollection, IEnumerable
    {
        /// <summary>
        /// Positional indexer; declared with new to hide the object-typed IOrderedDictionary
        /// indexer so callers get TValue.
        /// </summary>
        new TValue this[int index] { get; set; }
        new TValue this[TKey key] { get; set; }

        new int Count { get; }
        new ICollection<TKey> Keys { get; }
        new ICollection<TValue> Values { get; }

        /// <summary>
        /// The new members hide the non-generic IDictionary and ICollection versions, so typed
        /// callers bind here without casts.
        /// </summary>
        new void Add(TKey key, TValue value);

        new void Clear();

        /// <summary>
        /// Inserting at a position shifts every later entry up by one, so earlier results of
        /// IndexOf for those keys go stale.
        /// </summary>
        void Insert(int index, TKey key, TValue value);

        int IndexOf(TKey key);

        bool ContainsValue(TValue value);

        bool ContainsValue(TValue value, IEqualityComparer<TValue> comparer);

        new bool ContainsKey(TKey key);

        new IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator();

        new bool Remove(TKey key);

        new void RemoveAt(int index);

        new bool TryGetValue(TKey key, out TValue value);

        TValue GetValue(TKey key);

        void SetValue(TKey key, TValue value);

        KeyValuePair<TKey, TValue> GetItem(int index);

        void SetItem(int index, TValue value);
    }
}
