/*
 * A Xamarin.Forms list cell for one other-charge row on the signature screen. It exposes
 * open-details and delete commands typed over the cell's view model, plus a CanShowPricing flag.
 * That flag decides whether the InvoiceAmount element from the XAML is visible. Visibility is set
 * again both when the flag changes and when the cell gets a new binding context, each time posted
 * to the main thread.
 */
using Prism.Commands;
using IxroTra.Mobile.SignatureModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.SignatureModule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SignatureOtherChargesListItemCell : ContentView
	{
		/// <summary>
		/// No default value is given, so the command stays null until a binding supplies one.
		/// </summary>
		public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(
			propertyName: nameof(OpenDetailsCommand),
			returnType: typeof(DelegateCommand<SignatureOtherChargesListItemCellViewModel>),
			declaringType: typeof(SignatureOtherChargesListItemCell));

		public DelegateCommand<SignatureOtherChargesListItemCellViewModel> OpenDetailsCommand
		{
			get => (DelegateCommand<SignatureOtherChargesListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
			set
			{
				// Returns early when the value is unchanged, so no SetValue call and no extra
				// PropertyChanged are raised.
				if (Equals(OpenDetailsCommand, value))
				{
					return;
				}

				SetValue(OpenDetailsCommandProperty, value);
				OnPropertyChanged(nameof(OpenDetailsCommand));
			}
        }

        /// <summary>
        /// Defaults to false, so the amount stays hidden until a binding sets this to true.
        /// </summary>
        public static readonly BindableProperty CanShowPricingProperty = BindableProperty.Create(
            propertyName: nameof(CanShowPricing),
            returnType: typeof(bool),
            declaringType: typeof(SignatureOtherChargesListItemCell),
            defaultValue: false,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnCanShowPricingChanged);

        public bool CanShowPricing
        {
            get => (bool)GetValue(CanShowPricingProperty);
            set
            {
                if (CanShowPricing == value)
                {
                    return;
                }

                SetValue(CanShowPricingProperty, value);
                OnPropertyChanged(nameof(CanShowPricing));
            }
        }

        /// <summary>
        ///     Can show pricing property changed.
        /// </summary>
        private static void OnCanShowPricingChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is SignatureOtherChargesListItemCell control)
            {
                // The posted action reads CanShowPricing when it runs rather than using newvalue,
                // and the UI change is made on the main thread.
                Device.BeginInvokeOnMainThread(() => control.InvoiceAmount.IsVisible = control.CanShowPricing);
            }
        }


		public static readonly BindableProperty DeleteCommandProperty = BindableProperty.Create(
			propertyName: nameof(DeleteCommand),
			returnType: typeof(DelegateCommand<SignatureOtherChargesListItemCellViewModel>),
			declaringType: typeof(SignatureOtherChargesListItemCell));

		public DelegateCommand<SignatureOtherChargesListItemCellViewModel> DeleteCommand
		{
			get => (DelegateCommand<SignatureOtherChargesListItemCellViewModel>)GetValue(DeleteCommandProperty);
			set
			{
				if (Equals(DeleteCommand, value))
				{
					return;
				}

				SetValue(DeleteCommandProperty, value);
				OnPropertyChanged(nameof(DeleteCommand));
			}
		}

        /// <summary>
        ///     Constructor.
        /// </summary>
        public SignatureOtherChargesListItemCell()
		{
			// Must run first, because it creates the InvoiceAmount element that the visibility
			// updates use.
			InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // When the cell gets a new context, visibility is applied again from the current flag.
            // A null context skips this step.
            if (BindingContext != null)
            {
                Device.BeginInvokeOnMainThread(
                    () => InvoiceAmount.IsVisible = CanShowPricing);
            }
        }
    }
}
