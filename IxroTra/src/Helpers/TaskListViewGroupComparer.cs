/*
 * Orders task groups so the "Site Tasks" group comes before the others. The rest compare by key
 * text, with leading numbers ordered numerically.
 */
using Syncfusion.Maui.DataSource.Extensions;

namespace IxroTra.Helpers
{
    public class TaskListViewGroupComparer : IComparer<GroupResult>
    {
        public int Compare(GroupResult x, GroupResult y)
        {
            try
            {
                var stringsAsNumbersComparer = new StringsAsNumbersComparer();

                string siteTaskKeyValue = "Site Tasks";

                // A null key throws here, and the catch treats the pair as equal.
                string keyX = x.Key.ToString();
                string keyY = y.Key.ToString();

                if(keyX != siteTaskKeyValue  && keyY != siteTaskKeyValue)
                {
                    // Compares the group keys' text in natural number order.
                    return stringsAsNumbersComparer.Compare(keyX, keyY);
                }

                // Reached only when at least one key is "Site Tasks"; if both are, this still
                // returns -1.
                if(keyX == siteTaskKeyValue)
                {
                    return -1;
                }

                if(keyY == siteTaskKeyValue)
                {
                    return 1;
                }

                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
