/*
 * Orders task rows so that unfinished tasks come before completed ones, then unbilled before
 * billed, then by task detail using StringsAsNumbersComparer. It accepts untyped items, and any
 * failure makes the pair compare as equal.
 */
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.TaskModule.ViewModels;
using System;
using System.Collections.Generic;

namespace IxroTra.Mobile.TaskModule.Helpers
{
    public class TaskListSortComparer : IComparer<object>
    {
        public int Compare(object x, object y)
        {
            try
            {
                TaskListItemCellViewModel task_x = x as TaskListItemCellViewModel;
                TaskListItemCellViewModel task_y = y as TaskListItemCellViewModel;

                // An item that is not a task row compares equal to anything.
                if (task_x == null || task_y == null)
                    return 0;

                var comparer = new StringsAsNumbersComparer();

                // bool.CompareTo puts false before true, so an unfinished task against a completed
                // one gives -1 and sorts first.
                int isTaskCompleteComparison = task_x.IsTaskCompleted.CompareTo(task_y.IsTaskCompleted);
                if (isTaskCompleteComparison == 0)
                {
                    isTaskCompleteComparison = task_x.IsBilled.CompareTo(task_y.IsBilled);
                }

                if (isTaskCompleteComparison == 0)
                {
                    isTaskCompleteComparison = comparer.Compare(task_x.TaskDetail, task_y.TaskDetail);
                }
                return isTaskCompleteComparison;
            }
            catch (Exception e)
            {
                return 0;
            }
        }
    }
}
