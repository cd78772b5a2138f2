/*
 * Adds in-place sorting by a Comparison delegate to IList and IList<T>, plus an OrderBy overload
 * that takes one. ComparisonComparer adapts the delegate to both generic and non-generic
 * IComparer, because ArrayList.Sort needs the non-generic form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DallaNex.Server.Services.Dao
{

    public static class SortExtensions
    {
        public static void Sort<T>(this IList<T> list, Comparison<T> comparison)
        {
            // The cast throws when the list does not also implement non-generic IList.
            // ArrayList.Adapter sorts the underlying list in place, and the sort is not stable, so
            // equal elements may change order.
            ArrayList.Adapter((IList)list).Sort(new ComparisonComparer<T>(comparison));
        }

        public static void Sort<T>(this IList list, Comparison<T> comparison)
        {
            ArrayList.Adapter(list).Sort(new ComparisonComparer<T>(comparison));
        }

        public static IEnumerable<T> OrderBy<T>(this IEnumerable<T> list, Comparison<T> comparison)
        {
            // Unlike the in-place Sort, this is LINQ's deferred, stable ordering, and the source
            // list is left unchanged.
            return list.OrderBy(t => t, new ComparisonComparer<T>(comparison));
        }
    }

    public class ComparisonComparer<T> : IComparer<T>, IComparer
    {
        private readonly Comparison<T> _comparison;

        public ComparisonComparer(Comparison<T> comparison)
        {
            _comparison = comparison;
        }

        public int Compare(T x, T y)
        {
            return _comparison(x, y);
        }

        public int Compare(object o1, object o2)
        {
            // The casts throw InvalidCastException when an element is not a T.
            return _comparison((T)o1, (T)o2);
        }
    }
}
