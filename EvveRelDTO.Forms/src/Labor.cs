/*
 * Records a technician's labor and company equipment time against a work order, with in and out
 * times, billed hours, pay and cost codes, geolocation and job phase details. It derives from
 * BaseDto for identity and sync state.
 */
using System;

namespace EvveRelDTO
{
    public class Labor : BaseDto
    {
        public string CompanyCode { get; set; }
        public Guid WorkOrderId { get; set; }
        public Technician Technician { get; set; }
        public string WorkOrderCode { get; set; }
        public DateTime? WorkDate { get; set; }
        public DateTime? DateTimeIn { get; set; }
        public DateTime? DateTimeOut { get; set; }
        /// <summary>
        /// These flags are independent of DateTimeIn and DateTimeOut; the class does not derive one
        /// from the other.
        /// </summary>
        public bool TimeInEmpty { get; set; }
        public bool TimeOutEmpty { get; set; }
        public decimal Hours { get; set; }
        public decimal HoursBilled { get; set; }
        public string PayType { get; set; }
        public string LaborBillingCode { get; set; }
        /// <summary>
        /// BillCustomer is a string here, whereas Material.BillCustomer is a bool.
        /// </summary>
        public string BillCustomer { get; set; }
        public string CostTypeCode { get; set; }
        public bool Billed { get; set; }
        public bool UpdatedToPayroll { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public decimal Accuracy { get; set; }
        public string GeoLocationErrorMessage { get; set; }
        public string JobSite { get; set; }
        public bool JobWorkOrder { get; set; }
        public string PhaseMask { get; set; }
        public string JobCode { get; set; }
        public string PhaseCode { get; set; }
        public string PhaseDescription { get; set; }
        public bool Timekeeping { get; set; }
        public string PriceType { get; set; }
        public bool ReadOnly { get; set; }
        public decimal CompanyEquipmentHours { get; set; }
        /// <summary>
        /// Both the item object and its code string are carried, and nothing here keeps them in
        /// step.
        /// </summary>
        public CompanyEquipmentItem CompanyEquipmentItem { get; set; }
        public string CompanyEquipmentItemCode { get; set; }

        public bool UpdatedLabor { get; set; }
        public bool UpdatedCompanyEquipment { get; set; }
    }
}
