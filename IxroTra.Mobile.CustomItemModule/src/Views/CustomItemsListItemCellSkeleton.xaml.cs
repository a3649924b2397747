/*
 * Code-behind for a list cell whose content is defined entirely in its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.CustomItemModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomItemsListItemCellSkeleton : ViewCell
    {
        public CustomItemsListItemCellSkeleton()
        {
            // Loads the XAML-defined layout; without this call the cell has no content.
            InitializeComponent();
        }
    }
}
