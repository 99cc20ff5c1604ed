/*
 * Yields, lazily as the caller enumerates, the start position of each non-overlapping occurrence
 * of a substring, compared ordinally.
 */
using System;
using System.Collections.Generic;

namespace SELVADEX.APP
{
    /// <summary>
    /// String extensions.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// 获取字符串中所有匹配子串的位置
        /// </summary>
        /// <returns>The indexes.</returns>
        /// <param name="haystack">Haystack.</param>
        /// <param name="needle">Needle.</param>
        public static IEnumerable<int> IndexesOf(
            this string haystack,
            string needle)
        {
            var lastIndex = 0;
            while (true)
            {
                var index = haystack.IndexOf(needle, lastIndex, StringComparison.Ordinal);
                if (index == -1)
                    yield break;

                yield return index;
                // Searching resumes right after the match, so occurrences never overlap; for
                // example "aaaa" with "aa" yields 0 and 2.
                lastIndex = index + needle.Length;
            }
        }
    }
}
