/*
 * Wraps one work order type for a bindable list as a code, a description and a selection flag,
 * each of which raises PropertyChanged only when its value really changes. The constructor copies
 * the values from the model once, so later edits to that model object are not reflected here.
 */
using System;
using System.ComponentModel;
using IxroTra.Models;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public class WorkOrderTypeItemViewModel : INotifyPropertyChanged
    {
        string _description;
        public string Description
        {
            get { return _description; }
            set
            {
                // Ordinal comparison means a change in letter case alone still raises the event,
                // while null replaced by null raises nothing.
                if (String.Equals(_description, value, StringComparison.Ordinal))
                    return;

                _description = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Description)));
            }
        }

        string _typeCode;
        public string TypeCode
        {
            get { return _typeCode; }
            set
            {
                if (string.Equals(_typeCode, value, StringComparison.Ordinal))
                    return; 

                _typeCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.TypeCode)));
            }
        }

        bool _isSelected = false;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                    return; 

                _isSelected = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.IsSelected)));
            }
        }


        /// <summary>
        /// A null model leaves every field at its default, and isSelected is then ignored as well.
        /// </summary>
        public WorkOrderTypeItemViewModel(WorkOrderType workOrderType, bool isSelected = false)
        {
            if (workOrderType != null) {
                TypeCode = workOrderType.TypeCode;
                Description = workOrderType.Description;
                IsSelected = isSelected;
            }
        }

        /// <summary>
        /// The field target applies the attribute to the event's backing delegate, so subscribed
        /// listeners are left out when this object is serialized.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local keeps a listener that unsubscribes between the check and the call
            // from causing a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
