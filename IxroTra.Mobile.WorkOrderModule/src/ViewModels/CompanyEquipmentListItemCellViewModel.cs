/*
 * Wraps one CompanyEquipmentGroup as a bindable list cell: the constructor copies the group's
 * description, item code and item description into string properties and totals the hours in its
 * CompanyEquipmentsList. Every setter compares the new value with the stored one and raises
 * PropertyChanged only on a real change, so bound views refresh only when something differs.
 * Besides the group, IsExpanded is the only value the caller supplies.
 */
using IxroTra.Models;
using System;
using System.ComponentModel;
using System.Linq;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    /// <summary>
    /// Cell View Model for Corporate Equipment and Hours list
    /// </summary>
    public class CompanyEquipmentListItemCellViewModel : INotifyPropertyChanged
    {
        private string itemDescription;
        private decimal totalHours;
        private CompanyEquipmentGroup companyEquipmentGroup;
        private bool isExpanded;
        private string equipmentCode;
        private string equipmentDescription;

        public event PropertyChangedEventHandler PropertyChanged;

        public string ItemDescription
        {
            get => itemDescription;
            set
            {
                // Ordinal comparison makes a change in letter case alone count as a change, so it
                // raises the event.
                if (string.Equals(itemDescription, value, StringComparison.Ordinal)) return;
                itemDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ItemDescription)));
            }
        }

        public decimal TotalHours
        {
            get => totalHours;
            set
            {
                if (decimal.Equals(totalHours, value)) return;
                totalHours = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TotalHours)));
            }
        }

        public CompanyEquipmentGroup CompanyEquipmentGroup
        {
            get => companyEquipmentGroup;
            set
            {
                // object.Equals uses the group type's own Equals override if it has one, otherwise
                // reference equality; null replaced by null counts as unchanged.
                if (Equals(companyEquipmentGroup, value)) return;
                companyEquipmentGroup = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CompanyEquipmentGroup)));
            }
        }

        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                if (isExpanded == value) return;
                isExpanded = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsExpanded)));
            }
        }

        public string EquipmentCode
        {
            get => equipmentCode;
            set
            {
                if (string.Equals(equipmentCode, value, StringComparison.Ordinal)) return;
                equipmentCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EquipmentCode)));
            }
        }

        public string EquipmentDescription
        {
            get => equipmentDescription;
            set
            {
                if (string.Equals(equipmentDescription, value, StringComparison.Ordinal)) return;
                equipmentDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EquipmentDescription)));
            }
        }

        /// <summary>
        /// No handler can be attached before construction finishes, so the notifications raised by
        /// the setters called here reach no subscriber.
        /// </summary>
        public CompanyEquipmentListItemCellViewModel(CompanyEquipmentGroup companyEquipmentGroup, bool isExpanded)
        {
            ItemDescription = companyEquipmentGroup.Description;
            EquipmentCode = companyEquipmentGroup.ItemCode;
            EquipmentDescription = companyEquipmentGroup.ItemDescription;
            this.CompanyEquipmentGroup = companyEquipmentGroup;
            // The sum is taken once, so hours added to the group's list later do not show here
            // unless TotalHours is set again. For example, entries of 2.5 and 4 give 6.5, and an
            // empty list gives 0.
            TotalHours = companyEquipmentGroup.CompanyEquipmentsList.Sum(i => i.CompanyEquipmentHours);
            IsExpanded = isExpanded;
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call skips the invoke when nothing is subscribed instead of
            // calling a null delegate.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
