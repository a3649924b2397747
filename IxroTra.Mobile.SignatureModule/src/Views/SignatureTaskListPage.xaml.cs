/*
 * Code-behind for the task list page that sends the hardware back button to the bound view model's
 * BackCommand.
 */
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.SignatureModule.Services.Interfaces;
using IxroTra.Mobile.SignatureModule.ViewModels;
using Xamarin.Forms;

namespace IxroTra.Mobile.SignatureModule.Views
{
    public partial class SignatureTaskListPage : ContentPage
    {
        public SignatureTaskListPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
			(BindingContext as SignatureTaskListViewModel)?.BackCommand.Execute();

			// Returning true marks the press as handled, which skips the default back navigation
			// even when the context is not a SignatureTaskListViewModel.
			return true;
        }
    }
}
