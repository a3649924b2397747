/*
 * Copies the fields of one other charge into bindable properties for a list row. From the charge's
 * billed state, the caller's edit right and the job flag, it derives whether the row can be opened
 * or deleted and whether it needs a phase selection.
 */
using IxroTra.Models;

namespace IxroTra.Modules.OtherCharges.ViewModels;

/// <summary>
/// One row of the other charges list (OtherChargeListItemCell), in the style of
/// MaterialListItemCellViewModel.
/// </summary>
public partial class OtherChargesListItemCellViewModel : ObservableObject, IDisposable
{
    [ObservableProperty]
    public Guid otherChargeId;

    [ObservableProperty]
    public string itemCode;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsItemDescriptionEmpty))]
    public string itemDescription;

    [ObservableProperty]
    public bool isBilled;

    [ObservableProperty]
    public OtherCharge otherCharge;

    [ObservableProperty]
    public bool canNavigate;

    [ObservableProperty]
    public bool canDeleteOtherCharge;

    [ObservableProperty]
    public bool isPhaseSelectionRequired;

    /// <summary>
    /// True for a null, empty or whitespace-only description. It is raised with each description
    /// change.
    /// </summary>
    public bool IsItemDescriptionEmpty => string.IsNullOrWhiteSpace(ItemDescription);

    /// <summary>
    /// A billed charge can be neither opened for editing nor deleted.
    /// </summary>
    public OtherChargesListItemCellViewModel(OtherCharge item, bool canEdit, bool isJobWorkOrder)
    {
        // The charge must not be null, because its Id and Billed are read directly.
        OtherCharge = item;
        OtherChargeId = item.Id;
        // A charge without an OtherChargeItem leaves code and description null, so
        // IsItemDescriptionEmpty is true.
        ItemCode = item.OtherChargeItem?.OtherCostItemCode;
        ItemDescription = item.OtherChargeItem?.Description;
        IsBilled = item.Billed;
        CanNavigate = canEdit && !item.Billed;
        CanDeleteOtherCharge = canEdit && !item.Billed;
        // Example: an unbilled charge on a job work order with PhaseCode "01" and an empty
        // CostTypeCode needs selection. A billed charge never does.
        IsPhaseSelectionRequired = !item.Billed && isJobWorkOrder &&
            (string.IsNullOrEmpty(item.PhaseCode) || string.IsNullOrEmpty(item.CostTypeCode));
    }

    public void Dispose()
    {
        // Releases the charge reference.
        OtherCharge = null;
    }
}
