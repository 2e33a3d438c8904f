using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

using NORSANEX.Debugging;

namespace NORSANEX.Data.Generic
{
    /// <summary>
    /// This class is mostly used to implement a custom compare function
    /// when sorting a list with the IComparer param of List's Sort method.
    /// 
    /// 
    /// Basic Usage sample:
    /// 
    ///     List<MyObject> list = ...
    ///     list.Sort(new SortDescriptor<MyObject>("NameOfAccessModeInResult")
    ///         { Direction = ListSortDirection.Descending });
    ///     
    ///     Here the "Comparer" will be set according to the default algorithm.
    ///     This Method is also the one you want if you need to change the sort direction.
    ///     
    ///     
    /// Uncommon Usage sample:
    /// 
    ///     List<MyObject> list = ...;
    ///     Func<MyObject, MyObject, SortDescriptor<MyObject>, int> comparer = ... ;
    ///     list.Sort(new SortDescriptor<MyObject>("NameOfAccessModeInResult", comparer)
    ///         { Direction = ListSortDirection.Descending });
    ///     
    ///     Here you use a custom conparer, this method is the one you want if you need to implement
    ///     a more complex algorithm to sort you list, but it implies that if you want to change
    ///     the direction of the sort you will have had to write it into the comparer itself.
    /// </summary>
    public class SortDescriptor<T> : SortDescriptor, IComparer<T>
    {
        /// <summary>
        /// Takes the descriptor itself as third argument so one delegate can read Direction at call
        /// time; stays null when no default comparer could be built.
        /// </summary>
        public Func<T, T, SortDescriptor, int> Comparer { get; private set; }


        /// <summary>
        /// Creates a SortDescriptors whose comparer will correspond to a 'CreateDefaultDescriptor'.
        /// It will use the $descriptorName as the propertyName.
        /// </summary>
        /// <param name="descriptorName">Descriptor's name</param>
        public SortDescriptor(string descriptorName)
            : this(descriptorName, descriptorName)
        {
        }

        /// <summary>
        /// Create a custom compare function.
        /// </summary>
        /// <param name="descriptorName">Descriptor's name</param>
        /// <param name="comparer">Function used to compare two instances.</param>
        public SortDescriptor(string descriptorName, Func<T, T, SortDescriptor, int> comparer)
        {
            // A null name falls back to "Unamed", so Name is never null after construction.
            Name = descriptorName ?? "Unamed";
            Comparer = comparer;
            Direction = ListSortDirection.Ascending;
        }

        /// <summary>
        /// Creates a compare function according to the Default algorithm.
        /// The function relies on the 'CreateDefaultDescriptor' function.
        /// 
        /// Note that if the propertyName cannot be resolved into a default
        /// descriptor, the sorting direction will always resolve to 0.
        /// </summary>
        /// <param name="descriptorName">Descriptor's name</param>
        /// <param name="propertyName">Property's name used to generate a default compare function.</param>
        public SortDescriptor(string descriptorName, string propertyName)
        {
            Name = descriptorName ?? "Unamed";
            // When propertyName is null the descriptor name doubles as the property name; an
            // unresolved property leaves Comparer null.
            Comparer = CreateDefaultDescriptor(propertyName ?? Name);
            Direction = ListSortDirection.Ascending;
        }

        /// <summary>
        /// Compares two objects using the current Compare function.
        /// </summary>
        /// <param name="obj1">First object to compare.</param>
        /// <param name="obj2">Second object to compare.</param>
        /// <returns></returns>
        public override int Compare(object obj1, object obj2)
        {
            // Nulls and a missing comparer compare as equal, so the non-generic path never throws
            // for them and leaves such items unordered.
            if (Comparer == null || obj1 == null || obj2 == null)
                return 0;

            // The casts throw InvalidCastException when either argument is not a T.
            return Comparer((T)obj1, (T)obj2, this);
        }

        public int Compare(T obj1, T obj2)
        {
            // Unlike the object overload there is no null guard on the arguments here; a missing
            // Comparer compares as equal.
            if (Comparer == null)
                return 0;

            return Comparer(obj1, obj2, this);
        }

        /// <summary>
        /// Generates a default compare function for the specified property.
        ///
        /// Note that if the propertyName cannot be resolved into a default
        /// descriptor, null will be returned.
        /// </summary>
        /// <param name="propertyName">Name of the property whose accessors value's will be compared.</param>
        /// <returns></returns>
        public static Func<T, T, SortDescriptor, int> CreateDefaultDescriptor(string propertyName)
        {
            // Only public instance properties are found, and the name match is case sensitive.
            PropertyInfo propInfo = typeof(T).GetProperty(propertyName);

            if (propInfo == null)
            {
                Obbevik.Error("The property named: '" + propertyName + "\nWas not found in  : " + typeof(T));
                return null;
            }

            MethodInfo getAccessor = propInfo.GetGetMethod();

            // The check is on the property's declared return type, so a property typed object
            // fails here even when its values are comparable.
            if (!typeof(IComparable).IsAssignableFrom(getAccessor.ReturnType))
            {
                Obbevik.Error("Could not generate default delagate for the property named: '" + propertyName + "'" +
                           "\nBecause " + typeof(T) + "'" +
                           "\nDoes not implement IComparable...");
                return null;
            }

            // Direction is read from the passed descriptor on every call, so changing Direction
            // after construction takes effect on the next sort.
            return (obj1, obj2, descriptor) =>
            {
                IComparable prop1 = (IComparable)getAccessor.Invoke(obj1, null);
                IComparable prop2 = (IComparable)getAccessor.Invoke(obj2, null);

                if (descriptor.IsAscending())
                {
                    // Ascending puts null values before any non-null value; two nulls are equal.
                    if (prop1 == null || prop2 == null)
                    {
                        if (prop1 == null && prop2 == null)
                            return 0;
                        else if (prop1 == null)
                            return -1;
                        return 1;
                    }

                    return prop1.CompareTo(prop2);
                }
                else
                {
                    // Descending mirrors ascending: nulls go last and the operands are swapped, so
                    // no separate negation is needed.
                    if (prop1 == null || prop2 == null)
                    {
                        if (prop1 == null && prop2 == null)
                            return 0;
                        else if (prop1 == null)
                            return 1;
                        return -1;
                    }


                    // Swapping operands instead of negating the result avoids overflow when
                    // CompareTo returns int.MinValue.
                    return prop2.CompareTo(prop1);
                }
            };
        }

        /// <summary>
        /// Generate a new Comparer based on the default one using the
        /// default algorithm using " 'propertyName' ", but
        /// who's first concern will always be the value returned by
        /// "valueGetter(obj1/2)" will always be equal to "valueMatchingFirst".
        /// </summary>
        /// <param name="propertyName">Name of the property whose accessors value's will be compared.</param>
        /// <param name="valueGetter">Function that returns obj1/2's value (accessors of sort).</param>
        /// <param name="valueMatchingFirst">Value that will always be sorted in first place.</param>
        /// <returns></returns>
        public static Func<T, T, SortDescriptor, int> NewDescriptorHavingAlwaysFirstClause(
            string propertyName, Func<T, object> valueGetter, object valueMatchingFirst)
        {
            // The always-first clause is layered on the default comparer, so an unresolved
            // property yields null here too.
            Func<T, T, SortDescriptor, int> comparer = CreateDefaultDescriptor(propertyName);
            if (comparer == null)
                return null;

            return (obj1, obj2, descriptor) =>
            {
                // Values are compared with object.Equals, so boxed value types and equal strings
                // match valueMatchingFirst.
                if (object.Equals(valueGetter(obj1), valueMatchingFirst))
                {
                    if (object.Equals(valueGetter(obj2), valueMatchingFirst))
                        return 0;

                    // The matching item sorts first whatever the Direction, since this check runs
                    // before the direction-aware comparer.
                    return -1;
                }
                else if (object.Equals(valueGetter(obj2), valueMatchingFirst))
                    return 1;

                return comparer(obj1, obj2, descriptor);
            };
        }
    }
}
