using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NORSANEX.Extensions
{
    public static class EnumerableExtension
    {
        /// <summary>
        /// The text of each item, joined by the separator.
        /// </summary>
        public static string Join(this IEnumerable source, string separator)
        {
            return source == null ? "" : string.Join(separator, source.Cast<object>());
        }

        /// <summary>
        /// The items of a non-generic list that are of type T, in order.
        /// </summary>
        public static List<T> ToList<T>(this IList source)
        {
            return source == null ? new List<T>() : source.OfType<T>().ToList();
        }

        /// <summary>
        /// The items of the list that are of type B, in order.
        /// </summary>
        public static List<B> ConvertList<A, B>(this List<A> source) where B : A
        {
            return source == null ? null : source.OfType<B>().ToList();
        }
    }
}
