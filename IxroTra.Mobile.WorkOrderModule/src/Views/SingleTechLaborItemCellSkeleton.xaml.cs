/*
 * Xamarin.Forms ViewCell code-behind; its constructor only builds the cell's content from its XAML
 * markup.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class SingleTechLaborItemCellSkeleton : ViewCell
    {
        public SingleTechLaborItemCellSkeleton()
        {
            InitializeComponent();
        }
    }
}
