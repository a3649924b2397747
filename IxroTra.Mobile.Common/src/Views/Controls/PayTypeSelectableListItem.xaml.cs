/*
 * Code-behind for a Xamarin.Forms content view whose layout is defined in XAML compiled at build
 * time.
 */
using IxroTra.Mobile.Common.Converters;
using IxroTra.Strings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayTypeSelectableListItem : ContentView
    {
        public PayTypeSelectableListItem()
        {
            // Builds the XAML-defined layout; named child elements are null until this call runs.
            InitializeComponent();
        }
    }
}
