/*
 * A list cell view with two bindable properties: a command for opening item details and a flag
 * that controls whether pricing is shown. When the flag changes, or the cell gets a new non-null
 * binding context, the cell queues an update on the main thread. That update copies the flag into
 * the visibility of the InvoiceAmount and PricingInfo elements, so both paths keep those two
 * elements in step.
 */
using Prism.Commands;
using IxroTra.Mobile.SignatureModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.SignatureModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureMaterialListItemCell : ContentView
    {
        /// <summary>
        /// Two-way bindable property with a null default; the OpenDetailsCommand wrapper reads and
        /// writes through it.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty =
            BindableProperty.Create(nameof(OpenDetailsCommand),
                                    typeof(DelegateCommand<SignatureMaterialListItemCellViewModel>),
                                    typeof(SignatureMaterialListItemCell), null, BindingMode.TwoWay);

        public DelegateCommand<SignatureMaterialListItemCellViewModel> OpenDetailsCommand
        {
            get
            {
                return (DelegateCommand<SignatureMaterialListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
            }
            set
            {
                // Returns early on an equal value, so no extra change notification is raised.
                if (Equals(OpenDetailsCommand, value)) return;

                SetValue(OpenDetailsCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public SignatureMaterialListItemCell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to false, so pricing stays hidden until a binding sets it to true;
        /// OnCanShowPricingChanged runs after the value changes.
        /// </summary>
        public static readonly BindableProperty CanShowPricingProperty =
            BindableProperty.Create(nameof(CanShowPricing),
                                    typeof(bool),
                                    typeof(SignatureMaterialListItemCell),
                                    false,
                                    BindingMode.TwoWay, propertyChanged: OnCanShowPricingChanged);

        public bool CanShowPricing
        {
            get
            {
                return (bool)GetValue(CanShowPricingProperty);
            }
            set
            {
                if (CanShowPricing == value) return;

                SetValue(CanShowPricingProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The queued action reads CanShowPricing instead of newvalue, so it applies whatever value
        /// is current when the action runs.
        /// </summary>
        static void OnCanShowPricingChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var control = bindable as SignatureMaterialListItemCell;
            if (control == null) return;
            Device.BeginInvokeOnMainThread(() =>
            {
                control.InvoiceAmount.IsVisible = control.CanShowPricing;
                control.PricingInfo.IsVisible = control.CanShowPricing;
            });
        }

        /// <summary>
        /// Reapplies pricing visibility when the cell receives a new item; a null context skips the
        /// update.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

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
}
