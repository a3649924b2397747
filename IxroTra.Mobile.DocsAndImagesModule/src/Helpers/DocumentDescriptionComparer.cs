using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace IxroTra.Mobile.DocsAndImagesModule.Helpers
{
    /// <summary>
    /// Orders work order document descriptions so numeric names come first, then groups names that
    /// differ only by a "(n)" suffix in suffix order.
    /// </summary>
    public class DocumentDescriptionComparer : IComparer<string>
    {
        /// <summary>
        /// Compares two document descriptions, their orders should be: 
        /// 1. both strings are numeric values
        /// 2. one string is numeric
        /// 
        /// If the above is false, follow the regex rule to split the 
        /// string and return difference between index, if the index is 0, 
        /// then consider it as greater than other parameter
        /// 
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        public int Compare(string s1, string s2)
        {
            // Both strings are numeric, handle differently
            if (IsNumeric(s1, out int word1Index) && IsNumeric(s2, out int word2Index))
            {
                // Numeric names sort by value, so "2" precedes "10". The subtraction can overflow
                // for values near int.MaxValue and int.MinValue.
                return word1Index - word2Index;
            }

            // Move strings whose value is digit to the front
            if (IsNumeric(s1, out int _))
            {
                // A numeric name always sorts before a non-numeric one.
                return -1;
            }

            if (IsNumeric(s2, out int _))
            {
                return 1;
            }

            // Split based on ()
            Regex regex = new Regex(@"\((?<index>\d+)\)");

            // Only the first "(digits)" group counts, so "a (2) (3)" is compared by 2.
            var match1 = regex.Match(s1);
            var match2 = regex.Match(s2);

            // On a failed match Index and Length are 0, so Remove leaves the string unchanged.
            string cleanStr1 = s1.Remove(match1.Index, match1.Length),
                   cleanStr2 = s2.Remove(match2.Index, match2.Length);

            // Only names equal apart from the suffix compare by suffix. For example, "Photo (3)"
            // against "Photo (12)" gives 3 - 12 = -9.
            if (cleanStr1 == cleanStr2)
            {
                if (match1.Success && match2.Success)
                {
                    return Convert.ToInt32(match1.Groups["index"]?.Value) -
                        Convert.ToInt32(match2.Groups["index"]?.Value);
                }
                else if (match1.Success)
                {
                    // A name with a suffix sorts after the same name without one, so "Photo"
                    // precedes "Photo (1)".
                    return 1;
                }
                else if (match2.Success)
                {
                    return -1;
                }
            }

            // All other pairs fall back to a case-insensitive ordinal-culture comparison of the
            // full strings.
            return string.Compare(s1, s2, true);
        }

        public bool IsNumeric(string value, out int result)
        {
            return int.TryParse(value, out result);
        }
    }
}
