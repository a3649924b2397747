/*
 * A Xamarin.Forms list cell that exposes two Prism commands taking a string, so a containing page
 * can bind them onto the cell. Each property wraps GetValue and SetValue on its static
 * BindableProperty.
 */
namespace IxroTra.Mobile.WorkOrderModule.Views
{
	using Prism.Commands;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CreateNewWOLandingItemCell : ViewCell
	{
		/// <summary>
		/// Registered TwoWay with a null default, so the getter returns null until a binding or
		/// setter supplies a command.
		/// </summary>
		public static readonly BindableProperty OpenDialerCommandProperty =
            BindableProperty.Create(
                nameof(OpenDialerCommand),
                typeof(DelegateCommand<string>),
                typeof(CreateNewWOLandingItemCell),
                default(DelegateCommand<string>),
                BindingMode.TwoWay
                );

        public static readonly BindableProperty SelectSiteCommandProperty =
            BindableProperty.Create(
                nameof(SelectSiteCommand),
                typeof(DelegateCommand<string>),
                typeof(CreateNewWOLandingItemCell),
                default(DelegateCommand<string>),
                BindingMode.TwoWay
                );

		public CreateNewWOLandingItemCell()
		{
			// Loads the compiled XAML layout for this cell.
			InitializeComponent();
		}

        public DelegateCommand<string> OpenDialerCommand
        {
            get
            {
                return (DelegateCommand<string>)GetValue(OpenDialerCommandProperty);
            }
            set
            {
                // Assigning the same command instance again skips both SetValue and the
                // notification below.
                if (Equals(OpenDialerCommand, value))
                    return;

                SetValue(OpenDialerCommandProperty, value);
                // Raises PropertyChanged by name after the new command is stored, so listeners
                // read the updated value.
                OnPropertyChanged(nameof(OpenDialerCommand));
            }
        }

        public DelegateCommand<string> SelectSiteCommand
        {
            get
            {
                return (DelegateCommand<string>)GetValue(SelectSiteCommandProperty);
            }
            set
            {
                // The same equality guard as OpenDialerCommand; an unchanged value stops here.
                if (Equals(SelectSiteCommand, value))
                    return;

                SetValue(SelectSiteCommandProperty, value);
                OnPropertyChanged(nameof(SelectSiteCommand));
            }
        }
	}
}
