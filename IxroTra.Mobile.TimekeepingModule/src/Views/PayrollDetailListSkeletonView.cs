/*
 * Partial view; InitializeComponent builds its layout from the matching XAML.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
    public partial class PayrollDetailListSkeletonView : ContentView
    {
        public PayrollDetailListSkeletonView()
        {
            InitializeComponent();
        }
    }
}
