/*
 * Records one labor entry on a work order: the technician, work date, clock-in and clock-out
 * times, hours worked and billed, pay and billing codes, a GPS fix with accuracy and error text,
 * job and phase details, and optional company equipment hours. TimeInEmpty and TimeOutEmpty are
 * separate flags that sit beside the nullable time fields, and UpdatedLabor and
 * UpdatedCompanyEquipment are separate booleans.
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

        /// <summary>
        /// Nullable, so a missing clock-in stays null rather than falling back to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DateTimeIn { get; set; }

        public DateTime? DateTimeOut { get; set; }
        public bool TimeInEmpty { get; set; }

        public bool TimeOutEmpty { get; set; }

        public decimal Hours { get; set; }

        public decimal HoursBilled { get; set; }

        public string PayType { get; set; }

        public string LaborBillingCode { get; set; }

        public string BillCustomer { get; set; }

        public string CostTypeCode { get; set; }

        public bool Billed { get; set; }

        public bool UpdatedToPayroll { get; set; }

        /// <summary>
        /// Coordinates are decimal, not double, so they keep exact base-10 digits through
        /// serialization.
        /// </summary>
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
        public CompanyEquipmentItem CompanyEquipmentItem { get; set; }
        /// <summary>
        /// Stored beside CompanyEquipmentItem, which carries its own CompanyEquipmentItemCode;
        /// nothing in this class keeps the two codes in step.
        /// </summary>
        public string CompanyEquipmentItemCode { get; set; }
        public bool UpdatedLabor { get; set; }
        public bool UpdatedCompanyEquipment { get; set; }
    }
}
