/*
 * Turns six native operations (Count, indexer, Add, Insert, RemoveAt, Clear) into a full IList<T>.
 * Every derived member here is a loop over Count and the indexer, so each step costs one native
 * call and nothing is cached.
 */
using System.Collections;
using System.Collections.Generic;

namespace NORSANEX
{
    /// <summary>
    /// The base of the native vectors of plain values (numbers, strings): it makes them work as a
    /// standard IList over the few native calls each vector provides.
    /// </summary>
    public abstract class ValueVectorBase<T> : IList<T>
    {
        public abstract int Count { get; }
        public abstract T this[int index] { get; set; }
        public abstract void Add(T value);
        public abstract void Insert(int index, T value);
        public abstract void RemoveAt(int index);
        public abstract void Clear();

        /// <summary>
        /// Always false: every vector built on this base can be written.
        /// </summary>
        public bool IsReadOnly { get { return false; } }

        public int IndexOf(T value)
        {
            // Linear scan that reads Count again on every pass; for ["a", "b", "a"], IndexOf("a")
            // stops at 0.
            for (int i = 0; i < Count; i++)
            {
                // The default comparer also handles null values, so looking up null in a string
                // vector does not throw.
                if (EqualityComparer<T>.Default.Equals(this[i], value))
                    return i;
            }
            return -1;
        }

        public bool Contains(T value)
        {
            return IndexOf(value) >= 0;
        }

        public bool Remove(T value)
        {
            // Only the first match is removed; for ["a", "b", "a"], Remove("a") leaves ["b", "a"].
            int index = IndexOf(value);
            if (index < 0)
                return false;
            RemoveAt(index);
            return true;
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            for (int i = 0; i < Count; i++)
                array[arrayIndex + i] = this[i];
        }

        public T[] ToArray()
        {
            // Count is read once to size the array; CopyTo then reads it again on each pass of its
            // loop.
            var array = new T[Count];
            CopyTo(array, 0);
            return array;
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
