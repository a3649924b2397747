/*
 * Code-behind for a XAML-defined Xamarin.Forms content view that adds no behavior of its own.
 */
using Xamarin.Forms;


namespace IxroTra.Mobile.SignatureModule.Views
{
    public partial class SignatureMaterialListSkeletonView : ContentView
    {
        public SignatureMaterialListSkeletonView()
        {
            // Builds the controls declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
