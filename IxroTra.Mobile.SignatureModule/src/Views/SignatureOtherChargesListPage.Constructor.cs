using Prism.Navigation;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Service.Interfaces;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.Common.Views;
using IxroTra.Mobile.SignatureModule.ViewModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.SignatureModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureOtherChargesListPage
    {
        public SignatureOtherChargesListPage()
        {
            // InitializeComponent builds the controls declared in XAML; their named fields stay
            // null until it runs, so it must come first.
            InitializeComponent();
        }
    }
}
