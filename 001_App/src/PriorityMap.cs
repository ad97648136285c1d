using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A map that keeps its entries in the order they were put in (or inserted at a position), so
/// the segment queue can read "the next one" by position and still look entries up by key.
/// </summary>
public class PriorityMap<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
{
    private readonly List<KeyValuePair<TKey, TValue>> entries = new List<KeyValuePair<TKey, TValue>>();
    private readonly Dictionary<TKey, TValue> lookup = new Dictionary<TKey, TValue>();

    public int Count { get { return entries.Count; } }

    /// <summary>The value at a position in the map's order.</summary>
    public TValue this[int position] { get { return entries[position].Value; } }

    public IEnumerable<TValue> Values
    {
        get
        {
            foreach (KeyValuePair<TKey, TValue> entry in entries) yield return entry.Value;
        }
    }

    public void Add(TKey key, TValue value)
    {
        lookup.Add(key, value);
        entries.Add(new KeyValuePair<TKey, TValue>(key, value));
    }

    public void Insert(int position, TKey key, TValue value)
    {
        lookup.Add(key, value);
        entries.Insert(position, new KeyValuePair<TKey, TValue>(key, value));
    }

    public void RemoveAt(int position)
    {
        lookup.Remove(entries[position].Key);
        entries.RemoveAt(position);
    }

    public bool Remove(TKey key)
    {
        if (!lookup.Remove(key)) return false;
        entries.RemoveAt(entries.FindIndex(e => EqualityComparer<TKey>.Default.Equals(e.Key, key)));
        return true;
    }

    public bool ContainsKey(TKey key) { return lookup.ContainsKey(key); }

    /// <summary>Puts the entries in key order.</summary>
    public void Sort()
    {
        Comparer<TKey> comparer = Comparer<TKey>.Default;
        entries.Sort((a, b) => comparer.Compare(a.Key, b.Key));
    }

    public void Clear()
    {
        entries.Clear();
        lookup.Clear();
    }

    public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() { return entries.GetEnumerator(); }

    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
}
