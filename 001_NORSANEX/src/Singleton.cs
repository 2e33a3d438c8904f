/*
 * Provides lazily created instances, one per type. Singleton<T>.GetInstance builds T on the first
 * call through its non-public parameterless constructor, found by reflection, inside a lock with a
 * second null check, and caches it in a static field of each closed generic type. Singleton
 * supplies the usual Dispose and finalizer pair, which here only sets a flag.
 */
using System;
using System.Reflection;
using System.Threading;

namespace NORSANEX
{
    /// <summary>
    /// This is more abstract Singleton class to help detecting errors, but it's not useful to implement
    /// singleton in a subclass.
    /// </summary>
	public abstract class Singleton : IDisposable
	{
        protected Singleton()
        {
        }

        ~Singleton()
        {
            Dispose(false);
        }

        /// <summary>
        /// Runs Dispose(true) and then suppresses finalization, so the finalizer's Dispose(false)
        /// does not follow.
        /// </summary>
        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }       

        bool _Disposed;

        protected virtual void Dispose(bool disposing) 
         {        
            if (!_Disposed)
            {
                _Disposed = true; 
            }
        }
	}

    public abstract class Singleton<T> : Singleton where T : class
    {
        // Always use this
        public static T GetInstance() 
        {
            // Checked first without the lock; the volatile field lets later callers skip locking
            // once the instance exists.
            if (_SharedInstance == null) 
            {
                bool lockTaken = false;
                Object threadSafe = null;
                try
                {
                    // The lockTaken overload makes the finally block call Exit only if the lock
                    // was actually acquired. threadSafe remembers which object was locked.
                    Monitor.Enter(threadSafe = _Sync, ref lockTaken);
                    // Checked again because another thread may have created the instance while
                    // this one waited for the lock.
                    if (_SharedInstance == null) 
                    {
                        // Only non-public instance constructors with no parameters are searched. A
                        // class with only public constructors therefore fails with the first
                        // exception, while a protected parameterless constructor, such as
                        // TypeSerializerByConverter's, is found.
                        ConstructorInfo constructorInfo = typeof(T).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, 
                                                            null, new Type[0], null); 
                        if (constructorInfo == null) 
                        { 
                                throw new Exception("Cannot get constructor for child class of Singleton"); 
                        } 
                        if (constructorInfo.IsPublic) 
                        { 
                            throw new Exception("Constructor of Singleton class must not be public"); 
                        } 
                        if (constructorInfo.GetParameters().GetLength(0) > 0) 
                        { 
                            throw new Exception("Constructor of Singleton class must not have parameters"); 
                        } 
                        _SharedInstance = (T)constructorInfo.Invoke(new object[0]);
                    }
                } finally 
                { 
                    if(lockTaken) Monitor.Exit(threadSafe); 
                } 
            } 
            return _SharedInstance; 
        }

        public static T Instance { get { return GetInstance(); } }

        /// <summary>
        /// Runs once per closed type, so each T gets its own instance field and lock object.
        /// </summary>
        static Singleton()
        { 
            _SharedInstance = null;
            _Sync = new Object();
        }

        private static volatile T _SharedInstance;

        private static Object _Sync;

        bool _Disposed;

        protected override void Dispose(bool disposing) 
        {        
            if (!_Disposed)
            {
                _Disposed = true;
            }
        }

        protected Singleton()
        {
        }
    }
}
