/*
 * A MAUI list cell that loads its XAML layout and exposes a bindable command, typed to take a
 * payroll item view model, for the list's owner to bind.
 */
using CommunityToolkit.Mvvm.Input;
using IxroTra.Modules.Timekeeping.ViewModels;
using Microsoft.Maui.Controls;

namespace IxroTra.Modules.Timekeeping.Views.CustomControl;

public partial class PayrollListItemCell : ViewCell
{
    /// <summary>
    /// Defaults to null and binds two-way by default.
    /// </summary>
    public static readonly BindableProperty OpenPayrollDetailsCommandProperty =
        BindableProperty.Create(
            nameof(OpenPayrollDetailsCommand),
            typeof(RelayCommand<PayrollListItemCellViewModel>),
            typeof(PayrollListItemCell),
            null,
            BindingMode.TwoWay);

    public PayrollListItemCell()
    {
        InitializeComponent();
    }

    public RelayCommand<PayrollListItemCellViewModel> OpenPayrollDetailsCommand
    {
        // Returns null until a command is bound or set.
        get => (RelayCommand<PayrollListItemCellViewModel>)GetValue(OpenPayrollDetailsCommandProperty);
        set => SetValue(OpenPayrollDetailsCommandProperty, value);
    }
}
