/*
 * A list view cell whose content is defined entirely in its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorkOrderListCellSkeleton : ViewCell {
        public WorkOrderListCellSkeleton()
        {
            // Builds the cell's views from the XAML.
            InitializeComponent();
        }
    }
}
