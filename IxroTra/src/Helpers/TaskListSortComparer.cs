/*
 * Orders task rows with unfinished before completed and unbilled before billed, then by task
 * detail with leading numbers compared numerically. Non-task items compare as equal.
 */
using IxroTra.Modules.Tasks.ViewModels;

namespace IxroTra.Helpers
{
    public class TaskListSortComparer : IComparer<object>
    {
        public int Compare(object x, object y)
        {
            try
            {
                if (x is not TaskListItemCellViewModel taskX || y is not TaskListItemCellViewModel taskY)
                {
                    return 0;
                }

                var stringsAsNumbersComparer = new StringsAsNumbersComparer();

                // bool.CompareTo places false before true, so each key puts the false state first.
                int result = taskX.IsTaskCompleted.CompareTo(taskY.IsTaskCompleted);

                if (result == 0)
                {
                    result = taskX.IsBilled.CompareTo(taskY.IsBilled);
                }

                if (result == 0)
                {
                    result = stringsAsNumbersComparer.Compare(taskX.TaskDetail, taskY.TaskDetail);
                }

                return result;
            }
            catch (Exception)
            {
                // Any exception leaves the pair treated as equal.
                return 0;
            }
        }
    }
}
