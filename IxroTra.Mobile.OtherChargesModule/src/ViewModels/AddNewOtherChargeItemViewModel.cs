/*
 * Wraps one OtherChargeItem for a tickable list: the constructor copies its code and description
 * into bindable properties, and each setter raises PropertyChanged only when the value really
 * changes.
 */
using IxroTra.Models;
using System;
using System.ComponentModel;

namespace IxroTra.Mobile.OtherChargesModule.ViewModels
{
    public class AddNewOtherChargeItemViewModel : INotifyPropertyChanged
    {
        private OtherChargeItem _otherChargeItem;
        public OtherChargeItem OtherChargeItem
        {
            get
            {
                return _otherChargeItem;
            }
            set
            {
                // Static object.Equals counts two nulls as equal and otherwise defers to the
                // item's own Equals, so an equal item raises no event.
                if (Equals(_otherChargeItem, value))
                    return;

                _otherChargeItem = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OtherChargeItem)));
            }
        }
        private string _otherCostItemCode;
        public string OtherCostItemCode
        {
            get
            {
                return _otherCostItemCode;
            }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "ab" to "AB" still raises the
                // event.
                if (String.Equals(_otherCostItemCode, value, StringComparison.Ordinal))
                    return;

                _otherCostItemCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OtherCostItemCode)));
            }
        }

        private string _description;
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (String.Equals(_description, value, StringComparison.Ordinal))
                    return;

                _description = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Description)));
            }
        }

        private bool _isSelected = false;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        /// <summary>
        /// otherChargeItem must not be null, since its members are read directly; no handler can be
        /// attached yet, so these assignments notify nobody.
        /// </summary>
        public AddNewOtherChargeItemViewModel(OtherChargeItem otherChargeItem, bool isSelected = false)
        {
            this.OtherChargeItem = otherChargeItem;
            // These are copies; the setters only update the fields, so later edits are not written
            // back to the item.
            this.OtherCostItemCode = otherChargeItem.OtherCostItemCode;
            this.Description = otherChargeItem.Description;
            this.IsSelected = isSelected;
        }

        /// <summary>
        /// Targets the event's backing field, so subscribers are not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the delegate once makes the null check and the call use the same handler
            // list even if subscribers change meanwhile.
            var propertyChangedHandler = PropertyChanged;
            propertyChangedHandler?.Invoke(this, eventArgs);
        }
    }
}
