using System;
using System.Collections.Generic;
using System.Linq;

namespace DiffMatchPatch {
    /// <summary>
    /// Contains extension methods to replace
    /// those present in the Java framework.
    /// </summary>
    internal static class CompatibilityExtensions {
        /// <summary>
        /// Removes a range of items from the list and inserts the given objects in its place.
        /// </summary>
        /// <param name="input">List to amend</param>
        /// <param name="start">Index of first item to remove.</param>
        /// <param name="count">Number of items to remove</param>
        /// <param name="objects">Objects to insert immediately in list.</param>
        /// <returns>The removed items.</returns>
        public static List<T> Splice<T>(this List<T> input, int start, int count, params T[] objects) {
            // Copied before removal so the removed items can be returned. For [a,b,c,d], Splice(1,
            // 2, x) leaves [a,x,d] and returns [b,c].
            List<T> deletedPortion = input.GetRange(start, count);
            input.RemoveRange(start, count);
            input.InsertRange(start, objects);
            return deletedPortion;
        }

        /// <summary>
        /// end is exclusive: ("hello", 1, 3) gives "el". If end is less than begin, Substring
        /// throws.
        /// </summary>
        public static string JavaSubstring(this string s, int begin, int end) {
            return s.Substring(begin, end - begin);
        }
    }
}
