/*
 * Builds the display values for one assignment cell in a list from an Assignment, a time format
 * and the logged-in technician code. The constructor stores its inputs and then calls LoadData,
 * which copies and formats the work order data into plain properties once. Those values are not
 * refreshed if Assignment changes later. The clock-in, clock-out and mark-as-done flags are
 * computed from Assignment each time they are read, so they follow later changes to its labors and
 * status.
 */
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using IxroTra.Helpers;
using IxroTra.Models;
using IxroTra.Strings;
using System;
using System.Linq;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public class AssignmentListItemCellViewModel : IDisposable
    {
        public bool CanViewLabor { get; set; }
        public bool IsClockInRequested { get; set; }
        public bool IsClockOutRequested { get; set; }
        public string StatusFlag { get; set; }

        public bool CanUpdateItemCell { get; set; } = true;

        public string LoggedInTechnicianCode { get; set; }
        public bool IsCellTranslated { get; set; }
        public bool IsAssignmentUpdatedDone { get; set; }
        public string ServiceContractDescripton { get; set; }
        public bool IsSiteNoteAvailable { get; set; }
        /// <summary>
        /// _timeFormat must be assigned before LoadData runs, because LoadData uses it to format
        /// the appointment time.
        /// </summary>
        public AssignmentListItemCellViewModel(Assignment assignment, string loggedInTechnicianCode, string timeFormat, bool canViewLabor)
        {
            _timeFormat = timeFormat;
            Assignment = assignment;
            IsAssignmentUpdatedDone = assignment.IsDone;
            IsCellTranslated = false;
            AssignmentId = Assignment.Id.ToString();
            CanViewLabor = canViewLabor;
            LoggedInTechnicianCode = loggedInTechnicianCode;
            LoadData();
        }

        public string AssignmentId { get; set; }

        public Assignment Assignment { get; set; }
        public string Title { get; set; }
        public string AppointmentTime { get; set; }

        public string AddressHeader { get; set; }
        public string MapAddress { get; set; }
        public string ETA { get; set; }
        public string CustomerName { get; set; }
        public string ContactNumber { get; set; }
        public string TaskSummary { get; set; }
        public bool CanCall { get; set; }
        public Color PriorityColor { get; set; }
        public string PriorityDescription { get; set; }
        public bool CanMarkAssignmentAsDone
        {
            get
            {
                if (Assignment != null)
                {
                    // A null WorkOrder gives null, which is not equal to "Proposed", so the result
                    // is true. Only a Proposed work order, or a null Assignment, blocks marking
                    // the assignment done.
                    return Assignment.WorkOrder?.StatusFlag != "Proposed";
                }

                return false;
            }
        }

        private string _timeFormat;

        public string WorkorderCustomerName
        {
            get
            {
                if (Assignment == null)
                {
                    return string.Empty;
                }

                return Assignment.WorkOrder?.Customer?.CustomerName;
            }
        }

        public bool IsDone { get; set; }

        public bool IsClockOutVisible
        {
            // True only when a labor entry belongs to the logged-in technician and is still
            // clocked in. The technician code comparison is exact and case-sensitive.
            get => Assignment.WorkOrder.StatusFlag != "Proposed" &&
                                Assignment.WorkOrder.Labors != null &&
                                Assignment.WorkOrder.Labors.Any(labor => labor.TechnicianCode == LoggedInTechnicianCode && labor.IsClockedIn);
        }

        public bool IsClockInVisible
        {
            // This is the complement of IsClockOutVisible, except for Proposed work orders, where
            // both flags are false.
            get => Assignment.WorkOrder.StatusFlag != "Proposed" && !IsClockOutVisible;
        }

        private void LoadData()
        {
            Title = Assignment.WorkOrder.WorkOrderCode;

            // A scheduled value whose DateTime is DateTime.MinValue is treated as unscheduled and
            // gets the placeholder text.
            if (Assignment.ScheduledDateTime.DateTime == DateTime.MinValue)
            {
                AppointmentTime = WorkOrderLocalization.DefaultTimePlaceHolder;
            }
            else
            {
                var dateTime = Assignment.ScheduledDateTime.DateTime;
                if (!Assignment.ScheduleTimeEmpty)
                {
                    // The time part is uppercased and placed before the date, so an "h:mm tt"
                    // format would give something like "9:30 AM" followed by the localized date.
                    AppointmentTime = string.Format(_timeFormat, dateTime).ToUpper() + " " + string.Format(WorkOrderLocalization.DateFormat, dateTime);
                }
                else
                {
                    // When the assignment has no scheduled time, only the date is shown.
                    AppointmentTime = string.Format(WorkOrderLocalization.DateFormat, dateTime);
                }
            }

            StatusFlag = Assignment.WorkOrder?.StatusFlag;
            // Job work orders take their header and address from the Job, and all others take them
            // from the Site. The city and state are added after a comma only when they are
            // present.
            if (Assignment.WorkOrder.JobWorkOrder)
            {
                AddressHeader = Assignment.WorkOrder.Job?.JobDescription;
                MapAddress = Assignment.WorkOrder.Job?.Address ?? "";
                if (!string.IsNullOrEmpty(Assignment.WorkOrder.Job?.CityAndState))
                {
                    MapAddress = $"{MapAddress}, {Assignment.WorkOrder.Job?.CityAndState}";
                }
            }
            else if (Assignment.WorkOrder != null && Assignment.WorkOrder.Site != null)
            {
                AddressHeader = Assignment.WorkOrder.Site.SiteName;
                MapAddress = Assignment.WorkOrder.Site.Address ?? "";
                if (!string.IsNullOrEmpty(Assignment.WorkOrder.Site.CityAndState))
                {
                    MapAddress = $"{MapAddress}, {Assignment.WorkOrder.Site.CityAndState}";
                }

                // The alert note flag needs both the site's display setting and a non-empty note.
                IsSiteNoteAvailable = Assignment.WorkOrder.Site.DisplaySiteAlertNote && !string.IsNullOrEmpty(Assignment.WorkOrder.Site.AlertNote);
            }

            // The placeholder is used only when both the header and the address are empty. For
            // example, a job work order with no Job leaves the header null and the address "", so
            // the placeholder is shown.
            if (string.IsNullOrEmpty(AddressHeader) && string.IsNullOrEmpty(MapAddress))
            {
                AddressHeader = WorkOrderLocalization.NoSiteLocationPlaceHolder;
            }

            CustomerName = Assignment.WorkOrder.ContactName;
            ContactNumber = Assignment.WorkOrder.ContactPhone;
            // The no-contact placeholder replaces the name only when both the name and the phone
            // are empty. The phone value itself is left as it is.
            if (string.IsNullOrEmpty(CustomerName) && string.IsNullOrEmpty(ContactNumber))
            {
                CustomerName = WorkOrderLocalization.NoContactNamePhonePlaceHolder;
            }

            TaskSummary = string.IsNullOrEmpty(Assignment.WorkOrder.SummaryNote) ? WorkOrderLocalization.NoSummaryPlaceHolder : Assignment.WorkOrder.SummaryNote;
            IsDone = Assignment.IsDone;
            PriorityDescription = Assignment.WorkOrder.PriorityDescription;
            // A non-empty priority colour is parsed with Color.FromArgb as a hex string. An empty
            // or null value falls back to transparent.
            PriorityColor = string.IsNullOrEmpty(Assignment.WorkOrder.PriorityColor) ? ColorsHelper.VcsTransparent : Color.FromArgb(Assignment.WorkOrder.PriorityColor);

            // CanCall is set to true only on Android and iOS. On every other platform it keeps its
            // default of false.
            switch (DeviceInfo.Platform.ToString())
            {
                case "Android":
                case "iOS":
                    CanCall = true;
                    break;
            }

            if (Assignment.WorkOrder.ServiceContract != null)
            {
                ServiceContractDescripton = Assignment.WorkOrder.ServiceContract.ContractTypeDescription;
            }
        }

        /// <summary>
        /// Clearing Assignment makes CanMarkAssignmentAsDone false and WorkorderCustomerName empty.
        /// The values already formatted by LoadData are kept.
        /// </summary>
        public void Dispose()
        {
            Assignment = null;
        }
    }
}
