/*
 * Registers four bindable properties on the task list cell, so XAML can bind an edit command that
 * takes a cell view model, the owning list view model, and two flags.
 */
using Prism.Commands;
using IxroTra.Modules.Tasks.ViewModels;

namespace IxroTra.Modules.Tasks.Views.CustomControl
{
    public partial class TaskListItemCell : ViewCell, IDisposable
    {
        /// <summary>
        /// Defaults to null, and two-way mode lets a command set on the cell flow back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty EditCommandProperty =
            BindableProperty.Create("EditCommand", typeof(DelegateCommand<TaskListItemCellViewModel>), typeof(TaskListItemCell), null, BindingMode.TwoWay);

        public static readonly BindableProperty ParentViewModelProperty =
            BindableProperty.Create("ParentViewModel", typeof(TaskListViewModel), typeof(TaskListItemCell), null);

        /// <summary>
        /// Defaults to true when no binding supplies a value.
        /// </summary>
        public static readonly BindableProperty HistoryNavigationProperty =
            BindableProperty.Create("HistoryNavigation", typeof(bool), typeof(TaskListItemCell), true);

        public static readonly BindableProperty CanMarkTaskDoneProperty =
            BindableProperty.Create("CanMarkTaskDone", typeof(bool), typeof(TaskListItemCell), true);
    }
}
