/*
 * Code-behind for a Xamarin.Forms content page whose layout comes entirely from its compiled XAML
 * and which adds no behaviour of its own.
 */
using Prism.Events;
using Prism.Navigation;
using Prism.Unity;
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Events.SignatureEvents;
using IxroTra.Mobile.Common.Models.User;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Mobile.SignatureModule.ViewModels;
using IxroTra.Strings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.SignatureModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureCompanyEquipmentListPage : ContentPage
    {
        public SignatureCompanyEquipmentListPage()
        {
            // Builds the elements declared in the XAML, so any code added here that uses named
            // elements must come after this call.
            InitializeComponent();
        }
    }
}
