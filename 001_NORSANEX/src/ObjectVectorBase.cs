namespace NORSANEX
{
    /// <summary>
    /// <para>The base object which all vector objects should inherit from. This provides the
    /// easiest way to use any vector object in a foreach (C#) or for (Python) loop as it hides all the
    /// details, making a vector object work exactly as if it was a standard container.</para>
    /// 
    /// <para>This object also provides some extended/helper methods to make use of the container easier.</para>
    /// </summary>
    public abstract class ObjectVectorBase<T> : System.Collections.IEnumerable, System.Collections.IEnumerator where T : class
    {
        protected ObjectVectorBase()
        {
        }

        /// <summary>Returns the count of objects within the container</summary>
        public abstract ulong count();

        /// <summary>Returns the object at the index or raises exception if out of bounds</summary>
        public abstract T objectAtIndex(ulong index);

        /// <summary>
        /// <para>Returns the C# enumerator for this object - in actual fact returns itself.</para>
        /// 
        /// <para>Do not call this directly - use either with a foreach loop.</para>
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            // Returning this means the vector holds a single shared cursor, so two loops over the
            // same vector at once interfere with each other.
            Reset();
            return this;
        }

        /// <summary>Returns the current or null</summary>
        public virtual object Current
        {
            get
            {
                // not yet started
                if (_Index < 0)
                {
                    return null;
                }
                
                // Reads the element again from the container on every access, so no copy is held
                // between calls.
                return objectAtIndex((ulong)_Index);
            }
        }

        /// <summary>Sets the current based on the next index</summary>
        public virtual bool MoveNext()
        {
            if (0 < count())
            {
                // A negative index means the loop has not started; otherwise the step is allowed
                // only while a later element exists, so an empty vector yields nothing.
                if ((0 > _Index) || ((ulong)_Index < count()-1))
                {
                    _Index += 1;
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>Returns the iterator to its starting position</summary>
        public virtual void Reset()
        {
            // Sets the cursor back to before the first element, which is the state a new object
            // starts in.
            _Index = -1;
        }

        /// <summary>Returns a generic list of the object type - useful for LINQ queries and lambda functions</summary>
        public virtual System.Collections.Generic.List<T> ToList()
        {
            System.Collections.Generic.List<T> l = new System.Collections.Generic.List<T>();
            
            // Uses the shared cursor, which is reset each time an enumerator is requested, so a
            // second call or a later foreach on the same object starts again from the first
            // element.
            foreach (T o in this)
            {
                l.Add(o);
            }
            
            return l;
        }

        // iterator is -1 when uninitialised
        private long _Index = -1;
    }
}
