/*
 * A Xamarin.Forms list cell whose whole layout comes from its XAML markup, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.DocsAndImagesModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DocsImagesItemCellSkeleton : ViewCell
    {
        public DocsImagesItemCellSkeleton()
        {
            // Builds the cell's child views from the XAML; without this call the cell stays empty.
            InitializeComponent();
        }
    }
}
