/*
 * A list cell whose whole layout comes from its XAML, which is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewSiteContactsListItemCellSkeleton : ViewCell
    {
        public ViewSiteContactsListItemCellSkeleton()
        {
            // Builds the views declared in the XAML; without this call the cell shows nothing.
            InitializeComponent();
        }
    }
}
