/*
 * Wraps one unbilled material and its matching billing line for a list row, exposing the
 * material's fields and two money values. The invoice amount is computed once in the constructor.
 * The unit-price text is rebuilt from the current Material and billing detail on every read of
 * PricingInfo. Dispose drops both references, after which the getters return null, zero or empty
 * text.
 */
using System;
using IxroTra.Commons.Extensions;
using IxroTra.Models;
using System.Globalization;

namespace IxroTra.Modules.Signatures.ViewModels
{
    public class SignatureMaterialListItemCellViewModel : IDisposable
    {
        public bool IsConnectivityExists { get; set; }

        public Material Material { get; set; }

        public BillingDetail MaterialBillingDetail { get; set; }
        
        public double InvoiceAmount { get; set; }
        
        public string MaterialItemCode
        {
            get
            {
                return Material?.ItemCode;
            }
        }

        public double Quantity
        {
            get
            {
                return Convert.ToDouble(Material?.Quantity);
            }
        }

        public string UOM
        {
            get
            {
                return Material?.UnitOfMeasure;
            }
        }

        public string MaterialDescription
        {
            get
            {
                return Material?.ItemDescription;
            }
        }

        public string PricingInfo
        {
            get
            {
                return CalculatePriceInfo();
            }
        }

        public bool IsItemDescriptionEmpty
        {
            get
            {
                return string.IsNullOrWhiteSpace(MaterialDescription);
            }
        }
        
        public SignatureMaterialListItemCellViewModel(Material material, BillingDetail materialBillingDetail)
        {
            Material = material;
            MaterialBillingDetail = materialBillingDetail;
            // Billing amount divided by the price factor, or the raw amount when the factor is
            // zero, rounded to cents with halves away from zero; for example 10 over a factor of 3
            // gives 3.33. A null billing detail yields 0. The list's CalculateMaterialInvoiceTotal
            // applies the same rule per material.
            InvoiceAmount = Math.Round(MaterialBillingDetail == null ? 0 :
                (Material != null && !Material.PricePerFactor.IsDecimalEquals(0) ?
                    Convert.ToDouble(MaterialBillingDetail.Amount / Material.PricePerFactor) : Convert.ToDouble(MaterialBillingDetail.Amount)), 2, MidpointRounding.AwayFromZero);
        }
        
        private string CalculatePriceInfo()
        {
            var cultureInfo = CultureInfo.CreateSpecificCulture("en-US");
            cultureInfo.NumberFormat.CurrencyNegativePattern = 2;
            string info = string.Empty;
            if (Material != null && MaterialBillingDetail != null && !Quantity.IsDoubleEquals(0))
            {
                // Absolute billing amount per unit, so 50 over a quantity of 4 gives $12.50; a
                // zero quantity is excluded by the check above.
                info = string.Format(cultureInfo, "{0:C}", Math.Abs(Convert.ToDouble(MaterialBillingDetail.Amount) / Quantity));
            }

            // The " x " prefix is added only when a price was produced, so rows without pricing
            // show no separator.
            if (string.IsNullOrEmpty(info))
            {
                return info;
            }
            else
            {
                return " x " + info;
            }
        }
        
        public void Dispose()
        {
            Material = null;
            MaterialBillingDetail = null;
        }
    }
}
