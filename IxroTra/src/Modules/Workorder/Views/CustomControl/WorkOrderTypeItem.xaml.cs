/*
 * A list cell for a work order type, with a bindable property that carries a command taking the
 * item's view model.
 */
using CommunityToolkit.Mvvm.Input;
using IxroTra.Modules.Workorder.ViewModels;

namespace IxroTra.Modules.Workorder.Views.CustomControl;

public partial class WorkOrderTypeItem : ViewCell
{
    public WorkOrderTypeItem() => InitializeComponent();

    public RelayCommand<WorkOrderTypeItemViewModel> WorkOrderTypeSelectedCommand
    {
        get => (RelayCommand<WorkOrderTypeItemViewModel>)GetValue(WorkOrderTypeSelectedCommandProperty);
        set => SetValue(WorkOrderTypeSelectedCommandProperty, value);
    }

    /// <summary>
    /// The default is null, so the getter returns null until a binding or setter supplies a
    /// command; the binding mode is two-way.
    /// </summary>
    public static readonly BindableProperty WorkOrderTypeSelectedCommandProperty =
        BindableProperty.Create(nameof(WorkOrderTypeSelectedCommand), typeof(RelayCommand<WorkOrderTypeItemViewModel>), typeof(WorkOrderTypeItem), null, BindingMode.TwoWay);
}
