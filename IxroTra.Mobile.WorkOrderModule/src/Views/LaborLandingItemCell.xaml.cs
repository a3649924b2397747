/*
 * Displays one labor landing list item and exposes three Prism commands, typed to the item's view
 * model, as bindable properties so a parent view can supply the open-details, clock-in and
 * clock-out handlers. Each property reads and writes its value through its bindable property.
 */
using Prism.Commands;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LaborLandingItemCell : ContentView
    {
        public DelegateCommand<LaborLandingItemCellViewModel> OpenDetailsCommand
        {
            get { return (DelegateCommand<LaborLandingItemCellViewModel>)GetValue(OpenDetailsCommandProperty); }
            set
            {
                // The static Equals compares safely when either command is null, so assigning the
                // same command skips both the store and the change notification.
                if (Equals(OpenDetailsCommand, value)) return;
                SetValue(OpenDetailsCommandProperty, value);
                OnPropertyChanged(nameof(OpenDetailsCommand));
            }
        }

        public DelegateCommand<LaborLandingItemCellViewModel> ClockInCommand
        {
            get { return (DelegateCommand<LaborLandingItemCellViewModel>)GetValue(ClockInCommandProperty); }
            set
            {
                // Same guard as the details command.
                if (Equals(ClockInCommand, value)) return;
                SetValue(ClockInCommandProperty, value);
                OnPropertyChanged(nameof(ClockInCommand));
            }
        }

        public DelegateCommand<LaborLandingItemCellViewModel> ClockOutCommand
        {
            get { return (DelegateCommand<LaborLandingItemCellViewModel>)GetValue(ClockOutCommandProperty); }
            set
            {
                // Same guard as the details command.
                if (Equals(ClockOutCommand, value)) return;
                SetValue(ClockOutCommandProperty, value);
                OnPropertyChanged(nameof(ClockOutCommand));
            }
        }

        public LaborLandingItemCell()
        {
            // Loads the XAML-compiled layout, so XAML-declared elements exist only after this
            // call.
            InitializeComponent();
        }
    }
}
