using System;
using System.Linq;
using System.Reflection;

namespace NORSANEX
{
    /// <summary>
    /// Finds methods by the signature of a model delegate: same parameter types and same return
    /// type as the model's method.
    /// </summary>
    public static class ReflectionExtension
    {
        private static MethodInfo _FindMethodFromModel(Type type, Delegate model, string name, BindingFlags flags)
        {
            if (type == null || model == null)
                return null;

            var modelMethod = model.Method;
            var types = modelMethod.GetParameters().Select(p => p.ParameterType).ToArray();
            var method = type.GetMethod(name ?? modelMethod.Name, flags | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);

            return (method != null && method.ReturnType == modelMethod.ReturnType) ? method : null;
        }

        /// <summary>
        /// The instance method of the source named name (the model's own name when null) whose
        /// signature is the model's, or null.
        /// </summary>
        public static MethodInfo GetMethodFromModel(this object source, Delegate model, string name = null)
        {
            return source == null ? null : _FindMethodFromModel(source.GetType(), model, name, BindingFlags.Instance);
        }

        public static bool ImplementsModelMethod(this object source, Delegate model, string name = null)
        {
            return source.GetMethodFromModel(model, name) != null;
        }

        /// <summary>
        /// The static method of the type named name (the model's own name when null) whose
        /// signature is the model's, or null.
        /// </summary>
        public static MethodInfo GetStaticMethodFromModel(this Type source, Delegate model, string name = null)
        {
            return _FindMethodFromModel(source, model, name, BindingFlags.Static);
        }

        public static bool IsTypeOrSubclassOf(this Type source, Type type)
        {
            return source != null && type != null && (source == type || source.IsSubclassOf(type));
        }
    }
}
