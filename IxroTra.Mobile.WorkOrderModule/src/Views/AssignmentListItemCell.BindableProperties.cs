/*
 * Declares the bindable properties through which each assignment list cell receives its commands,
 * its parent SfListView and a loading flag from the page, plus one lock shared by every cell. The
 * command properties differ only in their parameter type: the cell's view model, a WorkOrder, a
 * string, or none.
 */
using System;
using Prism.Commands;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using IxroTra.Models;
using Syncfusion.ListView.XForms;
using System.Threading;
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class AssignmentListItemCell : ViewCell, IDisposable
    {
        /// <summary>
        /// Each command property starts as null until a binding sets it and is registered two-way,
        /// so a value assigned on the cell also flows back to its source.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(nameof(OpenDetailsCommand),
            typeof(DelegateCommand<AssignmentListItemCellViewModel>), typeof(AssignmentListItemCell), null, BindingMode.TwoWay);

        public static readonly BindableProperty ClockInCommandProperty = BindableProperty.Create(nameof(ClockInCommand),
            typeof(DelegateCommand<AssignmentListItemCellViewModel>), typeof(AssignmentListItemCell), null, BindingMode.TwoWay);

        public static readonly BindableProperty ClockOutCommandProperty = BindableProperty.Create(nameof(ClockOutCommand),
            typeof(DelegateCommand<AssignmentListItemCellViewModel>), typeof(AssignmentListItemCell), null, BindingMode.TwoWay);

        public static readonly BindableProperty OpenMapsCommandProperty = BindableProperty.Create(nameof(OpenMapsCommand),
            typeof(DelegateCommand<WorkOrder>), typeof(AssignmentListItemCell), null, BindingMode.TwoWay);

        public static readonly BindableProperty OpenDialerCommandProperty = BindableProperty.Create(nameof(OpenDialerCommand),
            typeof(DelegateCommand<string>), typeof(AssignmentListItemCell), null, BindingMode.TwoWay);

        public static readonly BindableProperty OpenIsDoneInfoCommandProperty = BindableProperty.Create(nameof(OpenIsDoneInfoCommand),
            typeof(DelegateCommand), typeof(AssignmentListItemCell), null, BindingMode.TwoWay);

        public static readonly BindableProperty ParentListProperty = BindableProperty.Create(nameof(ParentList),
            typeof(SfListView), typeof(AssignmentListItemCell), null, BindingMode.Default);

        /// <summary>
        /// Defaults to true, so a cell counts as loading until its binding supplies false; each
        /// change of value runs IsLoadingOpenAssignmentsChanged.
        /// </summary>
        public static readonly BindableProperty IsLoadingOpenAssignmentsProperty = BindableProperty.Create(nameof(IsLoadingOpenAssignments),
            typeof(bool), typeof(AssignmentListItemCell), true, BindingMode.Default, propertyChanged: IsLoadingOpenAssignmentsChanged);

        /// <summary>
        /// Static with one slot, so one holder at a time across all cell instances, not per cell.
        /// </summary>
        private static readonly SemaphoreSlim DoneUndoneSemaphoreSlim = new SemaphoreSlim(1, 1);
    }
}
