/*
 * Code-behind for a Xamarin.Forms list cell whose layout comes from its XAML, compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.HistoryModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryListItemCellSkeleton : ViewCell
    {
        public HistoryListItemCellSkeleton()
        {
            // Builds the XAML-declared views; without this call the cell shows no content.
            InitializeComponent();
        }
    }
}
