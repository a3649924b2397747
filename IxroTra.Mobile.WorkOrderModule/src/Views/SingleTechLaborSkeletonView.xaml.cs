/*
 * Code-behind for a Xamarin.Forms content view that only loads its XAML layout when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class SingleTechLaborSkeletonView : ContentView
    {
        public SingleTechLaborSkeletonView()
        {
            InitializeComponent();
        }
    }
}
