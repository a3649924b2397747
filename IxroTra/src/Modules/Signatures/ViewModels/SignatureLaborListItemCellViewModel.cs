/*
 * Builds one row of a signature labor list for a technician. The constructor totals the billed
 * hours of the labors and sums the labor billing amounts that match them. PricingInfo turns those
 * figures into per-hour rate text each time it is read, and Dispose clears the held references.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using IxroTra.Commons.Extensions;
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Modules.Signatures.ViewModels
{
    public class SignatureLaborListItemCellViewModel : IDisposable
    {
        private CultureInfo _culture;

        public SignatureLaborListItemCellViewModel(Technician item, List<Labor> labors, List<BillingDetail> laborBillingDetails)
        {
            Technician = item;
            Labors = labors;
            LaborBillingDetails = laborBillingDetails;
            TotalBillingHours = Labors != null ? Labors.Sum(l => l.HoursBilled) : 0;
            // Only details typed "labor" whose ServerId equals some labor's Id are counted, and
            // each amount is rounded half away from zero before summing, so 10.005 adds 10.01.
            InvoiceAmount = LaborBillingDetails != null ? LaborBillingDetails.Where(b => b.Type == "labor" && labors.Any(l => l.Id == b.ServerId)).Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero)) : 0;
        }

        public bool IsConnectivityExists { get; set; }

        public Technician Technician { get; set; }

        public List<Labor> Labors { get; set; }

        public List<BillingDetail> LaborBillingDetails { get; set; }

        public string TechnicianCode => Technician?.TechnicianCode;

        public string TechnicianName => Technician?.TechnicianName?.Trim() ?? string.Empty;

        public double TotalBillingHours { get; set; }

        public string PricingInfo => CalculatePriceInfo();

        public double InvoiceAmount { get; set; }

        public string InvoiceAmountDisplay { get; set; }

        private string CalculatePriceInfo()
        {
            // Pattern 2 puts the minus sign after the currency symbol, so -5 shows as "$-5.00".
            const int currencyNegativePattern = 2;
            var culture = CultureInfo.CreateSpecificCulture("en-US");
            culture.NumberFormat.CurrencyNegativePattern = currencyNegativePattern;

            var priceInfo = string.Empty;
            // Returns empty text when there are no labors, no billing details or zero total hours,
            // which also avoids dividing by zero.
            if (Labors?.Count > 0 && LaborBillingDetails?.Count > 0 && !TotalBillingHours.IsDoubleEquals(0))
            {
                if (Labors.Count == 1)
                {
                    // With one labor the rate is the invoice total over the total hours: 150 / 2
                    // gives "$75.00".
                    priceInfo = string.Format(culture, "{0:C}", (InvoiceAmount / TotalBillingHours));
                }
                else
                {
                    foreach (var labor in Labors)
                    {
                        // Takes the first detail matching the labor's id, without checking its
                        // type.
                        var laborInvoice = LaborBillingDetails.FirstOrDefault(b => b.ServerId == labor.Id)?.Amount;
                        if (laborInvoice != null && !labor.HoursBilled.IsDoubleEquals(0))
                        {
                            var laborPriceInfo = string.Format(culture, "{0:C}", ((double)laborInvoice / labor.HoursBilled));
                            // Rates are compared as formatted text, so rates that round to the
                            // same cent count as equal. Labors with no detail or zero hours are
                            // skipped.
                            if (!string.IsNullOrEmpty(priceInfo) && priceInfo != laborPriceInfo)
                            {
                                priceInfo = IxroTraLocalization.MultipleRates;
                                break;
                            }

                            priceInfo = laborPriceInfo;
                        }
                    }
                }
            }

            // Non-empty text gets a " x " prefix, giving " x $75.00".
            return string.IsNullOrEmpty(priceInfo) ? priceInfo : $" x {priceInfo}";
        }

        public void Dispose()
        {
            _culture = null;
            Technician = null;
            Labors = null;
            LaborBillingDetails = null;
        }
    }
}
