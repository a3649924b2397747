/*
 * Code-behind for a task list cell that exposes two bindable properties: a command that takes the
 * cell's view model, and a flag that controls whether the InvoiceAmount and PricingInfo elements
 * defined in XAML are visible. Visibility is reapplied both when the flag changes and when the
 * binding context changes, each time queued on the main thread.
 */
using IxroTra.Mobile.SignatureModule.ViewModels;
using Prism.Commands;
using IxroTra.Mobile.SignatureModule.Views;
using Xamarin.Forms;

namespace IxroTra.Mobile.SignatureModule.Views
{
    public partial class SignatureTaskListItemCell : ContentView
    {
        /// <summary>
        /// Two-way bindable property with a null default; bindings write through SetValue and so
        /// bypass the equality check in the wrapper setter.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(nameof(OpenDetailsCommand),
                                                                                                    typeof(DelegateCommand<SignatureTaskListItemCellViewModel>),
                                                                                                    typeof(SignatureTaskListItemCell),
                                                                                                    null, BindingMode.TwoWay);

		public DelegateCommand<SignatureTaskListItemCellViewModel> OpenDetailsCommand
		{
			get { return (DelegateCommand<SignatureTaskListItemCellViewModel>)GetValue(OpenDetailsCommandProperty); }
			set
			{
				if (Equals(OpenDetailsCommand, value))
				{
					return;
				}
				SetValue(OpenDetailsCommandProperty, value);
				OnPropertyChanged(nameof(OpenDetailsCommand));
			}
		}

        /// <summary>
        /// The propertyChanged callback runs on every value change, including changes made by
        /// bindings, unlike the wrapper setter's extra notification.
        /// </summary>
        public static readonly BindableProperty CanShowPricingProperty = BindableProperty
                                                                         .Create(nameof(CanShowPricing), typeof(bool),
                                                                                 typeof(SignatureTaskListItemCell),
                                                                                 defaultValue: false, BindingMode.TwoWay,
                                                                                 propertyChanged: OnCanShowPricingChanged);

		public bool CanShowPricing
        {
            get { return (bool)GetValue(CanShowPricingProperty); }
            set
            {
                if (CanShowPricing == value)
                    return;

                SetValue(CanShowPricingProperty, value);
                OnPropertyChanged(nameof(CanShowPricing));
            }
        }

        static void OnCanShowPricingChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is SignatureTaskListItemCell control)
            {
                // Queued on the main thread; the action reads CanShowPricing when it runs rather
                // than using newvalue.
                Device.BeginInvokeOnMainThread(() =>
                {
                    control.InvoiceAmount.IsVisible = control.CanShowPricing;
                    control.PricingInfo.IsVisible = control.CanShowPricing;
                });
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Only a non-null context triggers the refresh, so the elements follow the flag's
            // current value whenever new data is bound.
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
