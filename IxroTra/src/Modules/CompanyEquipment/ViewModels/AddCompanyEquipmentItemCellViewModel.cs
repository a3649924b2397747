/*
 * Wraps an equipment item as a selectable list cell, copying its code and description into
 * observable properties that notify bindings when set.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;

namespace IxroTra.Modules.CompanyEquipment.ViewModels
{
    public partial class AddCompanyEquipmentItemCellViewModel : ObservableObject, IDisposable
    {
        [ObservableProperty]
        public string companyEquipmentItemCode;

        [ObservableProperty]
        public string description;

        [ObservableProperty]
        public bool isSelected;

        public CompanyEquipmentItem CompanyEquipmentItem { get; set; }

        public AddCompanyEquipmentItemCellViewModel(CompanyEquipmentItem companyEquipmentItem, bool isSelected = false)
        {
            CompanyEquipmentItem = companyEquipmentItem;
            // These are one-time copies, so later edits to the wrapped item don't show here; a
            // null item throws at this line.
            CompanyEquipmentItemCode = companyEquipmentItem.CompanyEquipmentItemCode;
            Description = companyEquipmentItem.Description;
            IsSelected = isSelected;
        }

        public void Dispose()
        {
            // Only the reference is cleared; the copied code, description and selection stay
            // readable.
            CompanyEquipmentItem = null;
        }
    }
}
