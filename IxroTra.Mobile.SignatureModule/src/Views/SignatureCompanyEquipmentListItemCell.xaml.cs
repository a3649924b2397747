/*
 * A list cell view exposes a command for opening item details and a flag that shows or hides two
 * pricing elements. The flag's change callback and the binding-context hook both set the IsVisible
 * of InvoiceAmount and PricingInfo from CanShowPricing, each posted to the main thread. The
 * elements therefore follow the flag both when it changes and when a new item is bound.
 */
using System;
using Prism.Unity;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Commands;
using IxroTra.Mobile.SignatureModule.ViewModels;

namespace IxroTra.Mobile.SignatureModule.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureCompanyEquipmentListItemCell : ContentView {

        /// <summary>
        /// Bindable so a parent can bind a command into each cell; it defaults to null, meaning no
        /// command.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty =
          BindableProperty.Create(propertyName: "OpenDetailsCommand",
                                  returnType: typeof(DelegateCommand<SignatureCompanyEquipmentListItemCellViewModel>),
                                  declaringType: typeof(SignatureCompanyEquipmentListItemCell),
                                  defaultValue: null);

        public DelegateCommand<SignatureCompanyEquipmentListItemCellViewModel> OpenDetailsCommand {
            get { return (DelegateCommand<SignatureCompanyEquipmentListItemCellViewModel>)GetValue(OpenDetailsCommandProperty); }
            set {
                // Equal values return early, which skips SetValue and the extra PropertyChanged
                // notification.
                if (object.Equals(OpenDetailsCommand, value)) {
                    return;
                }
                SetValue(OpenDetailsCommandProperty, value);
                OnPropertyChanged(nameof(OpenDetailsCommand));
            }
        }

        public static readonly BindableProperty CanShowPricingProperty =
          BindableProperty.Create(propertyName: "CanShowPricing",
                                  returnType: typeof(bool),
                                  declaringType: typeof(SignatureCompanyEquipmentListItemCell),
                                  defaultValue: false,
                                  propertyChanged: OnCanShowPricingChanged);

        /// <summary>
        /// Reads control.CanShowPricing rather than newvalue when the posted action runs, so it
        /// applies the value current at that time.
        /// </summary>
        private static void OnCanShowPricingChanged(BindableObject bindable, object oldvalue, object newvalue) {
            SignatureCompanyEquipmentListItemCell control = bindable as SignatureCompanyEquipmentListItemCell;
            if (control != null) {
                // Posting to the main thread lets the callback run safely from a binding set on
                // any thread.
                Device.BeginInvokeOnMainThread(() => {
                    control.InvoiceAmount.IsVisible = (control.CanShowPricing);
                    control.PricingInfo.IsVisible = (control.CanShowPricing);
                });
            }
        }

        public bool CanShowPricing {
            get { return (bool)GetValue(CanShowPricingProperty); }
            set {
                if (CanShowPricing == value) {
                    return;
                }
                SetValue(CanShowPricingProperty, value);
                OnPropertyChanged(nameof(CanShowPricing));
            }
        }

        public SignatureCompanyEquipmentListItemCell() {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            // The change callback fires only when the value changes, so a flag left at the default
            // false never runs it; reapplying here sets visibility for each new non-null binding
            // context.
            if (BindingContext != null) {
                Device.BeginInvokeOnMainThread(() =>
                {
                    InvoiceAmount.IsVisible = CanShowPricing;
                    PricingInfo.IsVisible = CanShowPricing;
                });

            }
        }
    }
}
