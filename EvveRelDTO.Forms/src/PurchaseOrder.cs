/*
 * A purchase order linked to a work order by Id and code, with nullable order date, status, notes,
 * vendor code and name, and a list of items.
 */
using System.Collections.Generic;
using System;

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
        public List<PurchaseOrderItem> Items { get; set; }
    }
}
