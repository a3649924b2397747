/*
 * Problem-report page with no navigation bar, whose hardware back button runs the view model's
 * close command instead of default navigation.
 */
using IxroTra.Mobile.Common.ViewModels;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views
{
    public partial class ReportProblemPage : ContentPage
    {
        public ReportProblemPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            if (BindingContext is ReportProblemPageViewModel vm)
            {
                vm.CloseCommand.Execute(null);
            }

            // Returning true always consumes the back press, even when no matching view model is
            // bound.
            return true;
        }
    }
}
