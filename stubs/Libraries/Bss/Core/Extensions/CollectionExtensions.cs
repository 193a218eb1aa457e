// Stand-in of the maker's collection helpers.
using System.Collections.Generic;
using System.Linq;

namespace Bss.Core.Extensions
{
    public static class CollectionExtensions
    {
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source) => source == null || !source.Any();

        public static bool IsNullOrEmpty(this string source) => string.IsNullOrEmpty(source);

        public static void AddRange<T>(this ICollection<T> source, IEnumerable<T> items)
        {
            foreach (var item in items)
                source.Add(item);
        }

        /// <summary>
        /// Null items just clear the collection.
        /// </summary>
        public static void ClearAndReplace<T>(this ICollection<T> source, IEnumerable<T> items)
        {
            source.Clear();
            if (items != null)
                source.AddRange(items);
        }
    }
}
