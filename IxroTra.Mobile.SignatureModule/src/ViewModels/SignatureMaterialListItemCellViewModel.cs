/*
 * Wraps one material and its billing detail as display values for a list cell, reading item code,
 * quantity, unit and description straight from the material. The constructor fixes InvoiceAmount
 * once from the billing amount and the material's price factor. PricingInfo is rebuilt on every
 * read, dividing the billing amount by quantity.
 */
using System;
using System.Globalization;
using IxroTra.Models;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Services.Interfaces;
using MaterialItems = IxroTra.Models.Material;

namespace IxroTra.Mobile.SignatureModule.ViewModels
{
    public class SignatureMaterialListItemCellViewModel
    {
        public bool IsConnectivityExists { get; set; }
        public IxroTra.Models.Material Material { get; set; }
        public IxroTra.Models.BillingDetail MaterialBillingDetail { get; set; }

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
                // A missing material converts to 0, which makes PricingInfo empty.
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

        public SignatureMaterialListItemCellViewModel(MaterialItems material, IxroTra.Models.BillingDetail materialBillingDetail, ILogger logger)
        {
            Material = material;
            MaterialBillingDetail = materialBillingDetail;
            // No billing detail gives 0; otherwise Amount is divided by PricePerFactor unless the
            // material is missing or its factor is zero, in which case the raw Amount is used. For
            // example, Amount 100 with factor 4 gives 25.
            InvoiceAmount = MaterialBillingDetail == null ? 0 : Material != null && !Material.PricePerFactor.IsDecimalEquals(Decimal.Zero) ? Convert.ToDouble(MaterialBillingDetail.Amount / Material.PricePerFactor) : Convert.ToDouble(MaterialBillingDetail.Amount);
        }

        private string CalculatePriceInfo()
        {            
            var currency = CultureInfo.CreateSpecificCulture("en-US");
            currency.NumberFormat.CurrencyNegativePattern = 2;
            string priceInfo = string.Empty;
            if (Material != null && MaterialBillingDetail != null && !Quantity.IsDoubleEquals(0))
            {
                // Math.Abs shows negative amounts as positive unit prices, e.g. Amount -30 over
                // Quantity 4 formats as "$7.50".
                priceInfo = string.Format(currency, "{0:C}", Math.Abs((Convert.ToDouble(MaterialBillingDetail.Amount) / Quantity)));
            }
            // Missing material, missing billing detail or zero quantity leave the text empty, so
            // no "x " prefix is added.
            if (string.IsNullOrEmpty(priceInfo))
            {
                return priceInfo;
            }
            return "x " + priceInfo;
        }
    }
}
