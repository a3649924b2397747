/*
 * A Xamarin.Forms ViewCell whose content comes from its paired XAML markup.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.PurchaseOrderModule.Views
{
    public partial class PurchaseOrderLandingItemCellSkeleton : ViewCell
    {
        #region "Constructor"

        public PurchaseOrderLandingItemCellSkeleton()
        {
            // Loads the XAML-defined view tree; named elements are unset until this runs.
            InitializeComponent();
        }

        #endregion
    }
}
