/*
 * Loads a XAML-defined content view; the constructor only builds its markup, and the class adds no
 * behaviour.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Shapes;
using Path = Xamarin.Forms.Shapes.Path;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class CreateNewWOSkelitonView : ContentView
    {
        public CreateNewWOSkelitonView()
        {
            InitializeComponent();
        }
    }
}
