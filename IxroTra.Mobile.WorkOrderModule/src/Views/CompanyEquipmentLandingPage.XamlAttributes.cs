using IxroTra.Mobile.Common;
using IxroTra.Mobile.WorkOrderModule.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    [XamlFilePath("Views\\CompanyEquipmentLandingPage.xaml")]
    public partial class CompanyEquipmentLandingPage : ContentPage
    {
    }
}
