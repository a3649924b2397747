/*
 * A list cell with no logic of its own beyond loading its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.TaskModule.Views
{
    public partial class TaskLandingItemCellSkeleton : ViewCell
    {
        public TaskLandingItemCellSkeleton()
        {
            InitializeComponent();
        }
    }
}
