// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the handle
// table that gives native objects their pointers, and the dispatch that runs an entry point on the
// native object it names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NORSANEX.Native
{
    /// <summary>
    /// Maps fake pointers to managed objects, giving each object one handle found by reference
    /// identity; handles start above 0x10000 and step by 0x10, so the first is 0x10010. Ref marks a
    /// handle borrowed, and Free then never removes it. Own counts owners, and Free removes an
    /// object only once its count reaches zero and it was never borrowed. The Call, Static and New
    /// entry points first swap each HandleRef argument for its object. They then pick the first
    /// public method of that name whose parameters take the arguments, converting primitives and
    /// enums, and cache the candidates by type, name and binding flags. Failing that, an NObject
    /// reads its field when given no argument and writes it when given one. A static name ending in
    /// _get or _set reads or writes Globals under the name without that suffix. Exceptions are left
    /// pending in SWIGPendingException and the call returns null or IntPtr.Zero, which To turns
    /// into the type's default.
    /// </summary>
    internal static class Runtime
    {
        private class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        private static readonly object _Lock = new object();
        private static readonly Dictionary<IntPtr, object> _Objects = new Dictionary<IntPtr, object>();
        private static readonly Dictionary<object, IntPtr> _Handles = new Dictionary<object, IntPtr>(new ReferenceComparer());
        private static readonly Dictionary<IntPtr, int> _Owners = new Dictionary<IntPtr, int>();
        private static readonly HashSet<IntPtr> _Borrowed = new HashSet<IntPtr>();
        private static long _NextHandle = 0x10000;

        // ---------------------------------------------------------------- handles

        /// <summary>
        /// An object has one pointer, as a native object has one address, however often it is
        /// handed out: the wrappers compare objects by their pointers.
        /// </summary>
        private static IntPtr _Handle(object o)
        {
            IntPtr handle;
            if (!_Handles.TryGetValue(o, out handle))
            {
                _Handles[o] = handle = new IntPtr(_NextHandle += 0x10);
                _Objects[handle] = o;
            }
            return handle;
        }

        /// <summary>
        /// The pointer of a borrowed object, which stays valid for the life of the process.
        /// </summary>
        public static IntPtr Ref(object o)
        {
            if (o == null)
                return IntPtr.Zero;
            lock (_Lock)
            {
                IntPtr handle = _Handle(o);
                _Borrowed.Add(handle);
                return handle;
            }
        }

        /// <summary>
        /// The pointer of an object given to an owner, which frees it with the delete entry point;
        /// it stays valid while an owner holds it or once it was borrowed.
        /// </summary>
        public static IntPtr Own(object o)
        {
            if (o == null)
                return IntPtr.Zero;
            lock (_Lock)
            {
                IntPtr handle = _Handle(o);
                int owners;
                _Owners.TryGetValue(handle, out owners);
                _Owners[handle] = owners + 1;
                return handle;
            }
        }

        public static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (_Lock)
            {
                object o;
                return _Objects.TryGetValue(handle, out o) ? o : null;
            }
        }

        public static T Get<T>(HandleRef handle) where T : class
        {
            return Get(handle.Handle) as T;
        }

        public static void Free(HandleRef handle)
        {
            lock (_Lock)
            {
                int owners;
                object o;
                if (!_Owners.TryGetValue(handle.Handle, out owners) || !_Objects.TryGetValue(handle.Handle, out o))
                    return;
                _Owners[handle.Handle] = --owners;
                if (owners > 0 || _Borrowed.Contains(handle.Handle))
                    return;
                _Owners.Remove(handle.Handle);
                _Objects.Remove(handle.Handle);
                _Handles.Remove(o);
            }
        }

        // ---------------------------------------------------------------- dispatch

        /// <summary>
        /// Runs the member named <paramref name="name"/> of the object behind self; see Invoke.
        /// </summary>
        public static T Call<T>(HandleRef self, string name, params object[] args)
        {
            return To<T>(_Invoke(Get(self.Handle), name, args));
        }

        public static void CallVoid(HandleRef self, string name, params object[] args)
        {
            _Invoke(Get(self.Handle), name, args);
        }

        public static IntPtr CallPtr(HandleRef self, bool own, string name, params object[] args)
        {
            return Pointer(_Invoke(Get(self.Handle), name, args), own);
        }

        public static T Static<T>(string className, string name, params object[] args)
        {
            return To<T>(_InvokeStatic(className, name, args));
        }

        public static void StaticVoid(string className, string name, params object[] args)
        {
            _InvokeStatic(className, name, args);
        }

        public static IntPtr StaticPtr(string className, bool own, string name, params object[] args)
        {
            return Pointer(_InvokeStatic(className, name, args), own);
        }

        /// <summary>
        /// Makes a native object of the class: through its constructor that takes the arguments,
        /// or as a plain object that keeps them.
        /// </summary>
        public static IntPtr New(string className, params object[] args)
        {
            try
            {
                args = args.Select(_Resolve).ToArray();
                Type type = NativeType(className);
                if (type != null)
                {
                    foreach (var ctor in type.GetConstructors())
                    {
                        object[] converted;
                        if (_TryBind(ctor.GetParameters(), args, out converted))
                            return Own(ctor.Invoke(converted));
                    }
                }
                return Own(new NObject(className));
            }
            catch (Exception e)
            {
                NORSANEXToolKitPINVOKE.SWIGPendingException.Set(e is TargetInvocationException ? e.InnerException : e);
                return IntPtr.Zero;
            }
        }

        public static IntPtr Pointer(object o, bool own)
        {
            return own ? Own(o) : Ref(o);
        }

        public static Type NativeType(string className)
        {
            var type = typeof(Runtime).Assembly.GetType("NORSANEX.Native." + className);
            if (type != null)
                return type;
            if (className.EndsWith("_AutoPointer"))
                return typeof(AutoPointer);
            if (className.EndsWith("_Vector") || className.EndsWith("_ObjectVector"))
                return typeof(Vector);
            if (className.EndsWith("_Map") || className.EndsWith("_ObjectMap"))
                return typeof(Map);
            return null;
        }

        /// <summary>
        /// Calls the public method of that name whose parameters take the arguments. An NObject
        /// with no such method answers from its fields: a call without argument reads the field
        /// of that name, a call with one argument writes it. Anything else answers the default.
        /// A native exception is left pending for the wrapper to throw.
        /// </summary>
        private static object _Invoke(object target, string name, object[] args)
        {
            if (target == null)
                return null;
            try
            {
                args = args.Select(_Resolve).ToArray();
                object[] converted;
                var method = _FindMethod(target.GetType(), name, args, BindingFlags.Instance, out converted);
                if (method != null)
                    return method.Invoke(target, converted);

                var o = target as NObject;
                if (o != null)
                {
                    if (args.Length == 0)
                        return o.Get(name);
                    if (args.Length == 1)
                        o.Set(name, args[0]);
                }
            }
            catch (Exception e)
            {
                NORSANEXToolKitPINVOKE.SWIGPendingException.Set(e is TargetInvocationException ? e.InnerException : e);
            }
            return null;
        }

        private static object _InvokeStatic(string className, string name, object[] args)
        {
            try
            {
                args = args.Select(_Resolve).ToArray();
                Type type = NativeType(className);
                object[] converted = null;
                var method = type == null ? null : _FindMethod(type, name, args, BindingFlags.Static, out converted);
                if (method != null)
                    return method.Invoke(null, converted);
                if (args.Length == 1 && name.EndsWith("_set"))
                    NObject.Globals[name.Substring(0, name.Length - 4)] = args[0];
                else if (args.Length == 0 && name.EndsWith("_get"))
                {
                    object value;
                    return NObject.Globals.TryGetValue(name.Substring(0, name.Length - 4), out value) ? value : null;
                }
            }
            catch (Exception e)
            {
                NORSANEXToolKitPINVOKE.SWIGPendingException.Set(e is TargetInvocationException ? e.InnerException : e);
            }
            return null;
        }

        private static readonly Dictionary<string, MethodInfo[]> _Methods = new Dictionary<string, MethodInfo[]>();

        private static MethodInfo _FindMethod(Type type, string name, object[] args, BindingFlags flags, out object[] converted)
        {
            MethodInfo[] candidates;
            string key = type.FullName + "." + name + "/" + flags;
            lock (_Methods)
            {
                if (!_Methods.TryGetValue(key, out candidates))
                    _Methods[key] = candidates = type.GetMethods(flags | BindingFlags.Public | BindingFlags.FlattenHierarchy).Where(m => m.Name == name).ToArray();
            }
            foreach (var method in candidates)
            {
                if (_TryBind(method.GetParameters(), args, out converted))
                    return method;
            }
            converted = null;
            return null;
        }

        private static bool _TryBind(ParameterInfo[] parameters, object[] args, out object[] converted)
        {
            converted = null;
            if (args.Length > parameters.Length || parameters.Skip(args.Length).Any(p => !p.IsOptional))
                return false;
            var values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                if (i >= args.Length)
                {
                    values[i] = parameters[i].DefaultValue;
                    continue;
                }
                Type type = parameters[i].ParameterType;
                object arg = args[i];
                if (arg == null)
                {
                    if (type.IsValueType)
                        return false;
                }
                else if (!type.IsInstanceOfType(arg))
                {
                    if (!(arg is IConvertible) || !(type.IsPrimitive || type.IsEnum))
                        return false;
                    arg = type.IsEnum ? Enum.ToObject(type, Convert.ToInt64(arg)) : Convert.ChangeType(arg, type);
                }
                values[i] = arg;
            }
            converted = values;
            return true;
        }

        private static object _Resolve(object arg)
        {
            return arg is HandleRef ? Get(((HandleRef)arg).Handle) : arg;
        }

        public static T To<T>(object value)
        {
            if (value == null)
                return default(T);
            if (value is T)
                return (T)value;
            if (typeof(T) == typeof(string))
                return (T)(object)value.ToString();
            if (value is Enum)
                value = Convert.ToInt64(value);
            try
            {
                return (T)Convert.ChangeType(value, typeof(T));
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
