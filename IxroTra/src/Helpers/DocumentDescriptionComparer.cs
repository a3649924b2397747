/*
 * Orders document descriptions with pure integers first, in numeric order, then text, and empty or
 * null values last. Text that differs only by a parenthesized number such as "(2)" is ordered by
 * that number, with the unnumbered form first. Anything else falls back to a case-insensitive
 * comparison.
 */
using System.Text.RegularExpressions;

namespace IxroTra.Helpers
{
    public class DocumentDescriptionComparer : IComparer<string>
    {

        public int Compare(string s1, string s2)
        {
            var returnValue = 0;
            if (string.IsNullOrEmpty(s1) && string.IsNullOrEmpty(s2))
            {
                return returnValue;
            }

            if (string.IsNullOrEmpty(s1))
            {
                return 1;
            }

            if (string.IsNullOrEmpty(s2))
            {
                return -1;
            }

            int val1;
            int val2;
            var s1IsNumeric = IsNumeric(s1, out val1);
            var s2IsNumeric = IsNumeric(s2, out val2);

            if (s1IsNumeric && s2IsNumeric)
            {
                // When both are integers, the difference gives the order; for example 3 and 10
                // yield -7.
                return (val1 - val2);
            }
            else if (s1IsNumeric)
            {
                return -1;
            }
            else if (s2IsNumeric)
            {
                return 1;
            }
            Regex regex = new Regex(@"\((?<index>\d+)\)");
            var m1 = regex.Match(s1);
            var m2 = regex.Match(s2);
            // When there is no match, the match has index and length zero, so the string is left
            // unchanged.
            var s1WithoutIndex = s1.Remove(m1.Index, m1.Length);
            var s2WithoutIndex = s2.Remove(m2.Index, m2.Length);

            if (s1WithoutIndex == s2WithoutIndex)
            {
                // For example "Scan(2)" and "Scan(10)" both strip to "Scan", giving 2 - 10 = -8.
                // "Scan(1)" against "Scan" returns 1, which places the plain one first.
                if (m1.Success && m2.Success)
                    return Convert.ToInt32(m1.Groups["index"]?.Value) - Convert.ToInt32(m2.Groups["index"]?.Value);
                else if (m1.Success)
                    return 1;
                else if (m2.Success)
                    return -1;
            }

            // compare simple case insensitive
            return String.Compare(s1, s2, true);
        }

        public bool IsNumeric(string value, out int result)
        {
            return int.TryParse(value, out result);
        }
    }
}
