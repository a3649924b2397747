/*
 * Builds a group header such as "2 of 5 done" from the items in a group. It counts only the rows
 * that the page's unfinished-only toggle and search bar let through. SearchBar and
 * UnfinishedTaskToggle must be set before Convert runs. If they are not, the resulting exception
 * is caught and an empty header is returned. Conversion works in one direction only.
 */
using IxroTra.Models.Helpers;
using IxroTra.Mobile.Common.Constants;
using IxroTra.Mobile.TaskModule.ViewModels;
using Syncfusion.DataSource.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace IxroTra.Mobile.TaskModule.Helpers
{
    public class TaskListViewGroupHeaderConverter : IValueConverter
    {
        public SearchBar SearchBar { get; set; }
        public Switch UnfinishedTaskToggle { get; set; }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                IEnumerable list = value as IEnumerable;
                if (list == null)
                    return string.Empty;

                // Every item is treated as a task row, and any failure here gives an empty header.
                IEnumerable<TaskListItemCellViewModel> tasks = list.ToList<object>().ToList<TaskListItemCellViewModel>();

                if (UnfinishedTaskToggle.IsToggled)
                {
                    // With the toggle on, only unfinished tasks remain, so the header always reads
                    // 0 done, e.g. "0 of 3 done".
                    tasks = tasks.Where(t => !t.IsTaskCompleted).ToList();
                }

                if (!string.IsNullOrEmpty(SearchBar.Text))
                {
                    // Matching ignores case and looks for the search text inside the code or the
                    // description, so a task with both fields empty never matches.
                    tasks = tasks.Where(t => (!string.IsNullOrEmpty(t.TaskItem.TaskCode) && t.TaskItem.TaskCode.ToLower().Contains(SearchBar.Text.ToLower()))
                                                || (!string.IsNullOrEmpty(t.TaskItem.TaskDescription) && t.TaskItem.TaskDescription.ToLower().Contains(SearchBar.Text.ToLower()))
                                       ).ToList();
                }
                // For example, five visible tasks of which two are completed give "2 of 5 done".
                return string.Format("{0} of {1} done", tasks.Where(t => t.IsTaskCompleted).Count(), tasks.Count());

            }
            catch (Exception e)
            {
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
