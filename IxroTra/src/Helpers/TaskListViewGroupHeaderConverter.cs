/*
 * Builds a group header such as "3 of 5 done" from the group's task rows. It counts only rows that
 * the page's unfinished-only switch and search text would show. SearchBar and UnfinishedTaskToggle
 * must be set, otherwise the catch returns an empty header.
 */
using IxroTra.Modules.Tasks.ViewModels;
using Syncfusion.Maui.DataSource.Extensions;
using Syncfusion.Maui.Buttons;
using System.Globalization;

namespace IxroTra.Helpers
{
    public class TaskListViewGroupHeaderConverter : IValueConverter
    {
        public SearchBar SearchBar { get; set; }
        public SfSwitch UnfinishedTaskToggle { get; set; }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is not System.Collections.IEnumerable recordEnumerable)
                    return string.Empty;

                // Copies the group's items into a list of task view models.
                IEnumerable<TaskListItemCellViewModel> records = FunctionalExtensions.ToList<TaskListItemCellViewModel>(FunctionalExtensions.ToList<object>(recordEnumerable));

                var list = records;


                // With the switch on, completed tasks are removed, so the header reads "0 of N
                // done".
                if (UnfinishedTaskToggle.IsOn.Value)
                {
                    list = records.Where(t => !t.IsTaskCompleted).ToList();
                }

                if (!string.IsNullOrEmpty(SearchBar.Text))
                {
                    // Keeps tasks whose code or description contains the search text, ignoring
                    // case.
                    list = list.Where(t => !string.IsNullOrEmpty(t.TaskItem.TaskCode) && t.TaskItem.TaskCode.ToLower().Contains(SearchBar.Text.ToLower()) || 
                    !string.IsNullOrEmpty(t.TaskItem.TaskDescription) && t.TaskItem.TaskDescription.ToLower().Contains(SearchBar.Text.ToLower())).ToList();
                }

                return $"{list.Where(t => t.IsTaskCompleted).Count()} of {list.Count()} done";
            }
            catch (Exception)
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
