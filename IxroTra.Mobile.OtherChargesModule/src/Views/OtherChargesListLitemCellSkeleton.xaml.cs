/*
 * Defines a list view cell whose content is declared in its XAML markup, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace IxroTra.Mobile.OtherChargesModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OtherChargesListLitemCellSkeleton : ViewCell
    {
        public OtherChargesListLitemCellSkeleton()
        {
            // Creates the cell's XAML-declared views, which do not exist until this call runs.
            InitializeComponent();
        }
    }
}
