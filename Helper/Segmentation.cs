using System;
using System.Collections.Generic;

namespace ZALRIVIA.EvriRix.Helper
{
    /// <summary>
    /// 分词
    /// </summary>
    public static class Segmentation
    {
        /// <summary>
        /// 正向最大匹配: from the left, takes the longest word of the dictionary that starts here,
        /// or a single character when none does. Returns null when there is nothing to segment.
        /// </summary>
        public static List<string> SegMMLeftToRight(string source, ref List<string> dictionary)
        {
            if (source == null || dictionary == null)
            {
                return null;
            }
            HashSet<string> words = new HashSet<string>(dictionary);
            int maxLength = 1;
            foreach (string word in dictionary)
            {
                maxLength = Math.Max(maxLength, word.Length);
            }
            List<string> result = new List<string>();
            int start = 0;
            while (start < source.Length)
            {
                int length = Math.Min(maxLength, source.Length - start);
                while (length > 1 && !words.Contains(source.Substring(start, length)))
                {
                    length--;
                }
                result.Add(source.Substring(start, length));
                start += length;
            }
            return result;
        }
    }
}
