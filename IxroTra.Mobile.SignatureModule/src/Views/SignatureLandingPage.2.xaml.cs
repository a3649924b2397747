using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.SignatureModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureLandingPage : ContentPage
    {
    }
}
