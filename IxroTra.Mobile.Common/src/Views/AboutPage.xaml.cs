using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views
{
    public partial class AboutPage : ContentPage
    {
    }
}
