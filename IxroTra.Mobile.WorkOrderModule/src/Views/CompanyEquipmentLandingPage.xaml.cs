/*
 * Page that sends the hardware back button to its view model's back command instead of default
 * navigation.
 */
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace IxroTra.Mobile.WorkOrderModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CompanyEquipmentLandingPage : ContentPage
    {
        public CompanyEquipmentLandingPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            var vm = this.BindingContext as CompanyEquipmentLandingViewModel;
            vm?.BackCommand.Execute(null);
            // Returning true consumes the press, so back does nothing when no such view model is
            // bound.
            return true;
        }
    }
}
