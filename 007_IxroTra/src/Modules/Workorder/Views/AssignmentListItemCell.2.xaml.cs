using Prism.Events;
using IxroTra.Base;
using IxroTra.Entityframework;
using IxroTra.Models;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Resx;
using Prism.Commands;
using IxroTra.Helpers;
using IxroTra.Services;
using IxroTra.Views;
using Syncfusion.Maui.ListView;
using WorkOrder = IxroTra.Models.WorkOrder;
using Prism.Navigation;

namespace IxroTra.Modules.Workorder.Views;

public partial class AssignmentListItemCell : ViewCell, IDisposable
{
    #region Commands
    /// <summary>
    /// Each command is handed in from outside through the bindable property of the same name below.
    /// </summary>
    public DelegateCommand<AssignmentListItemCellViewModel> OpenDetailsCommand { get; set; }
    public DelegateCommand<AssignmentListItemCellViewModel> ClockInCommand { get; set; }
    public DelegateCommand<AssignmentListItemCellViewModel> ClockOutCommand { get; set; }
    public DelegateCommand<Models.WorkOrder> OpenMapsCommand { get; set; }
    public DelegateCommand<string> OpenDialerCommand { get; set; }
    /// <summary>
    /// Takes no parameter, unlike the other commands, which receive the cell's view model, a work
    /// order or a string.
    /// </summary>
    public DelegateCommand OpenIsDoneInfoCommand { get; set; }

    #endregion

    #region Public Properties

    /// <summary>
    /// Lets the cell reach the list that hosts it, rather than only its own item.
    /// </summary>
    public SfListView ParentList { get; set; }

    public bool IsLoadingOpenAssignments { get; set; }

    #endregion

    #region Private Properties

    /// <summary>
    /// Static, so every cell shares this one semaphore: with a count of 1 and a maximum of 1, only
    /// one holder at a time across all assignment cells. Disposing one cell must not dispose it,
    /// because the other cells still use it.
    /// </summary>
    private static readonly SemaphoreSlim DoneUndoneSemaphoreSlim = new(1, 1);

    #endregion

    // https://stackoverflow.com/questions/48351667/xamarin-forms-base-constructor-with-parameters-in-xaml/49725306#49725306
    #region Bindable Properties

    public static readonly new BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(
        nameof(OpenDetailsCommand), typeof(DelegateCommand<AssignmentListItemCellViewModel>),
        typeof(AssignmentListItemCell), defaultBindingMode: BindingMode.TwoWay);

    public static readonly new BindableProperty ClockInCommandProperty = BindableProperty.Create(
        nameof(ClockInCommand), typeof(DelegateCommand<AssignmentListItemCellViewModel>),
        typeof(AssignmentListItemCell), defaultBindingMode: BindingMode.TwoWay);

    public static readonly new BindableProperty ClockOutCommandProperty = BindableProperty.Create(
        nameof(ClockOutCommand), typeof(DelegateCommand<AssignmentListItemCellViewModel>),
        typeof(AssignmentListItemCell), defaultBindingMode: BindingMode.TwoWay);

    public static readonly new BindableProperty OpenMapsCommandProperty = BindableProperty.Create(
        nameof(OpenMapsCommand), typeof(DelegateCommand<Models.WorkOrder>),
        typeof(AssignmentListItemCell), defaultBindingMode: BindingMode.TwoWay);

    public static readonly new BindableProperty OpenDialerCommandProperty = BindableProperty.Create(
        nameof(OpenDialerCommand), typeof(DelegateCommand<string>),
        typeof(AssignmentListItemCell), defaultBindingMode: BindingMode.TwoWay);

    public static readonly new BindableProperty OpenIsDoneInfoCommandProperty = BindableProperty.Create(
        nameof(OpenIsDoneInfoCommand), typeof(DelegateCommand),
        typeof(AssignmentListItemCell), defaultBindingMode: BindingMode.TwoWay);

    public static readonly new BindableProperty ParentListProperty = BindableProperty.Create(
        nameof(ParentList), typeof(SfListView), typeof(AssignmentListItemCell),
        defaultBindingMode: BindingMode.Default);

    /// <summary>
    /// The default is true, so a cell counts open assignments as loading until a binding supplies
    /// false. IsLoadingOpenAssignmentsChanged runs only when the value actually changes, so it
    /// never runs for the default alone.
    /// </summary>
    public static readonly new BindableProperty IsLoadingOpenAssignmentsProperty =
        BindableProperty.Create(nameof(IsLoadingOpenAssignments), typeof(bool), typeof(AssignmentListItemCell), true,
            BindingMode.Default, propertyChanged: IsLoadingOpenAssignmentsChanged);

    #endregion
}
