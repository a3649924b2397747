/*
 * A list cell view that exposes a details command and a pricing flag as bindable properties, and
 * shows the InvoiceAmount and PricingInfo elements only while the flag is true. Visibility is
 * reapplied when the flag changes and when a new binding context arrives, each time queued through
 * MainThreadHelper.
 */
using IxroTra.Helpers;
using IxroTra.Modules.Signatures.ViewModels;

namespace IxroTra.Modules.Signatures.Views.CustomControl;

public partial class SignatureTaskListItemCell : ContentView
{
    /// <summary>
    /// Holds a command that takes the cell's view model; it defaults to null and binds two-way.
    /// </summary>
    public static readonly BindableProperty OpenDetailsCommandProperty =
        BindableProperty.Create(
            nameof(OpenDetailsCommand),
            typeof(Prism.Commands.DelegateCommand<SignatureTaskListItemCellViewModel>),
            typeof(SignatureTaskListItemCell),
            defaultValue: null,
            BindingMode.TwoWay
        );

    /// <summary>
    /// Defaults to false, so pricing stays hidden until a binding sets it to true.
    /// </summary>
    public static readonly BindableProperty CanShowPricingProperty =
        BindableProperty.Create(
            nameof(CanShowPricing),
            typeof(bool),
            typeof(SignatureTaskListItemCell),
            false,
            BindingMode.TwoWay,
            propertyChanged: OnCanShowPricingChanged
        );

    public Prism.Commands.DelegateCommand<SignatureTaskListItemCellViewModel> OpenDetailsCommand
    {
        get => (Prism.Commands.DelegateCommand<SignatureTaskListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
        set => SetValue(OpenDetailsCommandProperty, value);
    }

    public bool CanShowPricing
    {
        get => (bool)GetValue(CanShowPricingProperty);
        set => SetValue(CanShowPricingProperty, value);
    }

    private static void OnCanShowPricingChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is SignatureTaskListItemCell control)
        {
            // The queued action reads CanShowPricing when it runs instead of using newvalue.
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                control.InvoiceAmount.IsVisible = control.CanShowPricing;
                control.PricingInfo.IsVisible = control.CanShowPricing;
            });
        }
    }

    public SignatureTaskListItemCell()
    {
        InitializeComponent();
    }
    /// <summary>
    /// A null context leaves both elements' visibility unchanged.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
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
