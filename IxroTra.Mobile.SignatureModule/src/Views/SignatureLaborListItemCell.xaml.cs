/*
 * A Xamarin.Forms cell view for a labor list item with two bindable properties: a command for
 * opening item details and a flag that shows or hides the InvoiceAmount and PricingInfo elements.
 * The flag is applied to both elements whenever it changes and again whenever a non-null binding
 * context is set, each time queued onto the main thread.
 */
using System;
using Prism.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Mobile.SignatureModule.ViewModels;

namespace IxroTra.Mobile.SignatureModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureLaborListItemCell : ContentView
    {
        /// <summary>
        /// Defaults to null, so no command is available until one is bound; two-way mode lets the
        /// bound source receive a value set here.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty =
            BindableProperty.Create(
                propertyName: nameof(OpenDetailsCommand),
                returnType: typeof(DelegateCommand<SignatureLaborListItemCellViewModel>),
                declaringType: typeof(SignatureLaborListItemCell),
                defaultValue: default(DelegateCommand<SignatureLaborListItemCellViewModel>),
                defaultBindingMode: BindingMode.TwoWay);

        public DelegateCommand<SignatureLaborListItemCellViewModel> OpenDetailsCommand
        {
            get => (DelegateCommand<SignatureLaborListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
            set
            {
                // An identical command skips SetValue and the extra change notification.
                if (Equals(OpenDetailsCommand, value))
                {
                    return;
                }

                SetValue(OpenDetailsCommandProperty, value);
                OnPropertyChanged(nameof(OpenDetailsCommand));
            }
        }

        /// <summary>
        /// False by default, so pricing stays hidden until the flag is set; the callback pushes
        /// each change to the two elements.
        /// </summary>
        public static readonly BindableProperty CanShowPricingProperty =
            BindableProperty.Create(
                                propertyName: nameof(CanShowPricing),
                                returnType: typeof(bool),
                                declaringType: typeof(SignatureLaborListItemCell),
                                defaultValue: default(bool),
                                defaultBindingMode: BindingMode.TwoWay,
                                propertyChanged: OnCanShowPricingChanged);

        public bool CanShowPricing
        {
            get => (bool)GetValue(CanShowPricingProperty);
            set
            {
                // Setting the current value again does nothing.
                if (CanShowPricing.Equals(value))
                {
                    return;
                }
                SetValue(CanShowPricingProperty, value);
                OnPropertyChanged(nameof(CanShowPricing));
            }
        }

        public SignatureLaborListItemCell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the control's current flag rather than newvalue, so the latest value wins if it
        /// changes again before the queued action runs.
        /// </summary>
        static void OnCanShowPricingChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var control = bindable as SignatureLaborListItemCell;
            // The as cast yields null for other types, and this check rejects that null.
            if (control is SignatureLaborListItemCell)
            {
                Device.BeginInvokeOnMainThread(() => {
                        control.InvoiceAmount.IsVisible = control.CanShowPricing;
                        control.PricingInfo.IsVisible = control.CanShowPricing;
                });
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Clearing the context to null leaves visibility unchanged.
            if (BindingContext != null)
            {
                Device.BeginInvokeOnMainThread(() => {
                    InvoiceAmount.IsVisible = CanShowPricing;
                    PricingInfo.IsVisible = CanShowPricing;
                });
            }
        }

    }
}
