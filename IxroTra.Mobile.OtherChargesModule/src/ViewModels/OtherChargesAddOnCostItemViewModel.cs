/*
 * Wraps one other charge item as a selectable row, copying its name and description and starting
 * unselected. Only IsSelected raises a property change, so bindings follow selection but not later
 * changes to the code or description.
 */
using System;
using System.ComponentModel;
using IxroTra.Models;
using IxroTra.ViewModels;

namespace IxroTra.Mobile.OtherChargesModule.ViewModels
{
    public class OtherChargesAddOnCostItemViewModel : BaseViewModel
    {
        private String _otherCostItemCode;
        public String OtherCostItemCode
        {
            get => _otherCostItemCode;
            set
            {
                if (_otherCostItemCode == value) return;

                _otherCostItemCode = value;
            }
        }

        private String _description;
        public String Description
        {
            get => _description;
            set
            {
                if (_description == value) return;
                _description = value;
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Returning early on an equal value avoids raising a change notification when
                // nothing changed.
                if (_isSelected == value) return;

                _isSelected = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A null item leaves both the code and the description null instead of throwing.
        /// </summary>
        public OtherChargesAddOnCostItemViewModel(OtherChargeItem otherChargeItem)
        {
            OtherCostItemCode = otherChargeItem?.Name;
            Description = otherChargeItem?.Description;

            IsSelected = false;
        }
    }
}
