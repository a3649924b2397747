/*
 * Orders list groups by key with StringsAsNumbersComparer, except that the group keyed "Site
 * Tasks" is placed ahead of every other group.
 */
using Syncfusion.DataSource.Extensions;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Constants;
using System;
using System.Collections.Generic;

namespace IxroTra.Mobile.TaskModule.Helpers
{
    public class TaskListViewGroupComparer : IComparer<GroupResult>
    {
        public int Compare(GroupResult x, GroupResult y)
        {
            try
            {
                var comparer = new StringsAsNumbersComparer();
                string siteTaskKey = "Site Tasks";
                // A null group or null key throws here, which the catch below turns into 0.
                string key_x = x.Key.ToString();
                string key_y = y.Key.ToString();
                if (key_x != siteTaskKey && key_y != siteTaskKey)
                {
                    // Compares the keys read above in natural string order.
                    return comparer.Compare(key_x, key_y);
                }
                else
                {
                    // The Site Tasks group goes before whichever key it is compared with.
                    if (key_x == siteTaskKey)
                        return -1;

                    if (key_y == siteTaskKey)
                        return 1;
                    return 0;
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a null key, makes the two groups compare as equal.
                return 0;
            }
        }
    }
}
