/*
 * Xamarin.Forms list cell whose layout comes entirely from its build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PreTimeCardViewCell : ViewCell
    {
        public PreTimeCardViewCell()
        {
            // Builds the XAML-declared child views; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
