/*
 * Wraps one labor record and its billing detail as a bindable list-cell item for company
 * equipment. The constructor copies id, work date, equipment description, equipment hours and
 * billed amount into properties that raise change notifications. PricingInfo is not stored: it is
 * recomputed on every read from InvoiceAmount divided by BillingHours, so the setters for those
 * two values also raise a notification for PricingInfo.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using IxroTra.Models;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.SignatureModule.ViewModels
{
	public class SignatureCompanyEquipmentListItemCellViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Public field, so replacing it raises no notification; CalculatePriceInfo returns an
        /// empty string while it is null.
        /// </summary>
        public Labor Labor;

        private BillingDetail laborBilling;
        private ILogger logger;

        private Guid id;
        private DateTime workDate;
        private string itemDescription;
        private double billingHours;
        private double invoiceAmount;

        public Guid Id 
        {
            get => id;
            set 
            {
                if (id == value)
                {
                    return;
                }
                id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public DateTime WorkDate 
        {
            get => workDate;
            set 
            {
                if (workDate.Equals(value))
                {
                    return;
                }
                workDate = value;
                OnPropertyChanged(nameof(WorkDate));
            }
        }
        
        public string ItemDescription 
        {
            get => itemDescription;
            set 
            {
                if (string.Equals(itemDescription, value, StringComparison.Ordinal))
                {
                    return;
                }
                
                itemDescription = value;
                OnPropertyChanged(nameof(ItemDescription));
            }
        }
        
        public double BillingHours 
        {
            get => billingHours;
            set 
            {
                if (billingHours == value)
                {
                    return;
                }
                billingHours = value;
                // Raised first because the per-hour price derives from the new hours value.
                OnPropertyChanged(nameof(PricingInfo));
                OnPropertyChanged(nameof(BillingHours));
            }
        }
        
        public double InvoiceAmount 
        {
            get => invoiceAmount;
            set 
            {
                if (invoiceAmount == value)
                {
                    return;
                }
                invoiceAmount = value;
                OnPropertyChanged(nameof(PricingInfo));
                OnPropertyChanged(nameof(InvoiceAmount));
            }
        }

        public string PricingInfo => CalculatePriceInfo();

        public SignatureCompanyEquipmentListItemCellViewModel(Labor item, BillingDetail laborBilling, ILogger logger)
        {
            Labor = item;
            this.laborBilling = laborBilling;
            this.logger = logger;

            // item must be non-null here, even though the line for BillingHours uses
            // null-conditional access on Labor.
            Id = item.Id;
            // Reading Value assumes the labor record always carries a work date.
            WorkDate = item.WorkDate.Value;
            ItemDescription = item.CompanyEquipmentItem?.Description ?? string.Empty;
            // The conversion yields 0 when the hours or the labor record is missing, which later
            // suppresses the pricing text.
            BillingHours = Convert.ToDouble(Labor?.CompanyEquipmentHours);
            InvoiceAmount = Convert.ToDouble(laborBilling?.Amount);
        }

        private string CalculatePriceInfo()
        {
            // A fixed en-US culture keeps the output independent of device settings; negative
            // pattern 2 renders negatives as "$-n".
            var defaultCultureInfo = CultureInfo.CreateSpecificCulture("en-US");
            defaultCultureInfo.NumberFormat.CurrencyNegativePattern = 2;

            var pricingInfo = string.Empty;
            // Skips the division when the hours count as zero under IsDoubleEquals, leaving the
            // empty string.
            if (Labor != null && laborBilling != null
                              && !BillingHours.IsDoubleEquals(0))
            {
                // For example, an amount of 150 over 4 hours gives 37.5, formatted as "$37.50";
                // -10 over 4 gives "$-2.50".
                pricingInfo = string.Format(defaultCultureInfo, "{0:C}", InvoiceAmount / BillingHours);
            }

            // The "x " prefix is added only to a non-empty result, so 150 over 4 hours reads "x
            // $37.50".
            return string.IsNullOrEmpty(pricingInfo) ? pricingInfo : "x " + pricingInfo;
        }
        
        /// <summary>
        /// Keeps the event's delegate list out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected overload so derived classes can raise a prebuilt event argument.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
