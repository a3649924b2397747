/*
 * A ViewCell whose content comes from its compiled XAML, loaded when the cell is constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CellSkeleton : ViewCell
    {
        public CellSkeleton()
        {
            InitializeComponent();
        }
    }
}
