/*
 * A Xamarin.Forms list cell whose constructor only loads the layout declared in its paired XAML
 * file.
 */
using IxroTra.Models;
using IxroTra.Strings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class LaborLandingItemCellSkeleton : ViewCell
    {
        public LaborLandingItemCellSkeleton()
        {
            // Builds the XAML-defined view tree, so named child elements exist only after this
            // call.
            InitializeComponent();
        }
    }
}
