/*
 * A list-row view exposing two bindable command properties, each taking the row's view model as
 * its parameter, so a host can supply the actions for one other-charge item.
 */
using Prism.Commands;
using Prism.Mvvm;
using IxroTra.Modules.OtherCharges.ViewModels;

namespace IxroTra.Modules.OtherCharges.Views.CustomControl;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OtherChargeListItemCell : ContentView
{
    /// <summary>
    /// Registered without a default value, so it stays null until set or bound.
    /// </summary>
    public static readonly BindableProperty OpenDetailsCommandProperty = 
        BindableProperty.Create(nameof(OpenDetailsCommand), typeof(DelegateCommand<OtherChargesListItemCellViewModel>), typeof(OtherChargeListItemCell));
    
    /// <summary>
    /// Also defaults to null.
    /// </summary>
    public static readonly BindableProperty DeleteCommandProperty = 
        BindableProperty.Create(nameof(DeleteCommand), typeof(DelegateCommand<OtherChargesListItemCellViewModel>), typeof(OtherChargeListItemCell));
    
    /// <summary>
    /// Backed by the bindable-property store, so bindings and code assignments share one value.
    /// </summary>
    public DelegateCommand<OtherChargesListItemCellViewModel> OpenDetailsCommand
    {
        get => (DelegateCommand<OtherChargesListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
        set => SetValue(OpenDetailsCommandProperty, value);
    }

    public DelegateCommand<OtherChargesListItemCellViewModel> DeleteCommand
    {
        get => (DelegateCommand<OtherChargesListItemCellViewModel>)GetValue(DeleteCommandProperty);
        set => SetValue(DeleteCommandProperty, value);
    }

    public OtherChargeListItemCell()
    {
        // Loads the compiled XAML layout.
        InitializeComponent();
    }
}
