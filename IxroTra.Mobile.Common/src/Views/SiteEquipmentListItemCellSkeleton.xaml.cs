/*
 * A list view cell whose whole layout and content come from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SiteEquipmentListItemCellSkeleton : ViewCell
    {
        public SiteEquipmentListItemCellSkeleton()
        {
            InitializeComponent();
        }
    }
}
