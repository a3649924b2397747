/*
 * Adds a bindable command property to the payroll detail cell, so a parent view can bind a command
 * that takes the cell's view model.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Prism.Commands;
using IxroTra.Modules.Timekeeping.ViewModels;

namespace IxroTra.Modules.Timekeeping.Views.CustomControl;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PayrollDetailItemCell : ViewCell
{
    /// <summary>
    /// Property for OpenDetailsCommand
    /// </summary>
    public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(nameof(OpenDetailsCommand), typeof(DelegateCommand<PayrollDetailItemCellViewModel>), typeof(PayrollDetailItemCell), null, BindingMode.TwoWay, null);

    /// <summary>
    /// Get or Set OpenDetailsCommand
    /// </summary>
    public DelegateCommand<PayrollDetailItemCellViewModel> OpenDetailsCommand
    {
        // The value comes from the bindable property store and is null until a binding or setter
        // supplies one.
        get => (DelegateCommand<PayrollDetailItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
        // Because the property's default mode is TwoWay, a value set here can flow back to the
        // bound source.
        set => SetValue(OpenDetailsCommandProperty, value);
    }
}
