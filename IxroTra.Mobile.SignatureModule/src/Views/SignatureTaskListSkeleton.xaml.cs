/*
 * Code-behind for a ViewCell whose constructor only loads its XAML-defined layout.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.SignatureModule.Views
{
    public partial class SignatureTaskListSkeleton : ViewCell
    {
        public SignatureTaskListSkeleton()
        {
            InitializeComponent();
        }
    }
}
