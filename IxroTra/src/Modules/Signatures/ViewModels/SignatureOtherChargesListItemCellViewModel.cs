/*
 * Holds one other-charge row for a signature list. The constructor computes the rounded invoice
 * amount and whether the row may be deleted, using the charge, its billing detail, the work order
 * kind and the status flag. Later changes to these inputs do not update those values. Dispose
 * drops the charge and billing-detail references.
 */
using IxroTra.Models;
using System;

namespace IxroTra.Modules.Signatures.ViewModels
{
    public class SignatureOtherChargesListItemCellViewModel : IDisposable
    {
        #region Properties

        public bool IsConnectivityExists { get; set; }

        public OtherCharge OtherCharge { get; set; }

        /// <summary>
        /// Gets other charge billing item data from work order instance
        /// </summary>
        public BillingDetail OtherChargeBillingDetail { get; set; }

        public double InvoiceAmount { get; set; }

        public string OtherChargeItemCode => OtherCharge?.OtherCostItemCode;

        /// <summary>
        /// Only OtherCharge is null-checked here; OtherChargeItem is dereferenced without a check.
        /// </summary>
        public string OtherChargeDescription => OtherCharge?.OtherChargeItem.Description;

        /// <summary>
        /// Also true when OtherCharge is null, because the description is then null.
        /// </summary>
        public bool IsItemDescriptionEmpty => string.IsNullOrWhiteSpace(OtherChargeDescription);

        public bool IsJobWorkOrder { get; set; }

        public bool CanDeleteOtherCharge { get; set; }

        public bool IsBilled { get; set; }
        #endregion

        #region Constructors
        public SignatureOtherChargesListItemCellViewModel(OtherCharge otherCharge, BillingDetail otherChargeBillingDetail, bool isJobWorkOrder, string workOrderStatusFlag)
        {
            OtherCharge = otherCharge;
            OtherChargeBillingDetail = otherChargeBillingDetail;
            // otherCharge is dereferenced here, so it must not be null.
            IsBilled = otherCharge.Billed;
            // The amount is converted to double and rounded to two places, so 3.14159 becomes
            // 3.14; with no billing detail the amount is 0.
            InvoiceAmount = OtherChargeBillingDetail != null ? Math.Round(Convert.ToDouble(OtherChargeBillingDetail.Amount), 2, MidpointRounding.AwayFromZero) : 0;
            IsJobWorkOrder = isJobWorkOrder;
            // Deletion needs a non-job, unbilled charge and a status flag that is neither null,
            // empty nor "Proposed".
            CanDeleteOtherCharge = !isJobWorkOrder && !IsBilled && !string.IsNullOrEmpty(workOrderStatusFlag) && workOrderStatusFlag != "Proposed";
        }
        #endregion

        #region Publics
        public void Dispose()
        {
            OtherCharge = null;
            OtherChargeBillingDetail = null;
        }
        #endregion
    }
}
