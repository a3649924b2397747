/*
 * Code-behind for a XAML content view; its constructor builds the elements declared in the paired
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.SignatureModule.Views
{
    public partial class SignatureLaborListSkeletonView : ContentView
    {
        public SignatureLaborListSkeletonView()
        {
            InitializeComponent();
        }
    }
}
