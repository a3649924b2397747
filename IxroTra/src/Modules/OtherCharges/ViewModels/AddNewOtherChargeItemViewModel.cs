/*
 * Wraps an other-charge item for display and selection: its code and description are copied at
 * construction, and the selection flag raises change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;

namespace IxroTra.Modules.OtherCharges.ViewModels;
public partial class AddNewOtherChargeItemViewModel : ObservableObject, IDisposable
{
    public OtherChargeItem? OtherChargeItem { get; set; }
    public string? OtherCostItemCode { get; set; }
    public string? Description { get; set; }
    /// <summary>
    /// The toolkit generates the notifying IsSelected property from this field.
    /// </summary>
    [ObservableProperty]
    public bool isSelected;

    public AddNewOtherChargeItemViewModel(OtherChargeItem otherChargeItem, bool selected = false)
    {
        OtherChargeItem = otherChargeItem;
        // Copied only once, so later edits to the item do not show here.
        OtherCostItemCode = otherChargeItem.OtherCostItemCode;
        Description = otherChargeItem.Description;
        IsSelected = selected;
    }

    public void Dispose()
    {
        // Drops only the item reference; the copied code and description stay readable.
        OtherChargeItem = null;
    }

}
