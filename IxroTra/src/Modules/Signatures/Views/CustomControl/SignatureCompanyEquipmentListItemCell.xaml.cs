/*
 * Defines a list-item cell with two bindable properties: a command that takes an item view model,
 * and a flag that shows or hides the `InvoiceAmount` and `PricingInfo` elements. Both a flag
 * change and a new binding context queue the same work through `MainThreadHelper`, which copies
 * `CanShowPricing` onto both elements' visibility.
 */
using Prism.Commands;
using IxroTra.Helpers;
using IxroTra.Modules.Signatures.ViewModels;

namespace IxroTra.Modules.Signatures.Views.CustomControl;
public partial class SignatureCompanyEquipmentListItemCell : ContentView
{
    public static readonly BindableProperty OpenDetailsCommandProperty =
        BindableProperty.Create(nameof(OpenDetailsCommand), typeof(DelegateCommand<SignatureCompanyEquipmentListItemCellViewModel>), typeof(SignatureCompanyEquipmentListItemCell), defaultBindingMode: BindingMode.TwoWay);

    public SignatureCompanyEquipmentListItemCell()
    {
        InitializeComponent();
    }

    public DelegateCommand<SignatureCompanyEquipmentListItemCellViewModel> OpenDetailsCommand
    {
        get => (DelegateCommand<SignatureCompanyEquipmentListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
        set => SetValue(OpenDetailsCommandProperty, value);
    }

    /// <summary>
    /// Defaults to false, so pricing stays hidden until a binding supplies true.
    /// </summary>
    public static readonly BindableProperty CanShowPricingProperty =
        BindableProperty.Create(nameof(CanShowPricing), typeof(bool), typeof(SignatureCompanyEquipmentListItemCell), defaultValue: false, defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnCanShowPricingChanged);

    public bool CanShowPricing
    {
        get => (bool)GetValue(CanShowPricingProperty);
        set => SetValue(CanShowPricingProperty, value);
    }

    private static void OnCanShowPricingChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        var control = bindable as SignatureCompanyEquipmentListItemCell;
        if (control != null)
        {
            // The queued action reads `CanShowPricing` when it runs rather than using `newvalue`,
            // so it applies the value current at that moment.
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                control.InvoiceAmount.IsVisible = control.CanShowPricing;
                control.PricingInfo.IsVisible = control.CanShowPricing;
            });
        }
    }

    
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // A null context skips the update, and both elements keep their previous visibility.
        if (BindingContext != null)
        {
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                InvoiceAmount.IsVisible = CanShowPricing;
                PricingInfo.IsVisible = CanShowPricing;
            });
        }
    }

    
}
