/*
 * Xamarin.Forms page code-behind; its constructor only builds the page from its XAML markup.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class SelectNewWOStatusPage : ContentPage
    {
        public SelectNewWOStatusPage()
        {
            InitializeComponent();
        }
    }
}
