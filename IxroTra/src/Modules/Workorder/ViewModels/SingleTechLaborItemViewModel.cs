/*
 * Wraps one Labor record for display and editing in a work-order labor list. The constructor
 * copies its fields into observable properties once, filling in localized placeholders for a
 * missing billing code and for job phase and cost-type text. The clock-state, editability and
 * time-text properties read Labor directly, so Labor must stay set while they are read.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Modules.Workorder.ViewModels;

public partial class SingleTechLaborItemViewModel : ObservableObject, IDisposable
{
    private string _timeFormat;

    private bool _canEdit;

    [ObservableProperty]
    public bool canViewAndEditLaborBillCode;

    [ObservableProperty]
    public double hoursWorked;

    [ObservableProperty]
    public double billingHours;

    [ObservableProperty]
    public string technicianCode;

    [ObservableProperty]
    public string payType;

    [ObservableProperty]
    public string billingCode;

    [ObservableProperty]
    public string description;

    [ObservableProperty]
    public bool isJobWorkOrder;

    [ObservableProperty]
    public string phaseCostType;

    public Labor Labor { get; set; }

    public DateTime? TimeIn { get; set; }

    public DateTime? TimeOut { get; set; }

    public bool TimeInEmpty { get; set; }

    public bool TimeOutEmpty { get; set; }

    public DateTime? WorkDate { get; set; }

    public bool IsClockedIn => Labor.IsClockedIn;
    public bool IsBilled => Labor.IsBilled;
    public bool IsClockedOut => Labor.IsClockedOut;
    /// <summary>
    /// Editable only when the caller allowed editing and the labor is neither billed nor updated to
    /// payroll.
    /// </summary>
    public bool IsEditable => _canEdit && !IsBilled && !Labor.UpdatedToPayroll;

    /// <summary>
    /// _timeFormat is a composite format string with the time as argument 0, and the result is
    /// uppercased.
    /// </summary>
    public string TimeInValue => TimeIn switch
    {
        null => WorkOrderLocalization.DefaultTimePlaceHolder,
        not null => string.Format(_timeFormat, TimeIn.Value).ToUpper()
    };

    public string TimeOutText => Labor.IsClockedIn switch
    {
        false => WorkOrderLocalization.TimeOut,
        true => WorkOrderLocalization.ClockedIn
    };

    /// <summary>
    /// While clocked in, the out value stays blank because TimeOutText already shows the clocked-in
    /// label.
    /// </summary>
    public string TimeOutValue => Labor.IsClockedIn switch
    {
        true => string.Empty,
        false => TimeOut switch
        {
            null => WorkOrderLocalization.DefaultTimePlaceHolder,
            not null => string.Format(_timeFormat, TimeOut.Value).ToUpper()
        }
    };

    public string PhaseCode { get; private set; }
    public string CostTypeCode { get; private set; }
    public string PhaseDescription { get; private set; }
    public bool IsPhaseSelectionRequired { get; set; }

    public SingleTechLaborItemViewModel(Labor labor, string timeFormat, bool canEdit, bool canViewAndEditLaborBillCode)
    {
        Labor = labor;
        _canEdit = canEdit;
        CanViewAndEditLaborBillCode = canViewAndEditLaborBillCode;
        _timeFormat = timeFormat;
        LoadLaborData();
    }

    private void LoadLaborData()
    {
        WorkDate = Labor.WorkDate;
        HoursWorked = Labor.HoursWorked;
        BillingHours = Labor.CalculatedBilledHours;
        TechnicianCode = Labor.TechnicianCode;
        PayType = Labor.PayType;
        // Both fields test LaborBillingCode, so the stored description is shown only when a
        // billing code exists.
        BillingCode = string.IsNullOrEmpty(Labor.LaborBillingCode) ? WorkOrderLocalization.DefaultBillingCodePlaceHolder : Labor.LaborBillingCode;
        Description =  string.IsNullOrEmpty(Labor.LaborBillingCode) ? WorkOrderLocalization.BillingCodeDescription_DefaultPlaceHolder : Labor.BillingCodeDescription;
        TimeIn = Labor.DateTimeIn;
        TimeOut = Labor.DateTimeOut;
        TimeInEmpty = Labor.TimeInEmpty;
        TimeOutEmpty = Labor.TimeOutEmpty;

        IsJobWorkOrder = Labor.IsJob;

        // For non-job work orders the phase fields, PhaseCostType and IsPhaseSelectionRequired are
        // left unset.
        if (IsJobWorkOrder)
        {
            PhaseCode = Labor.PhaseCode;
            CostTypeCode = Labor.CostTypeCode;
            PhaseDescription = Labor.PhaseDescription;

            // The cases are checked in order, so a missing cost type wins even when a phase code
            // exists; e.g. phase "A", cost type "L" and an empty description select the
            // without-description format.
            PhaseCostType = (string.IsNullOrEmpty(CostTypeCode),
                string.IsNullOrEmpty(PhaseCode),
                string.IsNullOrEmpty(PhaseDescription)) switch
            {
                (true, _, _) => IxroTraLocalization.PhaseCostTypeNotSelected,
                (_, true, _) => string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, Labor?.CostTypeDescription),
                (_, _, true) => string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode),
                _ => string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode)
            } ?? string.Empty;

            // Only unbilled labor missing a phase or cost type needs a selection; the phase
            // description is not checked.
            IsPhaseSelectionRequired = !Labor.Billed && (string.IsNullOrEmpty(Labor.PhaseCode) || string.IsNullOrEmpty(Labor.CostTypeCode));
        }
    }

    /// <summary>
    /// Releases only the Labor reference; the pass-through properties depend on it and must not be
    /// read afterwards.
    /// </summary>
    public void Dispose()
    {
        Labor = null;
    }
}
