/*
 * Bindable view model for one custom item row: the constructor copies an item's values and its
 * template's prompt, type, validation flag and display mask into notifying properties. It then
 * derives mask lengths, a zero-padded numeric format, placeholder flags and one type flag for
 * Alpha, Amount or Date. Each setter raises PropertyChanged only when the value really changes,
 * through a handler list that add and remove update lock-free. The alpha, description, amount and
 * date setters also call UpdateCanSave, which compares the edited values with the model and raises
 * CustomItemValueChanged when the row becomes changed or returns to the model's values.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using IxroTra.Models;
using IxroTra.Strings;
using Xamarin.Forms;

namespace IxroTra.Mobile.CustomItemModule.ViewModels
{
    public class CustomItemListItemCellViewModel : INotifyPropertyChanged
    {
        private string userDefinedNumber;
        private CustomItem customItem;
        private string prompt;
        private string type;
        private bool validation;
        private string displayMask;
        private bool isAlpha;
        private bool isAmount;
        private bool isDate;
        private bool canSave;
        /// <summary>
        /// Type is matched against these with case-sensitive equality; any other Type, or a null
        /// one, leaves IsAlpha, IsAmount and IsDate all false.
        /// </summary>
        private const string AlphaType = "Alpha";
        private const string AmountType = "Amount";
        private const string DateType = "Date";
        private bool isUpdated;
        private bool historyNavigation;
        private int displayMaskLength;
        private int displayMaskSubstringLength;
        private bool displayMaskPlaceHolder;
        private bool dateValueMaskPlaceHolder;
        private string amountValueForDisplay;
        private bool _isvalidDisplayMask;

        /// <summary>
        /// Edited values that UpdateCanSave compares one by one with the matching CustomItem
        /// properties to decide IsUpdated.
        /// </summary>
        private String _alphaValue;
        private decimal _amountValue;
        private DateTime? _dateValue;
        private String _alphaDescription;
        private int _displayMaskDecimalLength;
        private string _displayMaskWithZeros;

        /// <summary>
        /// Every setter below returns early when the value is unchanged (ordinal comparison for
        /// strings), so bindings are notified only on real changes.
        /// </summary>
        public String UserDefinedNumber
        {
            get => userDefinedNumber;

            set
            {
                if (string.Equals(userDefinedNumber, value, StringComparison.Ordinal)) return;
                userDefinedNumber = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.UserDefinedNumber);
            }
        }

        public CustomItem CustomItem
        {
            get => customItem;
            set
            {
                if (Equals(customItem, value)) return;
                customItem = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.CustomItem);
            }
        }

        public String Prompt
        {
            get => prompt;

            set
            {
                if (string.Equals(prompt, value, StringComparison.Ordinal)) return;
                prompt = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.Prompt);
            }
        }

        public String Type
        {
            get => type;

            set
            {
                if (string.Equals(type, value, StringComparison.Ordinal)) return;
                type = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.Type);
            }
        }

        public bool Validation
        {
            get => validation;
            set
            {
                if (validation == value) return;
                validation = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.Validation);
            }
        }

        public String DisplayMask
        {
            get => displayMask;

            set
            {
                if (string.Equals(displayMask, value, StringComparison.Ordinal)) return;
                displayMask = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.DisplayMask);
            }
        }

        public bool IsAlpha
        {
            get => isAlpha;
            set
            {
                if (isAlpha == value) return;
                isAlpha = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.IsAlpha);
            }
        }

        public bool IsAmount
        {
            get => isAmount;
            set
            {
                if (isAmount == value) return;
                isAmount = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.IsAmount);
            }
        }

        public bool IsDate
        {
            get => isDate;
            set
            {
                if (isDate == value) return;
                isDate = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.IsDate);
            }
        }

        /// <summary>
        /// No code in this class assigns CanSave; its value comes from whoever sets the property.
        /// </summary>
        public bool CanSave
        {
            get => canSave;
            set
            {
                if (canSave == value) return;
                canSave = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.CanSave);
            }
        }

        public bool IsUpdated
        {
            get => isUpdated;
            set
            {
                if (isUpdated == value) return;
                isUpdated = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.IsUpdated);
            }
        }

        public bool HistoryNavigation
        {
            get => historyNavigation;
            set
            {
                if (historyNavigation == value) return;
                historyNavigation = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.HistoryNavigation);
            }
        }

        public int DisplayMaskLength
        {
            get => displayMaskLength;
            set
            {
                if (displayMaskLength == value) return;
                displayMaskLength = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.DisplayMaskLength);
            }
        }

        public int DisplayMaskSubstringLength
        {
            get => displayMaskSubstringLength;
            set
            {
                if (displayMaskSubstringLength == value) return;
                displayMaskSubstringLength = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.DisplayMaskSubstringLength);
            }
        }

        /// <summary>
        /// Number of mask characters after the first '.', or 0 when the mask has no point or is
        /// null; for "ZZZ9.99" it is 2.
        /// </summary>
        public int DisplayMaskDecimalLength
        {
            get => _displayMaskDecimalLength;
            set
            {
                if (_displayMaskDecimalLength == value) return;
                _displayMaskDecimalLength = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.DisplayMaskDecimalLength);
            }
        }

        public bool DisplayMaskPlaceHolder
        {
            get => displayMaskPlaceHolder;
            set
            {
                if (displayMaskPlaceHolder == value) return;
                displayMaskPlaceHolder = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.DisplayMaskPlaceHolder);
            }
        }

        /// <summary>
        /// Holds the mask with z and 9 turned into 0 when the mask is numeric-only, otherwise the
        /// raw mask text.
        /// </summary>
        public string DisplayMaskWithZeros
        {
            get => _displayMaskWithZeros;
            set
            {
                if (string.Equals(_displayMaskWithZeros, value, StringComparison.Ordinal))
                {
                    return;
                }

                _displayMaskWithZeros = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.DisplayMaskWithZeros);
            }
        }

        public bool DateValueMaskPlaceHolder
        {
            get => dateValueMaskPlaceHolder;
            set
            {
                if (dateValueMaskPlaceHolder == value) return;
                dateValueMaskPlaceHolder = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.DateValueMaskPlaceHolder);
            }
        }

        public string AmountValueForDisplay
        {
            get => amountValueForDisplay;
            set
            {
                if (string.Equals(amountValueForDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                amountValueForDisplay = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.AmountValueForDisplay);
            }
        }

        /// <summary>
        /// True only when the constructor found the mask made solely of z, Z, 9 and '.' characters.
        /// </summary>
        public bool IsValidDisplayMask
        {
            get => _isvalidDisplayMask;
            set
            {
                if (_isvalidDisplayMask == value)
                {
                    return;
                }

                _isvalidDisplayMask = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.IsValidDisplayMask);
            }
        }

        /// <summary>
        /// UpdateCanSave runs after the notification so listeners see the new value before any
        /// CustomItemValueChanged event.
        /// </summary>
        public String AlphaValue
        {
            get => _alphaValue;
            set
            {
                if (string.Equals(_alphaValue, value, StringComparison.Ordinal)) return;
                _alphaValue = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.AlphaValue);
                UpdateCanSave();
            }
        }

        public decimal AmountValue
        {
            get => _amountValue;
            set
            {
                if (decimal.Equals(_amountValue, value)) return;
                _amountValue = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.AmountValue);
                UpdateCanSave();
            }
        }

        public DateTime? DateValue
        {
            get => _dateValue;
            set
            {
                if (Nullable.Equals(_dateValue, value)) return;
                _dateValue = value;
                // DateValueForDisplay is computed from DateValue and has no setter, so its change
                // must be announced here as well.
                RaisePropertyChanged(CustomItemPropertyChangedArgs.DateValueForDisplay);
                RaisePropertyChanged(CustomItemPropertyChangedArgs.DateValue);
                UpdateCanSave();
            }
        }

        /// <summary>
        /// Uses the localized format string as a composite format with DateValue as its only
        /// argument; a null date gives an empty string.
        /// </summary>
        public string DateValueForDisplay =>
            this.DateValue.HasValue ? string.Format(WorkOrderLocalization.DateFormat, this.DateValue) : string.Empty;

        public String AlphaDescription
        {
            get => _alphaDescription;
            set
            {
                if (string.Equals(_alphaDescription, value, StringComparison.Ordinal)) return;
                _alphaDescription = value;
                RaisePropertyChanged(CustomItemPropertyChangedArgs.AlphaDescription);
                UpdateCanSave();
            }
        }

        /// <summary>
        /// Backing delegate list for PropertyChanged, swapped atomically by the custom add and
        /// remove accessors; NonSerialized keeps subscribers out of serialized state.
        /// </summary>
        [NonSerialized] private PropertyChangedEventHandler _propertyChanged;



        /// <summary>
        /// Initializes a new instance of the <see cref="CustomItemListItemCellViewModel"/> class.
        /// </summary>
        public CustomItemListItemCellViewModel(CustomItem customItem, bool historyNavigation)
        {
            // With a null item every field keeps its default (lengths 0, all flags false) and only
            // HistoryNavigation is set.
            if (customItem != null)
            {
                // CustomItem is assigned first because the value setters below call UpdateCanSave,
                // which compares against it while the other fields are still only partly copied.
                this.CustomItem = customItem;
                this.UserDefinedNumber = customItem.UserDefinedNumber;
                this.Prompt = customItem.CustomItemTemplate != null ? customItem.CustomItemTemplate.Prompt : string.Empty;
                this.Type = customItem.CustomItemTemplate?.Type;
                this.Validation = customItem.CustomItemTemplate != null && customItem.CustomItemTemplate.Validation;
                this.DisplayMask = customItem.CustomItemTemplate != null ? customItem.CustomItemTemplate.DisplayMask : string.Empty;
                this.AlphaValue = customItem.AlphaValue;
                this.AlphaDescription = customItem.AlphaDescription;
                this.DateValue = customItem.DateValue;
                this.AmountValue = customItem.AmountValue;
                // Default formatting is the fallback; it is replaced below only when the mask is
                // numeric-only.
                this.AmountValueForDisplay = this.AmountValue.ToString();
				
                if (this.DisplayMask != null)
                {
                    // Example: "ZZZ9.99" gives length 7, point index 4, integer part length 4 and
                    // decimal length 7 - 4 - 1 = 2; "999" has no point, so both length and integer
                    // length are 3 and decimal length is 0.
                    this.DisplayMaskLength = this.DisplayMask.Length;
                    var decimalIndex = this.DisplayMask.IndexOf('.');
                    this.DisplayMaskSubstringLength = decimalIndex != -1 ? decimalIndex : this.DisplayMaskLength;
                    this.DisplayMaskDecimalLength = decimalIndex != -1
                        ? this.DisplayMaskLength - this.DisplayMaskSubstringLength - 1
                        : this.DisplayMaskLength - this.DisplayMaskSubstringLength;
                    this.DisplayMaskWithZeros = this.DisplayMask;
                    // The mask counts as numeric only if nothing is left after removing z (in
                    // either case, because of ToLower), 9 and '.'; an empty mask, which is what a
                    // missing template gives, also passes.
                    if (string.IsNullOrEmpty(this.DisplayMask.ToLower().Replace("z", "").Replace("9", "").Replace(".", "")))
                    {
                        this.DisplayMaskWithZeros = this.DisplayMaskWithZeros.ToLower().Replace('z', '0').Replace("9", "0");
                        // For "ZZZ9.99" the format becomes "0000.00", so an amount of 12.5 shows
                        // as 0012.50 with the current culture's decimal separator; an empty mask
                        // gives an empty format, which is general formatting.
                        this.AmountValueForDisplay = this.AmountValue.ToString(this.DisplayMaskWithZeros);
                        this.IsValidDisplayMask = true;
                    }
                }
                else
                {
                    // A template with a null mask gets int.MaxValue lengths, and
                    // DisplayMaskDecimalLength stays 0.
                    this.DisplayMaskLength = int.MaxValue;
                    this.DisplayMaskSubstringLength = int.MaxValue;
                }
                // Placeholders apply only to an Amount row whose amount is zero and to a Date row
                // with no date.
                this.DisplayMaskPlaceHolder = this.Type == AmountType && this.AmountValue == 0;
                this.DateValueMaskPlaceHolder = this.Type == DateType && !this.DateValue.HasValue;
                this.IsAlpha = this.Type == AlphaType;
                this.IsAmount = this.Type == AmountType;
                this.IsDate = this.Type == DateType;

                // Recomputed after all four values are copied, because the UpdateCanSave calls
                // made during copying compared the model with partly filled fields and may have
                // left IsUpdated true.
                IsUpdated = CustomItem.DateValue != _dateValue
                    || CustomItem.AmountValue != _amountValue
                    || CustomItem.AlphaValue != _alphaValue
                    || CustomItem.AlphaDescription != _alphaDescription;
            }

            // Set outside the null check, so it holds even for an empty row.
            this.HistoryNavigation = historyNavigation;
        }

        /// <summary>
        /// Raised by UpdateCanSave whenever the row is found changed, and once more when it returns
        /// to the model's values.
        /// </summary>
        public event EventHandler CustomItemValueChanged;

        /// <summary>
        /// Delegates are immutable, so each accessor builds a new combined list and publishes it
        /// with CompareExchange only if no other thread replaced the list meanwhile.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler compared;

                do
                {
                    compared = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(compared, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(
                        ref _propertyChanged,
                        newHandler,
                        compared);
                } while (handler != compared);
            }
            remove
            {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler compared;

                do
                {
                    compared = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(compared, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(
                        ref _propertyChanged,
                        newHandler,
                        compared);
                } while (handler != compared);
            }
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the field once into a local keeps a concurrent remove from clearing it
            // between the null check and the call.
            var propertyChanged = _propertyChanged;
            if (null != propertyChanged)
            {
                propertyChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// Despite its name this method never sets CanSave; it only maintains IsUpdated and raises
        /// CustomItemValueChanged.
        /// </summary>
        private void UpdateCanSave()
        {
            Debug.WriteLine("Updating CanSave flag");

            // With a null CustomItem this test is false, so the row can only be reset to not
            // updated, never marked as updated.
            if (CustomItem != null && 
                (CustomItem.DateValue != _dateValue 
                || CustomItem.AmountValue != _amountValue 
                || CustomItem.AlphaValue != _alphaValue 
                || CustomItem.AlphaDescription != _alphaDescription))
            {
                IsUpdated = true;
                // Raised on every differing edit, even when IsUpdated was already true; the
                // argument carries the name "customitem".
                CustomItemValueChanged?.Invoke(this, new Xamarin.Forms.PropertyChangingEventArgs("customitem"));
            }
            // ELSE WE CHECK TO SEE IF THEY HAVE CHANGED BACK - IF COMPLETELY UNDO THEN ENSURE THAT WE SHOW AS NOT UPDATED
            else if (IsUpdated)
            {
                IsUpdated = false;
                CustomItemValueChanged?.Invoke(this, new Xamarin.Forms.PropertyChangingEventArgs("customitem"));
            }
            
        }

        public event EventHandler InvalidMaskFound;

        /// <summary>
        /// Passes the row's Prompt as the field name, so subscribers must cast the EventArgs to
        /// InvalidMaskFoundArgs to read it.
        /// </summary>
        public void Rasise_InvalidMaskFound_Popup()
        {
            InvalidMaskFound?.Invoke(this, new InvalidMaskFoundArgs(Prompt));
        }
    }

    /// <summary>
    /// Event data for InvalidMaskFound, holding the prompt of the row whose mask was rejected.
    /// </summary>
    public class InvalidMaskFoundArgs : EventArgs
    {
        public string FieldName { get; private set; }

        public InvalidMaskFoundArgs(string fieldName)
        {
            this.FieldName = fieldName;
        }
    }
}
