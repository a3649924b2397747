/*
 * Gives the assignment list page a data template whose cells are WorkOrderListCellSkeleton views,
 * made through a factory delegate.
 */
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using Syncfusion.ListView.XForms;
using IxroTra.Mobile.Common.Views;
using Xamarin.Essentials;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.Common.Services;
using Xamarin.Forms;
using MobileEntity = EvveRelDTO.WindowsMobileEntities;
using ScheduleLocal = IxroTra.Mobile.WorkOrderModule.Local.Schedule;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    /// <summary>
    /// Interaction logic for AssignmentListPage.xaml
    /// </summary>
    public partial class AssignmentListPage : TelemetryMenuContainerPage
    {        
        /// <summary>
        /// Each call builds a new DataTemplate, so callers never share one template instance.
        /// </summary>
        public DataTemplate LoadDataTemplate()
        {
            // The delegate runs whenever the template is instantiated, so each cell gets its own
            // skeleton view rather than sharing one control.
            return new DataTemplate(() => new WorkOrderListCellSkeleton());
        }
    }


}
