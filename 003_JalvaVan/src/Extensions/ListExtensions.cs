using System.Collections.Generic;

namespace JalvaVan.Extensions
{
    public static class ListExtensions
    {
        /// <summary>
        /// Runs the action on each element in enumeration order, walking the sequence once; a null
        /// source throws when the foreach starts.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, System.Action<T> action)
        {
            foreach (T element in source)
            {
                action(element);
            }
        }
    }
}
