/*
 * Filter page that hides the keyboard when its parent layout is tapped and sends the back button
 * to the view model's close command. The tap recognizer is added once, but its handler is attached
 * only while the page is shown.
 */
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.Workorder.Views
{
    public partial class AssignmentFiltersPage : BasePage
    {
        // Fields
        readonly TapGestureRecognizer _tapGestureRecognizer = new TapGestureRecognizer();

        // Properties
        AssignmentFiltersViewModel? ViewModel => BindingContext as AssignmentFiltersViewModel;

        // Constructor
        public AssignmentFiltersPage()
        {
            InitializeComponent();
            // ParentLayout exists only after InitializeComponent.
            ParentLayout.GestureRecognizers.Add(_tapGestureRecognizer);
        }

        // Page events
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Paired with the removal in OnDisappearing, so repeated appearances never stack
            // duplicate handlers.
            _tapGestureRecognizer.Tapped += ParentGrid_Tapped;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            _tapGestureRecognizer.Tapped -= ParentGrid_Tapped;
        }

        // Gesture events
        private void ParentGrid_Tapped(object sender, TappedEventArgs e)
        {
            ViewModel?.KeyBoardHelper.HideKeyboard();
        }

        public override bool OnBackButtonPressedCallback()
        {
            ViewModel?.CloseImageClickedCommand.Execute(null);
            // True is returned even when ViewModel is null.
            return true;
        }
    }
}
