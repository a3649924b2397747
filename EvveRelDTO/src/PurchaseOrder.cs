/*
 * A purchase order raised against a work order, with vendor code and name, status, notes, order
 * date and its line items.
 */
using System;
using System.Collections.Generic;


namespace EvveRelDTO
{
    public class PurchaseOrder : BaseDto
    {
        public Guid WorkOrderId { get; set; }
        public string CompanyCode { get; set; }
        public string WorkOrderCode { get; set; }
        public string PurchaseOrderCode { get; set; }
        public DateTime? OrderDate { get; set; }
        public string PoStatus { get; set; }
        public string Notes { get; set; }
        public string VendorCode { get; set; }
        public string Vendor { get; set; }
        /// <summary>
        /// There is no initializer, so the list stays null until assigned.
        /// </summary>
        public List<PurchaseOrderItem> Items { get; set; }


    }

}
