/*
 * Code-behind for a Xamarin.Forms view whose layout is declared in paired XAML.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public partial class DetailSelectableListItemHeader : ContentView
    {
        public DetailSelectableListItemHeader()
        {
            // Loads the XAML-declared content; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
