using IxroTra.Mobile.Common.ClientSdk.Models;
using IxroTra.Mobile.Common.Resources.Colors;
using IxroTra.Models;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    /// <summary>
    /// Wraps a Status for display in a status selection list, caching its description.
    /// </summary>
    public class WorkOrderStatusItemViewModel
    {
        //
        // summary:
        //     A description of the status
        //
        public string StatusDescription { get; set; }

        //
        // summary:
        //     A model for status codes that are given to jobs, work orders, timecards, etc...
        //
        public Status Status { get; set; }

        //
        // summary:
        //     Indicates whether this item is selected for multiselect
        //
        public bool IsSelected { get; set; } = false;

        /// <summary>
        /// status must not be null; its description is copied once, so later changes to the Status
        /// don't show in StatusDescription.
        /// </summary>
        public WorkOrderStatusItemViewModel(Status status)
        {
            Status = status;
            StatusDescription = status.StatusCodeDescription;
        }
    }
}
