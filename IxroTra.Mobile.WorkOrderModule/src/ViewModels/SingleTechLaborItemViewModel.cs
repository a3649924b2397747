/*
 * Wraps one Labor record for display: the constructor copies most of its values into settable
 * properties once, through LoadLaborData, while the clock-in, billed and editability flags read
 * the Labor live. Time strings are built with the caller-supplied format string and fall back to a
 * placeholder when a time is null. For job work orders it also builds a phase and cost-type
 * summary line and decides whether a phase selection is still needed.
 */
using IxroTra.Models;
using IxroTra.Strings;
using System;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public class SingleTechLaborItemViewModel
    {
        private string _timeFormat;
        private bool _canEdit;

        /// <summary>
        /// Labor is assigned before LoadLaborData runs because that method dereferences it, so a
        /// null labor throws there.
        /// </summary>
        public SingleTechLaborItemViewModel(Labor labor, string timeFormat, bool canEdit, bool canViewAndEditLaborBillCode)
        {
            Labor = labor;
            _canEdit = canEdit;
            CanViewAndEditLaborBillCode = canViewAndEditLaborBillCode;
            _timeFormat = timeFormat;
            LoadLaborData();
        }

        /// <summary>
        /// Replacing Labor later changes the live flags but not the copied properties, since
        /// LoadLaborData runs only from the constructor.
        /// </summary>
        public Labor Labor { get; set; }
        public bool CanViewAndEditLaborBillCode { get; set; }
        public double HoursWorked { get; set; }
        public double BillingHours { get; set; }
        public string TechnicianCode { get; set; }
        public string PayType { get; set; }
        public string BillingCode { get; set; }
        public string Description { get; set; }
        public DateTime? TimeIn { get; set; }
        public DateTime? TimeOut { get; set; }
        public bool TimeInEmpty { get; set; }
        public bool TimeOutEmpty { get; set; }
        public DateTime? WorkDate { get; set; }

        public bool IsClockedIn => Labor.IsClockedIn;
        public bool IsBilled => Labor.IsBilled;
        public bool IsClockedOut => Labor.IsClockedOut;
        /// <summary>
        /// The caller's permission is not enough on its own: with canEdit true but the labor billed
        /// or already updated to payroll, this is false.
        /// </summary>
        public bool IsEditable => _canEdit && !IsBilled && !Labor.UpdatedToPayroll;

        public string TimeInValue 
        {
            // _timeFormat is used as a composite format string with the time as its only argument.
            get { return TimeIn == null ? WorkOrderLocalization.DefaultTimePlaceHolder : string.Format(_timeFormat, TimeIn.Value); }
        }

        public string TimeOutText 
        {
            get { return Labor.IsClockedIn ? WorkOrderLocalization.ClockedIn_AllCaps : WorkOrderLocalization.TimeOut_AllCaps; }
        }

        public string TimeOutValue 
        {
            get
            {
                // While clocked in this returns empty text, because TimeOutText shows the
                // clocked-in label instead; otherwise it gives the placeholder for a null time or
                // the formatted time.
                return !Labor.IsClockedIn ? TimeOut == null ? WorkOrderLocalization.DefaultTimePlaceHolder : string.Format(_timeFormat, TimeOut.Value) : string.Empty;
            }
        }
        public bool IsJobWorkOrder { get; private set; }
        public string PhaseCode { get; private set; }
        public string CostTypeCode { get; private set; }
        public string PhaseDescription { get; private set; }
        public string PhaseCostType { get; private set; }

        public bool IsPhaseSelectionRequired { get; set; }

        private void LoadLaborData()
        {
            WorkDate = Labor.WorkDate;
            HoursWorked = Labor.HoursWorked;
            BillingHours = Labor.CalculatedBilledHours;
            TechnicianCode = Labor.TechnicianCode;
            PayType = Labor.PayType;
            BillingCode = string.IsNullOrEmpty(Labor.LaborBillingCode) ? WorkOrderLocalization.DefaultBillingCodePlaceHolder : Labor.LaborBillingCode;
            // Like BillingCode, this uses the placeholder whenever the billing code is empty, even
            // if the Labor has a description.
            Description = string.IsNullOrEmpty(Labor.LaborBillingCode) ? WorkOrderLocalization.BillingCodeDescription_DefaultPlaceHolder :  Labor.BillingCodeDescription;
            TimeIn = Labor.DateTimeIn;
            TimeOut = Labor.DateTimeOut;
            TimeInEmpty = Labor.TimeInEmpty;
            TimeOutEmpty = Labor.TimeOutEmpty;

            // For non-job labor the phase properties stay null and IsPhaseSelectionRequired stays
            // false unless it is set from outside.
            IsJobWorkOrder = Labor.IsJob;
            if (IsJobWorkOrder)
            {
                PhaseCode = Labor.PhaseCode;
                CostTypeCode = Labor.CostTypeCode;
                PhaseDescription = Labor.PhaseDescription;
                string costDetail;
                // The cost type is checked first, so a missing cost type gives the not-selected
                // text even when a phase code exists.
                if (string.IsNullOrEmpty(CostTypeCode))
                {
                    costDetail = IxroTraLocalization.PhaseCostTypeNotSelected;
                }
                else if (string.IsNullOrEmpty(PhaseCode))
                {
                    costDetail = string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode);
                }
                else if (string.IsNullOrEmpty(PhaseDescription))
                {
                    costDetail = string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode);
                }
                else
                {
                    costDetail = string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode);
                }
                PhaseCostType = IxroTraLocalization.PhaseCostTypeLabel + ": " + costDetail;
                // A phase selection is required only while the labor is unbilled and either code
                // is empty; for example, a phase code with an empty cost type gives true.
                IsPhaseSelectionRequired = !Labor.Billed && (string.IsNullOrEmpty(Labor.PhaseCode) || string.IsNullOrEmpty(Labor.CostTypeCode));
            }
        }
    }
}
