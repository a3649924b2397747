/*
 * Presents one equipment labor record as an observable row, copying the given Labor's fields into
 * bindable properties when constructed. For job work orders it also builds a phase/cost-type label
 * and flags rows still needing a phase selection.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;
using IxroTra.Strings;
using System;

namespace IxroTra.Modules.CompanyEquipment.ViewModels;

public partial class CompanyEquipmentDetailItemCellViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// The toolkit generates a public WorkDate property from this field that raises change
    /// notifications; the other [ObservableProperty] fields follow the same pattern.
    /// </summary>
    [ObservableProperty]
    public DateTime? workDate;

    [ObservableProperty]
    public decimal companyEquipmentHours;

    [ObservableProperty]
    public bool extraWork;

    [ObservableProperty]
    public bool isFlatRateSiteWO;

    [ObservableProperty]
    public bool isJobWorkOrder;

    [ObservableProperty]
    public bool isBilled;

    [ObservableProperty]
    public string phaseCostType;

    [ObservableProperty]
    public bool isPhaseSelectionRequired;

    /// <summary>
    /// Set only by LoadData and raises no change notification.
    /// </summary>
    public string PhaseCode { get; private set; }

    public string CostTypeCode { get; private set; }

    public string PhaseDescription { get; private set; }

    public Labor Labor { get; set; }

    public Guid LaborId { get; set; }

    public string CompanyEquipmentCode { get; set; }

    public string CompanyEquipmentDescription { get; set; }

    public string PayType { get; set; }

    public CompanyEquipmentDetailItemCellViewModel(Labor labor)
    {
        Labor = labor;

        LoadData(labor);
    }

    /// <summary>
    /// Can be called again to refresh the row from another Labor.
    /// </summary>
    public void LoadData(Labor item)
    {
        CompanyEquipmentCode = item.CompanyEquipmentItemCode;
        CompanyEquipmentDescription = item.CompanyEquipmentItem?.Description;
        WorkDate = item.WorkDate;
        CompanyEquipmentHours = item.CompanyEquipmentHours;
        LaborId = item.Id;
        ExtraWork = item.IsExtraWork;
        IsFlatRateSiteWO = item.IsFlatRateSiteWO;
        IsJobWorkOrder = item.IsJob;
        PhaseCode = item.PhaseCode;
        CostTypeCode = item.CostTypeCode;
        PhaseDescription = item.PhaseDescription;
        PayType = item.PayType;
        IsBilled = item.IsBilled;

        // For non-job items the phase label and required flag are not touched, so they keep their
        // previous or default values.
        if (IsJobWorkOrder)
        {
            // A missing cost type wins over everything else. For example, phase "A", cost type "L"
            // and no phase description select the format with just "A" and "L".
            PhaseCostType = (string.IsNullOrEmpty(CostTypeCode)
                ? IxroTraLocalization.PhaseCostTypeNotSelected
                : string.IsNullOrEmpty(PhaseCode)
                    ? String.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, item.CostTypeDescription)
                    : string.IsNullOrEmpty(PhaseDescription)
                        ? String.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode)
                        : String.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode)) ?? "";

            // A selection is required only for unbilled items missing either code.
            IsPhaseSelectionRequired = !item.Billed && (String.IsNullOrEmpty(item.PhaseCode) || String.IsNullOrEmpty(item.CostTypeCode));
        }
    }

    public void Dispose()
    {
        // Releases the Labor reference; the values already copied stay on the row.
        Labor = null;
    }
}
