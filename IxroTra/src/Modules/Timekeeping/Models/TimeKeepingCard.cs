using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Modules.Timekeeping.Models;

public class TimeKeepingCard
{
    private string _timeFormat;
    private bool _canEdit;

    /// <summary>
    /// Leaves every property at its default. No load step runs, so nothing is derived.
    /// </summary>
    public TimeKeepingCard()
    {
    }

    /// <summary>
    /// Builds a card for time logged against a work order. _timeFormat and _canEdit must be set
    /// before LoadLaborData runs, because it reads both. The format must take the time as argument
    /// {0}.
    /// </summary>
    public TimeKeepingCard(Labor labor, string statusFlag, string timeFormat, bool canEdit,
        bool canViewAndEditLaborBillCode)
    {
        TimekeepingType = TimekeepingType.WorkOrderTime;
        Labor = labor;
        StatusFlag = statusFlag;
        _timeFormat = timeFormat;
        _canEdit = canEdit;
        CanViewAndEditLaborBillCode = canViewAndEditLaborBillCode;
        LoadLaborData();
    }

    /// <summary>
    /// Builds a card for time not tied to a work order. These cards are never editable, and only
    /// pay type, job code, memo, date and hours get filled.
    /// </summary>
    public TimeKeepingCard(PreTimeCard preTimeCard)
    {
        TimekeepingType = TimekeepingType.NonWorkOrderTime;
        PreTimeCard = preTimeCard;
        _canEdit = false;
        LoadPreTimeCard();
    }

    /// <summary>
    /// The original Labor refêrence used to create this instance 
    /// </summary>
    public Labor Labor { get; set; }
    /// <summary>
    /// Same as the Labor.StatusFlag refêrence
    /// </summary>
    public string StatusFlag { get; set; }
    /// <summary>
    /// The original PreTimeCard refêrence used to create this instance
    /// </summary>
    public PreTimeCard PreTimeCard { get; set; }
    /// <summary>
    /// The type of timekeeping entry
    /// </summary>
    public TimekeepingType TimekeepingType { get; set; }
    /// <summary>
    /// The JobCode associated with the time entry
    /// </summary>
    public string JobCode { get; set; }
    /// <summary>
    /// The Job Site name associated with the time entry
    /// </summary>
    public string JobSiteName { get; set; }
    /// <summary>
    /// The Memo associated with the time entry
    /// </summary>
    public string Memo { get; set; }
    /// <summary>
    /// Controls whether user can view and edit the labor billing code (based on preferences) for the labor entry
    /// </summary>
    public bool CanViewAndEditLaborBillCode { get; set; }
    /// <summary>
    /// Controls whether the labor bill code should be displayed to the user on the time card
    /// </summary>
    public bool CanDisplayLaborBillCode { get; set; }
    /// <summary>
    /// The hours worked associated with the time entry
    /// </summary>
    public double HoursWorked { get; set; }
    /// <summary>
    /// The billing hours associated with the time entry
    /// </summary>
    public double BillingHours { get; set; }
    /// <summary>
    /// The Work Order Code associated with the time entry
    /// </summary>
    public string WorkOrderCode { get; set; }
    /// <summary>
    /// The Pay Type associated with the time entry
    /// </summary>
    public string PayType { get; set; }
    /// <summary>
    /// Used for displaying the pay type in the UI
    /// </summary>
    public string PayTypeDisplay { get; set; }
    /// <summary>
    /// The Pay Type details
    /// </summary>
    public PayType PayTypeDetail { get; set; }
    /// <summary>
    /// The Billing Code associated with the time entry
    /// </summary>
    public string BillingCode { get; set; }
    /// <summary>
    /// The description associated with the time entry
    /// </summary>
    public string Description { get; set; }
    /// <summary>
    /// The time in for the time entry
    /// </summary>
    public DateTime? TimeIn { get; set; }
    /// <summary>
    /// The time out for the time entry
    /// </summary>
    public DateTime? TimeOut { get; set; }
    /// <summary>
    /// The time in empty flag for the time entry
    /// </summary>
    public bool TimeInEmpty { get; set; }
    /// <summary>
    /// The time out empty flag for the time entry
    /// </summary>
    public bool TimeOutEmpty { get; set; }
    /// <summary>
    /// The date of the time entry
    /// </summary>
    public DateTime? WorkDate { get; set; }
    /// <summary>
    /// Whether or not this time card is a job
    /// </summary>
    public bool IsJobWorkOrder { get; set; }
    /// <summary>
    /// The phase code for the time card
    /// </summary>
    public string PhaseCode { get; set; }
    /// <summary>
    /// The cost type code for the time card
    /// </summary>
    public string CostTypeCode { get; set; }
    /// <summary>
    /// The phase description for the time card
    /// </summary>
    public string PhaseDescription { get; set; }
    /// <summary>
    /// The phase cost type for the time card
    /// </summary>
    public string PhaseCostType { get; set; }
    /// <summary>
    /// Whether or not this time card is clocked in
    /// </summary>
    public bool IsClockedIn { get; set; }
    /// <summary>
    /// Whether or not this time card is billed
    /// </summary>
    public bool IsBilled { get; set; }
    /// <summary>
    /// Whether or not this time card is clocked out
    /// </summary>
    public bool IsClockedOut { get; set; }
    /// <summary>
    /// Whether or not this time card is editable
    /// </summary>
    public bool IsEditable { get; set; }
    /// <summary>
    /// The time in value associated with the time entry
    /// </summary>
    public string TimeInValue { get; set; }
    /// <summary>
    /// The text size for the time out of the time card 
    /// </summary>
    public double TimeOutTextSize { get; set; }
    /// <summary>
    /// The text for the time out of the time card 
    /// </summary>
    public string TimeOutText { get; set; }
    /// <summary>
    /// The time out value associated with the time entry
    /// </summary>
    public string TimeOutValue { get; set; }
    /// <summary>
    /// Indicates whether the phase selection is required for the time card
    /// </summary>
    public bool IsPhaseSelectionRequired { get; set; }

    /// <summary>
    /// Copies the labor entry into display fields and derives the editable flag and the phase or
    /// cost text. Labor must not be null.
    /// </summary>
    private void LoadLaborData()
    {
        WorkDate = Labor.WorkDate;
        HoursWorked = Labor.HoursWorked;
        BillingHours = Labor.CalculatedBilledHours;
        WorkOrderCode = Labor.WorkOrderCode;
        PayType = Labor.PayType;
        PayTypeDetail = Labor.LaborPayType;
        PayTypeDisplay = Labor.PayType;
        // An empty or null billing code shows a placeholder, so the card never renders a blank
        // code.
        BillingCode = string.IsNullOrEmpty(Labor.LaborBillingCode)
            ? WorkOrderLocalization.DefaultBillingCodePlaceHolder
            : Labor.LaborBillingCode;
        // This tests LaborBillingCode, not BillingCodeDescription, so a coded entry with an empty
        // description shows that empty description instead of the placeholder.
        Description = string.IsNullOrEmpty(Labor.LaborBillingCode)
            ? WorkOrderLocalization.BillingCodeDescription_DefaultPlaceHolder
            : Labor.BillingCodeDescription;
        TimeIn = Labor.DateTimeIn;
        TimeOut = Labor.DateTimeOut;
        TimeInEmpty = Labor.TimeInEmpty;
        TimeOutEmpty = Labor.TimeOutEmpty;
        IsJobWorkOrder = Labor.IsJob;
        JobSiteName = Labor.JobSite;

        // Fixed text size for the time-out label.
        TimeOutTextSize = 16;
        TimeOutText = Labor.IsClockedIn ? WorkOrderLocalization.ClockedIn : WorkOrderLocalization.TimeOut;

        TimeInValue = TimeIn.HasValue
            ? string.Format(_timeFormat, TimeIn.Value) ?? ""
            : WorkOrderLocalization.DefaultTimePlaceHolder;
        // While clocked in there is no out time to show. The value is left empty and TimeOutText
        // carries the clocked-in label instead.
        TimeOutValue = !Labor.IsClockedIn
            ? TimeOut.HasValue
                ? string.Format(_timeFormat, TimeOut.Value) ?? ""
                : WorkOrderLocalization.DefaultTimePlaceHolder
            : string.Empty;

        // Applying a uniform case for AM and PM
        TimeInValue = TimeInValue.Replace("am", "AM").Replace("pm", "PM");
        TimeOutValue = TimeOutValue.Replace("am", "AM").Replace("pm", "PM");

        IsClockedIn = Labor.IsClockedIn;
        IsBilled = Labor.IsBilled;
        IsClockedOut = Labor.IsClockedOut;
        // Editable only when the caller allows editing, the entry is not billed, its status is not
        // "Proposed" and it has not been sent to payroll. The status check is an exact,
        // case-sensitive match, so a null or differently cased status never blocks editing.
        IsEditable = _canEdit && !IsBilled && StatusFlag != "Proposed" && !Labor.UpdatedToPayroll;

        // Job work orders never show the labor bill code, whatever the preference says.
        CanDisplayLaborBillCode = !IsJobWorkOrder && CanViewAndEditLaborBillCode;

        if (IsJobWorkOrder)
        {
            PhaseCode = Labor.PhaseCode;
            CostTypeCode = Labor.CostTypeCode;
            PhaseDescription = Labor.PhaseDescription;
            
            string phaseCostType;
            // The cases go from least to most detail. A missing cost type wins even when a phase
            // is set, and a phase without a description uses the two-value format.
            if (string.IsNullOrEmpty(CostTypeCode))
            {
                phaseCostType = IxroTraLocalization.PhaseCostTypeNotSelected;
            }
            else if (string.IsNullOrEmpty(PhaseCode))
            {
                phaseCostType = string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, Labor?.CostTypeDescription);
            }
            else if (string.IsNullOrEmpty(PhaseDescription))
            {
                phaseCostType = string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode);
            }
            else
            {
                phaseCostType = string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode);
            }
            PhaseCostType = TimekeepingLocalization.PhaseCostTypeFormat + ": " + phaseCostType;
            // This reads the raw codes from Labor rather than the copied properties. It uses
            // Labor.Billed, while IsBilled above comes from Labor.IsBilled.
            IsPhaseSelectionRequired = !Labor.Billed && (string.IsNullOrEmpty(Labor.PhaseCode) || string.IsNullOrEmpty(Labor.CostTypeCode));
        }

        // Runs last because it prefixes the raw job site copied above. Running it twice would
        // stack the label, for example "Job: Job: North Plant".
        JobSiteName = IsJobWorkOrder ? WorkOrderLocalization.JOB + ": " + JobSiteName : WorkOrderLocalization.SITE + ": " + JobSiteName;
    }

    /// <summary>
    /// Copies the pre-time card into display fields. PreTimeCard must not be null.
    /// </summary>
    private void LoadPreTimeCard()
    {
        WorkDate = PreTimeCard.WorkDate;
        JobCode = PreTimeCard.JobCode;
        PayTypeDetail = PreTimeCard.PayTypeDetail;
        PayType = PreTimeCard.PayType;
        // Uses the pay type description when a detail with a non-empty description exists, and
        // falls back to the raw pay type code otherwise.
        PayTypeDisplay = PayTypeDetail != null && !string.IsNullOrEmpty(PayTypeDetail.PayTypeDescription)
            ? PayTypeDetail.PayTypeDescription
            : PayType;
        Memo = PreTimeCard.Memo;
        HoursWorked = Convert.ToDouble(PreTimeCard.Hours);
    }
}
