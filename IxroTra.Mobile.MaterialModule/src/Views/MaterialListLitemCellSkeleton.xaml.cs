/*
 * Xamarin.Forms list cell whose layout comes from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace IxroTra.Mobile.MaterialModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MaterialListLitemCellSkeleton : ViewCell
    {
        public MaterialListLitemCellSkeleton()
        {
            // Builds the XAML content; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
