/*
 * Wraps one other-charge row for the signature screen. The constructor copies in the charge, its
 * billing detail and its billed flag, then derives the invoice amount and whether the row can be
 * deleted.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using System;

namespace IxroTra.Mobile.SignatureModule.ViewModels
{
    public class SignatureOtherChargesListItemCellViewModel
    {
        public bool IsConnectivityExists { get; set; }

        public OtherCharge OtherCharge { get; set; }
        public BillingDetail OtherChargeBillingDetail { get; set; }
        public double InvoiceAmount { get; set; }
        public string OtherChargeItemCode => OtherCharge?.OtherCostItemCode;

        public string OtherChargeDescription => OtherCharge?.OtherChargeItem.Description;

        public bool IsItemDescriptionEmpty => string.IsNullOrWhiteSpace(OtherChargeDescription);
        public bool IsJobWorkOrder { get; set; }

        public bool CanDeleteOtherCharge { get; set; }
        public bool IsBilled { get; set; }

        public SignatureOtherChargesListItemCellViewModel(OtherCharge otherCharge, BillingDetail otherChargeBillingDetail, bool isJobWorkOrder, ILogger logger, string workOrderStatusFlag)
        {
            OtherCharge = otherCharge;
            OtherChargeBillingDetail = otherChargeBillingDetail;
            IsBilled = otherCharge.Billed;

            // A missing billing detail gives an amount of 0 rather than an error; otherwise the
            // detail's Amount is converted to double.
            InvoiceAmount = OtherChargeBillingDetail != null ? Convert.ToDouble(OtherChargeBillingDetail.Amount) : 0;
            IsJobWorkOrder = isJobWorkOrder;

            // Deletion needs all four conditions: not a job work order, not billed, and a status
            // flag that is non-empty and not "Proposed". For example, an unbilled charge with a
            // null flag still cannot be deleted.
            CanDeleteOtherCharge = !isJobWorkOrder && !IsBilled && !string.IsNullOrEmpty(workOrderStatusFlag) && workOrderStatusFlag != "Proposed";
        }
    }
}
