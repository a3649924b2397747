/*
 * A list cell view that shows or hides its pricing elements according to a bindable flag, and
 * carries an open-details command for a parent to bind. Both the flag's change handler and the
 * binding-context handler copy CanShowPricing onto the visibility of InvoiceAmount and
 * PricingInfo, queued through MainThreadHelper.
 */
namespace IxroTra.Modules.Signatures.Views.CustomControl
{
    using IxroTra.Helpers;
    using IxroTra.Modules.Signatures.ViewModels;
    using Prism.Commands;
    using Microsoft.Maui.Controls;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureLaborListItemCell : ContentView
    {
        /// <summary>
        /// Defaults to null until a parent binds a command.
        /// </summary>
        public DelegateCommand<SignatureLaborListItemCellViewModel> OpenDetailsCommand
        {
            get { return (DelegateCommand<SignatureLaborListItemCellViewModel>)GetValue(OpenDetailsCommandProperty); }
            set { SetValue(OpenDetailsCommandProperty, value); }
        }

        public static readonly BindableProperty OpenDetailsCommandProperty =
            BindableProperty.Create("OpenDetailsCommand", typeof(DelegateCommand<SignatureLaborListItemCellViewModel>), typeof(SignatureLaborListItemCell), default(DelegateCommand<SignatureLaborListItemCellViewModel>),
            BindingMode.OneWay, propertyChanged: null);

        public bool CanShowPricing
        {
            get { return (bool)GetValue(CanShowPricingProperty); }
            set { SetValue(CanShowPricingProperty, value); }
        }

        public static readonly BindableProperty CanShowPricingProperty =
                    BindableProperty.Create("CanShowPricing", typeof(bool), typeof(SignatureLaborListItemCell), default(bool),
                    BindingMode.OneWay, propertyChanging: null, propertyChanged: OnCanShowPricingChanged);

        /// <summary>
        /// Runs only when the value actually changes, so a bound false matching the default never
        /// reaches here. The queued action reads CanShowPricing when it runs rather than using
        /// newvalue, so the latest value wins.
        /// </summary>
        private static void OnCanShowPricingChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var control = bindable as SignatureLaborListItemCell;
            if (control != null)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    control.InvoiceAmount.IsVisible = control.CanShowPricing;
                    control.PricingInfo.IsVisible = control.CanShowPricing;
                });
            }
        }

        /// <summary>
        /// Covers the case the change handler misses by reapplying the flag whenever a non-null
        /// context arrives.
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

        public SignatureLaborListItemCell()
        {
            // Creates the named InvoiceAmount and PricingInfo elements that both visibility
            // handlers touch.
            InitializeComponent();

        }
    }
}
