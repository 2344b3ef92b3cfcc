// Stand-in for MvvmCross (binding): helpers on non-generic sequences.
using System.Collections;

namespace MvvmCross.Binding.Extensions
{
    public static class MvxEnumerableExtensions
    {
        public static int Count(this IEnumerable enumerable)
        {
            if (enumerable == null)
                return 0;
            if (enumerable is ICollection collection)
                return collection.Count;
            var count = 0;
            var enumerator = enumerable.GetEnumerator();
            while (enumerator.MoveNext())
                count++;
            return count;
        }

        public static object ElementAt(this IEnumerable enumerable, int position)
        {
            if (enumerable is IList list)
                return list[position];
            var enumerator = enumerable.GetEnumerator();
            for (var i = 0; i <= position; i++)
                enumerator.MoveNext();
            return enumerator.Current;
        }
    }
}
