/*
 * Wraps one custom item model as a bindable list cell, copying its template prompt, type and
 * display mask, plus its alpha, amount and date values, into observable properties. Setting a
 * value property re-derives its display strings and then compares the current values with the
 * wrapped model. That comparison marks the cell updated and raises CustomItemValueChanged. Amount
 * text is shaped by the template's display mask, whose digits before and after the point also fix
 * the decimal format. The constructor must set CustomItem before any value, because every value
 * setter reads it.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Modules.CustomItems.ViewModels
{
    public partial class CustomItemListItemCellViewModel : ObservableObject, IDisposable
    {
        /// <summary>
        /// The toolkit generates from each marked field a property with an upper-case first letter
        /// that raises PropertyChanged; the code assigns through those properties so bindings are
        /// notified.
        /// </summary>
        [ObservableProperty]
        public string prompt;
        [ObservableProperty]
        public bool isAlpha;
        [ObservableProperty]
        public bool isAmount;
        [ObservableProperty]
        public bool isDate;
        [ObservableProperty]
        public bool historyNavigation;
        [ObservableProperty]
        public int displayMaskDecimalLength;
        [ObservableProperty]
        public bool isAmountFieldInEditMode;
        [ObservableProperty]
        public int maximumDecimalDigits;
        private bool _displayMaskPlaceHolder;
        [ObservableProperty]
        public string displayMaskWithZeros;
        [ObservableProperty]
        public bool dateValueMaskPlaceHolder;
        [ObservableProperty]
        public string amountValueForDisplay;
        [ObservableProperty]
        public string amountValueForDisplayWithNoZeros;
        [ObservableProperty]
        public string dateValueForDisplay;
        [ObservableProperty]
        public string decimalFormat;


        /// <summary>
        /// Hand-written rather than generated, and it raises PropertyChanged on every set, even
        /// when the value is unchanged.
        /// </summary>
        public bool DisplayMaskPlaceHolder
        {
            get { return _displayMaskPlaceHolder; }
            set
            {
                _displayMaskPlaceHolder = value;
                OnPropertyChanged(nameof(DisplayMaskPlaceHolder));
            }
        }
        public string UserDefinedNumber { get; set; }
        public CustomItem CustomItem { get; set; }
        public string Type { get; set; }
        public bool Validation { get; set; }
        public string DisplayMask { get; set; }
        public int DisplayMaskLength { get; set; }
        public int DisplayMaskSubstringLength { get; set; }
        public bool CanSave { get; set; }
        public bool IsUpdated { get; set; }
        public bool IsValidDisplayMask { get; set; }
        private string _alphaValue;
        public IKeyBoardHelper KeyBoardHelper { get; set; }
        /// <summary>
        /// Type is matched against these with exact, case-sensitive equality, so any other template
        /// type leaves IsAlpha, IsAmount and IsDate all false.
        /// </summary>
        private const string AlphaType = "Alpha";
        private const string AmountType = "Amount";
        private const string DateType = "Date";

        public string AlphaValue
        {
            get { return _alphaValue; }
            set
            {
                // Assigning the same text raises no notification and skips the saved-state check.
                if (_alphaValue != value)
                {
                    _alphaValue = value;
                    OnPropertyChanged(nameof(AlphaValue));
                    UpdateCanSave();
                }
            }
        }
        private decimal _amountValue;

        public decimal AmountValue
        {
            get { return _amountValue; }
            set
            {
                // Only a changed amount reformats here, which is why the constructor also calls
                // UpdateAmountValueForDisplay directly.
                if (_amountValue != value)
                {
                    _amountValue = value;
                    OnPropertyChanged(nameof(AmountValue));
                    UpdateAmountValueForDisplay();
                    UpdateCanSave();
                }
            }
        }
        private DateTime? _dateValue;

        public DateTime? DateValue
        {
            get { return _dateValue; }
            // There is no equality guard, so every assignment, even of the same date, reformats
            // and reruns the saved-state check.
            set
            {
                _dateValue = value;
                OnPropertyChanged(nameof(DateValue));
                UpdateDateValueForDisplay();
                UpdateCanSave();
            }
        }
        private void UpdateDateValueForDisplay()
        {
            // A missing date shows as an empty string; otherwise the localized pattern formats the
            // date.
            DateValueForDisplay = DateValue.HasValue
                ? string.Format(WorkOrderLocalization.DateFormat, DateValue)
                : string.Empty;
        }
        private string _alphaDescription;
        public string AlphaDescription
        {
            get { return _alphaDescription; }
            set
            {
                if (_alphaDescription != value)
                {
                    _alphaDescription = value;
                    OnPropertyChanged(nameof(AlphaDescription));
                    UpdateCanSave();
                }
            }
        }
        public event EventHandler CustomItemValueChanged;
        public event EventHandler InvalidMaskFound;

        /// <summary>
        /// With a null item only HistoryNavigation is set and everything else keeps its default.
        /// With a null template, prompt, type and mask become empty and Validation false.
        /// </summary>
        public CustomItemListItemCellViewModel(CustomItem customItem, bool historyNavigation)
        {
            if (customItem != null)
            {
                // Must come first, because the AlphaValue, AlphaDescription, DateValue and
                // AmountValue setters below each call UpdateCanSave, which reads CustomItem.
                CustomItem = customItem;
                UserDefinedNumber = customItem.UserDefinedNumber;
                Prompt = customItem.CustomItemTemplate != null ? customItem.CustomItemTemplate.Prompt : string.Empty;
                Type = customItem.CustomItemTemplate != null ? customItem.CustomItemTemplate.Type : string.Empty;
                Validation = customItem.CustomItemTemplate != null && customItem.CustomItemTemplate.Validation;
                DisplayMask = customItem.CustomItemTemplate != null ? customItem.CustomItemTemplate.DisplayMask : string.Empty;
                AlphaValue = customItem.AlphaValue;
                AlphaDescription = customItem.AlphaDescription;
                DateValue = customItem.DateValue;
                // Set before the amount, since UpdateAmountValueForDisplay derives the integer and
                // decimal lengths from it.
                this.DisplayMaskLength = DisplayMask?.Length ?? 0;
                this.AmountValue = customItem.AmountValue;
                // Called explicitly because the AmountValue setter skips formatting when the
                // amount equals the default zero.
                this.UpdateAmountValueForDisplay();
                this.DateValueMaskPlaceHolder = Type == DateType && DateValue == null;
                // Must follow the call above, where DisplayMaskDecimalLength is derived; mask
                // "zz9.99" gives "F2".
                this.DecimalFormat = "F" + this.DisplayMaskDecimalLength;
                IsAlpha = Type == AlphaType;
                IsAmount = Type == AmountType;
                IsDate = Type == DateType;

                // Compares the model with the values just copied from it, so the cell starts in
                // step with its model.
                IsUpdated = CustomItem.DateValue != _dateValue
                   || CustomItem.AmountValue != _amountValue
                   || CustomItem.AlphaValue != _alphaValue
                   || CustomItem.AlphaDescription != _alphaDescription;

                MaximumDecimalDigits = this.DisplayMaskDecimalLength;
            }
            this.HistoryNavigation = historyNavigation;
        }

        /// <summary>
        /// Splits the mask at its first point: "zz9.99" has 6 characters and a point at index 3,
        /// giving SubstringLength 3 and DecimalLength 6 - 3 - 1 = 2. A mask without a point gets
        /// the full length as integer length and 0 decimals.
        /// </summary>
        public void UpdateAmountValueForDisplay()
        {
            AmountValueForDisplay = AmountValue.ToString();
            if (DisplayMask != null)
            {
                int position = DisplayMask.IndexOf('.');
                DisplayMaskSubstringLength = position != -1 ? position : DisplayMaskLength;
                DisplayMaskDecimalLength = position != -1 ? DisplayMaskLength - DisplayMaskSubstringLength - 1 : DisplayMaskLength - DisplayMaskSubstringLength;
                DisplayMaskWithZeros = DisplayMask;
                // A mask made only of z or Z, 9 and points becomes a custom numeric format with
                // every z and 9 turned to 0. For example "zz9.99" becomes "000.00", so 12.5 shows
                // as "012.50". Other masks keep the plain ToString text and leave
                // IsValidDisplayMask as it was.
                if (string.IsNullOrEmpty(DisplayMask.ToLower().Replace("z", "").Replace("9", "").Replace(".", "")))
                {
                    DisplayMaskWithZeros = DisplayMaskWithZeros.ToLower().Replace('z', '0').Replace("9", "0");
                    AmountValueForDisplay = AmountValue.ToString(DisplayMaskWithZeros);
                    IsValidDisplayMask = true;
                }
                // The sign is removed, leading zeros are trimmed, then the sign is restored with
                // one zero before the point where the value needs it. For example, -12.5 goes
                // "-012.50", "12.50", "-12.50", and -0.5 goes "-000.50", ".50", "-0.50". Likewise
                // 0.5 goes ".50", "0.50". These checks read AmountValue.ToString(), not the masked
                // text.
                string valueToBeDisplayed = AmountValueForDisplay;
                if (AmountValue.ToString().StartsWith('-'))
                {
                    valueToBeDisplayed = AmountValueForDisplay.Substring(1);
                }
                AmountValueForDisplayWithNoZeros = valueToBeDisplayed.TrimStart('0');
                bool isNegative = AmountValue.ToString().StartsWith('-') && AmountValue.ToString().Length > 1 && AmountValue.ToString()[1] == '0';
                if (isNegative)
                {
                    AmountValueForDisplayWithNoZeros = "-0" + "" + AmountValueForDisplayWithNoZeros;
                }
                else if (AmountValue.ToString().StartsWith('-'))
                {
                    AmountValueForDisplayWithNoZeros = "-" + "" + AmountValueForDisplayWithNoZeros;
                }
                else if (AmountValue.ToString().StartsWith('0') && AmountValue.ToString().Length > 1 && AmountValue.ToString()[1] == '.')
                {
                    AmountValueForDisplayWithNoZeros = "0" + "" + AmountValueForDisplayWithNoZeros;
                }
            }
            else
            {
                // Without a mask both lengths take the largest int value, while the decimal length
                // and mask strings keep their previous values.
                DisplayMaskLength = int.MaxValue;
                DisplayMaskSubstringLength = int.MaxValue;
            }
            // The placeholder is raised only for an Amount item whose value is zero and which is
            // not in edit mode.
            DisplayMaskPlaceHolder = Type == AmountType && AmountValue == 0 && IsAmountFieldInEditMode == false;
        }


        /// <summary>
        /// Any difference from the model sets IsUpdated and raises CustomItemValueChanged on every
        /// call. When values match again, the event is raised once more only if the cell was marked
        /// updated, so listeners also see the return to unchanged.
        /// </summary>
        private void UpdateCanSave()
        {
            if ((CustomItem != null && CustomItem.DateValue != _dateValue)
                  || CustomItem.AmountValue != _amountValue
                  || CustomItem.AlphaValue != _alphaValue
                  || CustomItem.AlphaDescription != _alphaDescription)
            {
                IsUpdated = true;
                CustomItemValueChanged?.Invoke(this, new PropertyChangingEventArgs("customitem"));
            }
            else
            {
                if (IsUpdated)
                {
                    IsUpdated = false;
                    CustomItemValueChanged?.Invoke(this, new PropertyChangingEventArgs("customitem"));
                }
            }
        }

        public void Raise_InvalidMaskFound_Popup()
        {
            // The cell's Prompt is passed as the field name.
            InvalidMaskFound?.Invoke(this, new InvalidMaskFoundArgs(Prompt));
        }

        public void Dispose()
        {
            // Releases the reference to the wrapped model.
            CustomItem = null;
        }
    }
    /// <summary>
    /// Event data for InvalidMaskFound, carrying the cell's prompt as FieldName.
    /// </summary>
    public class InvalidMaskFoundArgs : EventArgs
    {
        public InvalidMaskFoundArgs(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; private set; }
    }
}
