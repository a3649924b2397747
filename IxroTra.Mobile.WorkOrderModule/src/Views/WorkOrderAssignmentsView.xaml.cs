/*
 * Code-behind for a Xamarin.Forms view that loads its compiled XAML and, on UWP only, gives the
 * assignments list a shared style background color.
 */
using IxroTra.Mobile.Common.Models;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorkOrderAssignmentsView : ContentView
    {

        public WorkOrderAssignmentsView()
        {
            // This must run first, because it creates the XAML-named lstAssignments that the next
            // lines set.
            this.InitializeComponent();
            if (Device.RuntimePlatform == Device.UWP)
            {
                lstAssignments.BackgroundColor = IxroTra.Mobile.Common.Style.Colors.BritetecWhite;
            }
        }
    }
}
