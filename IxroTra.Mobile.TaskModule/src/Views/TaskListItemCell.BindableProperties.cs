/*
 * Registers the bindable properties of a task list cell so a page can bind an edit command, the
 * owning list view model and two boolean flags onto each cell, with defaults for any left unbound.
 */
namespace IxroTra.Mobile.TaskModule.Views {
using System;
using Prism.Commands;
using IxroTra.Mobile.TaskModule.ViewModels;
using Xamarin.Forms;

using Syncfusion.DataSource;

public partial class TaskListItemCell : ViewCell, IDisposable {
    /// <summary>
    /// TwoWay by default, so a command set from the cell side is also written back to the bound
    /// source; with no binding it stays null.
    /// </summary>
    public static readonly BindableProperty EditCommandProperty
        = BindableProperty.Create(
            propertyName: nameof(EditCommand),
            returnType: typeof(DelegateCommand<TaskListItemCellViewModel>),
            declaringType: typeof(TaskListItemCell),
            defaultValue: default(DelegateCommand<TaskListItemCellViewModel>),
            defaultBindingMode: BindingMode.TwoWay
        );

    /// <summary>
    /// With no mode given it uses the default OneWay binding, and it stays null until the page
    /// binds its list view model.
    /// </summary>
    public static readonly BindableProperty ParentViewModelProperty
        = BindableProperty.Create(
            propertyName: nameof(ParentViewModel),
            returnType: typeof(TaskListViewModel),
            declaringType: typeof(TaskListItemCell),
            defaultValue: default(TaskListViewModel)
        );

    /// <summary>
    /// Defaults to true, so a cell with nothing bound here acts as if this flag were set.
    /// </summary>
    public static readonly BindableProperty HistoryNavigationProperty
        = BindableProperty.Create(
            propertyName: nameof(HistoryNavigation),
            returnType: typeof(bool),
            declaringType: typeof(TaskListItemCell),
            defaultValue: true
        );
    /// <summary>
    /// Also true unless bound or set, so each cell starts with this flag on.
    /// </summary>
    public static readonly BindableProperty CanMarkTaskDoneProperty
        = BindableProperty.Create(
            propertyName: nameof(CanMarkTaskDone),
            returnType: typeof(bool),
            declaringType: typeof(TaskListItemCell),
            defaultValue: true
        );
}
}
