using System;
using System.Reflection;

namespace NORSANEX
{
    /// <summary>
    /// Reads values by name and compares values of any type, as the data filters and sort
    /// descriptors do.
    /// </summary>
    public static class KeyValueCodingExtension
    {
        private const BindingFlags _Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy;

        /// <summary>
        /// Follows a dotted path of property, field or parameterless method names from the source;
        /// null when the source, a step of the path or a name is missing.
        /// </summary>
        public static object ValueForKeyPath(this object source, string keyPath)
        {
            if (keyPath == null)
                return null;

            object value = source;
            foreach (string key in keyPath.Split('.'))
            {
                if (value == null)
                    return null;

                Type type = value.GetType();
                PropertyInfo property = type.GetProperty(key, _Flags);
                FieldInfo field;
                MethodInfo method;

                if (property != null && property.GetIndexParameters().Length == 0)
                    value = property.GetValue(value, null);
                else if ((field = type.GetField(key, _Flags)) != null)
                    value = field.GetValue(value);
                else if ((method = type.GetMethod(key, _Flags, null, Type.EmptyTypes, null)) != null && method.ReturnType != typeof(void))
                    value = method.Invoke(value, null);
                else
                    return null;
            }
            return value;
        }

        /// <summary>
        /// Compares two values: null sorts first, an IComparable source compares with the other
        /// value converted to its type where it can be, anything else compares by its text.
        /// </summary>
        public static int CompareTo(this object source, object value)
        {
            if (source == null || value == null)
                return source == null ? (value == null ? 0 : -1) : 1;

            var comparable = source as IComparable;
            if (comparable != null)
            {
                if (value.GetType() != source.GetType() && value is IConvertible && source is IConvertible)
                {
                    try
                    {
                        value = Convert.ChangeType(value, source.GetType());
                    }
                    catch (Exception)
                    {
                        return string.Compare(source.ToString(), value.ToString(), StringComparison.CurrentCulture);
                    }
                }
                if (value.GetType() == source.GetType())
                    return comparable.CompareTo(value);
            }

            return source.Equals(value) ? 0 : string.Compare(source.ToString(), value.ToString(), StringComparison.CurrentCulture);
        }
    }
}
