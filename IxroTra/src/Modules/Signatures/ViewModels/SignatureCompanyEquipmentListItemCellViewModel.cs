/*
 * Presents one Labor record and its BillingDetail as a display row. The constructor copies the
 * date, description, hours and rounded amount once, while PricingInfo recomputes an hourly rate
 * from those copies on every read.
 */
using System;
using System.Globalization;
using IxroTra.Commons.Extensions;
using IxroTra.Models;

namespace IxroTra.Modules.Signatures.ViewModels;

public class SignatureCompanyEquipmentListItemCellViewModel : IDisposable
{
	public Labor Labor;
	private BillingDetail laborBilling;
	#region -- Public properties --

	public Guid Id { get; set; }
	public DateTime WorkDate { get; set; }
	public string ItemDescription { get; set; }
	public double BillingHours { get; set; }
	public double InvoiceAmount { get; set; }
	public string PricingInfo 
	{ 
		get { return CalculatePriceInfo(); }
	}

	#endregion

	#region -- Constructor --
	public SignatureCompanyEquipmentListItemCellViewModel(Labor item, BillingDetail laborBilling)
	{
		Labor = item;
		this.laborBilling = laborBilling;
		Id = item.Id;

		// WorkDate must have a value here, or construction throws.
		WorkDate = item.WorkDate.Value;
		ItemDescription = item.CompanyEquipmentItem?.Description ?? string.Empty;
		BillingHours = Convert.ToDouble(Labor?.CompanyEquipmentHours);
		// A null Amount converts to 0; for example, 12.345 rounds to 12.35.
		InvoiceAmount = Math.Round( Convert.ToDouble(laborBilling?.Amount), 2, MidpointRounding.AwayFromZero);
	}
    #endregion

    #region Private method

    private string CalculatePriceInfo()
    {
        CultureInfo cultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
        // Pattern 2 renders negatives as "$-n".
        cultureInfo.NumberFormat.CurrencyNegativePattern = 2;

        string amount = string.Empty;
        // The zero-hours check prevents division by zero.
        if (Labor != null && laborBilling != null && !BillingHours.IsDoubleEquals(0))
        {
            // For example, 150 / 4 = 37.5, which becomes " x $37.50".
            double value = InvoiceAmount / BillingHours;
            // Turns negative zero into 0 so it does not print with a minus sign.
            value = value == 0 ? 0 : value;
            amount = string.Format(cultureInfo, "{0:C}", value);
        }

        if (string.IsNullOrEmpty(amount))
        {
            return amount;
        }

        return " x "  + amount;
    }
    #endregion

    /// <summary>
    /// After this runs, PricingInfo returns an empty string.
    /// </summary>
    public void Dispose()
    {
      Labor = null;
      laborBilling = null;
    }
}
