/*
 * Routes the hardware back button to the bound view model's back command instead of letting the
 * platform close the page.
 */
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class WorkOrderTypePage : ContentPage
    {
        public WorkOrderTypePage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            WorkOrderTypeViewModel viewModel = BindingContext as WorkOrderTypeViewModel;
            // With any other binding context, nothing runs, yet the press is still consumed.
            viewModel?.BackCommand.Execute(null);
            // Returning true stops the default back navigation.
            return true;
        }
    }
}
