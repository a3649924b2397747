/*
 * Code-behind for a Xamarin.Forms list cell whose layout comes from its XAML, compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayrollListItemCellSkeleton : ViewCell
    {
        public PayrollListItemCellSkeleton()
        {
            // Builds the XAML-declared child views; until this runs the cell has no content.
            InitializeComponent();
        }
    }
}
