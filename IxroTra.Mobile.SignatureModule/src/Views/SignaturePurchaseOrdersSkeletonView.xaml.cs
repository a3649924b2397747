/*
 * Code-behind whose constructor only loads the view's XAML-defined layout through
 * InitializeComponent.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.SignatureModule.Views
{
    public partial class SignaturePurchaseOrdersSkeletonView : ContentView
    {
        public SignaturePurchaseOrdersSkeletonView()
        {
            InitializeComponent();
        }
    }
}
