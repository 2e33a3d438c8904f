// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the native
// objects. A native class with behaviour is a subclass named as the toolkit's class; every other
// object is a plain NObject whose fields answer its getters.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORSANEX.Native
{
    internal class NObject
    {
        /// <summary>
        /// The module's global variables, set and read by their _set and _get entry points.
        /// </summary>
        public static readonly Dictionary<string, object> Globals = new Dictionary<string, object>();

        private readonly Dictionary<string, object> _Fields = new Dictionary<string, object>();

        public string ClassName { get; protected set; }

        public NObject()
        {
            ClassName = GetType().Name;
        }

        public NObject(string className)
        {
            ClassName = className;
        }

        public object Get(string name)
        {
            lock (_Fields)
            {
                object value;
                return _Fields.TryGetValue(name, out value) ? value : null;
            }
        }

        public void Set(string name, object value)
        {
            lock (_Fields)
                _Fields[name] = value;
        }

        /// <summary>
        /// The object's fields, as they are now.
        /// </summary>
        public List<KeyValuePair<string, object>> Fields
        {
            get { lock (_Fields) return _Fields.ToList(); }
        }

        public string Text(string name)
        {
            return Runtime.To<string>(Get(name)) ?? "";
        }

        public long Number(string name)
        {
            return Runtime.To<long>(Get(name));
        }

        /// <summary>
        /// True when the object is of the toolkit class given, or of a class that derives from it.
        /// </summary>
        public bool isKindOfClass(string className)
        {
            var wrapper = typeof(BasicObject).Assembly.GetType("NORSANEX." + ClassName);
            var other = typeof(BasicObject).Assembly.GetType("NORSANEX." + className);
            return ClassName == className || (wrapper != null && other != null && wrapper.IsSubclassOf(other));
        }

        // BasicObject: the stand-in keeps objects alive as long as a pointer names them.
        public void retain() { }
        public void release() { }
        public void dispose() { }
    }

    /// <summary>
    /// A smart pointer: its pointer holds the object it points to.
    /// </summary>
    internal class AutoPointer : NObject
    {
        public object Target { get; private set; }

        public AutoPointer() : base("AutoPointer") { }

        public AutoPointer(object target) : this()
        {
            Target = target is AutoPointer ? ((AutoPointer)target).Target : target;
        }

        public object __ref__() { return Target; }
        public object unsafePointer() { return Target; }
        public bool isNull() { return Target == null; }
        public bool isNotNull() { return Target != null; }
    }

    /// <summary>
    /// A vector, of objects or of plain values.
    /// </summary>
    internal class Vector : NObject
    {
        public readonly List<object> Items;

        public Vector() : base("Vector") { Items = new List<object>(); }

        public Vector(IEnumerable<object> items) : this() { Items.AddRange(items); }

        public Vector(Vector other) : this(other.Items) { }

        public ulong count() { lock (Items) return (ulong)Items.Count; }
        public object objectAtIndex(ulong index) { lock (Items) return index < (ulong)Items.Count ? Items[(int)index] : null; }
        public object firstObject() { lock (Items) return Items.FirstOrDefault(); }
        public object lastObject() { lock (Items) return Items.LastOrDefault(); }
        public bool containsObject(object o) { lock (Items) return Items.Contains(o); }
        public ulong indexOfObject(object o) { lock (Items) { int i = Items.IndexOf(o); return i < 0 ? ulong.MaxValue : (ulong)i; } }
        public Vector indexesOfObject(object o)
        {
            lock (Items)
                return new Vector(Enumerable.Range(0, Items.Count).Where(i => Equals(Items[i], o)).Select(i => (object)(ulong)i));
        }
        public void addObject(object o) { lock (Items) Items.Add(o); }
        public void removeObjectAtIndex(ulong index) { lock (Items) if (index < (ulong)Items.Count) Items.RemoveAt((int)index); }
        public void insertObjectAtIndex(object o, ulong index) { lock (Items) Items.Insert((int)Math.Min(index, (ulong)Items.Count), o); }
        public void replaceObjectAtIndex(object o, ulong index) { lock (Items) if (index < (ulong)Items.Count) Items[(int)index] = o; }
        public void removeAllObjects() { lock (Items) Items.Clear(); }

        // std::vector of values
        public int size() { return (int)count(); }
        public void Add(object value) { addObject(value); }
        public void Clear() { removeAllObjects(); }
        public object getitem(int index) { lock (Items) return Items[index]; }
        public void setitem(int index, object value) { lock (Items) Items[index] = value; }
        public void RemoveAt(int index) { removeObjectAtIndex((ulong)index); }
        public void Insert(int index, object value) { insertObjectAtIndex(value, (ulong)index); }
    }

    /// <summary>
    /// A map, of objects or of plain values, keyed by numbers or strings.
    /// </summary>
    internal class Map : NObject
    {
        public readonly Dictionary<object, object> Items = new Dictionary<object, object>();

        public Map() : base("Map") { }

        public Map(Map other) : this() { foreach (var pair in other.Items) Items[pair.Key] = pair.Value; }

        public Vector allKeys() { lock (Items) return new Vector(Items.Keys); }
        public Vector allValues() { lock (Items) return new Vector(Items.Values); }
        public ulong count() { lock (Items) return (ulong)Items.Count; }
        public bool keyExists(object key) { lock (Items) return Items.ContainsKey(key); }
        public object _objectForKey(object key) { lock (Items) { object o; return Items.TryGetValue(key, out o) ? o : null; } }
        public void setObjectForKey(object o, object key) { lock (Items) Items[key] = o; }
        public void removeObjectForKey(object key) { lock (Items) Items.Remove(key); }
        public void removeObjectsForKeys(Vector keys) { lock (Items) foreach (var key in keys.Items) Items.Remove(key); }
        public void removeAllObjects() { lock (Items) Items.Clear(); }

        // std::map of values
        public int size() { return (int)count(); }
        public object getitem(object key) { return _objectForKey(key); }
        public void setitem(object key, object value) { setObjectForKey(value, key); }
        public bool ContainsKey(object key) { return keyExists(key); }
        public bool Remove(object key) { lock (Items) return Items.Remove(key); }
        public void Clear() { removeAllObjects(); }
    }
}
