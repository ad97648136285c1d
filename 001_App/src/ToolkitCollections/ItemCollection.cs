namespace ToolkitCollections
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Data.Selection;

    /// <summary>
    /// A typed list of toolkit items (pages, children of a split sequence, menu entries) that reports
    /// what is inserted and removed.
    /// </summary>
    public class ItemCollection<T> : IList<T>, IList where T : class
    {
        private readonly List<T> items = new List<T>();

        public event EventHandler<ItemEventArgs<T>> Inserted;

        public event EventHandler<ItemEventArgs<T>> Removed;

        public int Count
        {
            get { return items.Count; }
        }

        public T this[int index]
        {
            get { return items[index]; }
            set
            {
                RemoveAt(index);
                Insert(index, value);
            }
        }

        /// <summary>
        /// The first item whose text is the given name, or null.
        /// </summary>
        public virtual T this[string name]
        {
            get
            {
                foreach (T item in items)
                {
                    if (item.ToString() == name)
                        return item;
                }
                return null;
            }
        }

        public void Add(T item)
        {
            Insert(items.Count, item);
        }

        public void AddRange(T[] range)
        {
            foreach (T item in range)
                Add(item);
        }

        public void Insert(int index, T item)
        {
            items.Insert(index, item);
            OnInserted(item, index);
        }

        public bool Remove(T item)
        {
            int index = items.IndexOf(item);
            if (index < 0)
                return false;
            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            T item = items[index];
            items.RemoveAt(index);
            OnRemoved(item, index);
        }

        public void Clear()
        {
            while (items.Count > 0)
                RemoveAt(items.Count - 1);
        }

        public bool Contains(T item)
        {
            return items.Contains(item);
        }

        public int IndexOf(T item)
        {
            return items.IndexOf(item);
        }

        public T[] ToArray()
        {
            return items.ToArray();
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            items.CopyTo(array, arrayIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        protected virtual void OnInserted(T item, int index)
        {
            Inserted?.Invoke(this, new ItemEventArgs<T>(item, index));
        }

        protected virtual void OnRemoved(T item, int index)
        {
            Removed?.Invoke(this, new ItemEventArgs<T>(item, index));
        }

        bool ICollection<T>.IsReadOnly
        {
            get { return false; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }

        object IList.this[int index]
        {
            get { return items[index]; }
            set { this[index] = (T)value; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)items).SyncRoot; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        int IList.Add(object value)
        {
            Add((T)value);
            return items.Count - 1;
        }

        bool IList.Contains(object value)
        {
            return value is T && Contains((T)value);
        }

        int IList.IndexOf(object value)
        {
            return value is T ? IndexOf((T)value) : -1;
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (T)value);
        }

        void IList.Remove(object value)
        {
            if (value is T)
                Remove((T)value);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }
    }
}
