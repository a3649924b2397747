/*
 * A list cell control with a bindable command for opening item details and a bindable flag that
 * shows or hides the InvoiceAmount and PricingInfo elements. Visibility is set from the flag both
 * when the flag changes and when the binding context changes, each time posted to the main thread.
 */
using Prism.Commands;
using IxroTra.Modules.Signatures.ViewModels;

namespace IxroTra.Modules.Signatures.Views.CustomControl;

public partial class SignatureMaterialListItemCell
{
    public SignatureMaterialListItemCell()
    {
        InitializeComponent();
    }

    /// <summary>
    /// No default value is given, so the command is null until a binding supplies one.
    /// </summary>
    public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(nameof(OpenDetailsCommand),
        typeof(DelegateCommand<SignatureMaterialListItemCellViewModel>), typeof(SignatureMaterialListItemCell),
        defaultBindingMode: BindingMode.OneWay);

    public DelegateCommand<SignatureMaterialListItemCellViewModel> OpenDetailsCommand
    {
        get => (DelegateCommand<SignatureMaterialListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
        set => SetValue(OpenDetailsCommandProperty, value);
    }

    public static readonly BindableProperty CanShowPricingProperty = BindableProperty.Create(nameof(CanShowPricing), typeof(bool),
        typeof(SignatureMaterialListItemCell), defaultValue: false, defaultBindingMode: BindingMode.OneWay, propertyChanged: OnCanShowPricingChanged);

    private static void OnCanShowPricingChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is SignatureMaterialListItemCell control)
        {
            // The posted action reads CanShowPricing when it runs rather than using newvalue, so
            // it applies whatever value is current at that point.
            Device.BeginInvokeOnMainThread(() =>
            {
                control.InvoiceAmount.IsVisible = control.CanShowPricing;
                control.PricingInfo.IsVisible = control.CanShowPricing;
            });
        }
    }

    public bool CanShowPricing
    {
        get => (bool)GetValue(CanShowPricingProperty);
        set => SetValue(CanShowPricingProperty, value);
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // A null binding context skips the update, leaving both elements at their previous
        // visibility.
        if (BindingContext != null)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                InvoiceAmount.IsVisible = CanShowPricing;
                PricingInfo.IsVisible = CanShowPricing;
            });
        }
    }
}
