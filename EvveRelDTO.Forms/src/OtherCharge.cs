/*
 * An other-cost charge on a work order, linking an OtherChargeItem with phase and cost type codes
 * and descriptions and a Billed flag; it derives from BaseDto.
 */
using System;

namespace EvveRelDTO
{
    public class OtherCharge : BaseDto
    {
        public Guid WorkOrderId { get; set; }
        public string CompanyCode { get; set; }
        public bool Billed { get; set; }
        public OtherChargeItem OtherChargeItem { get; set; }
        public string PhaseCode { get; set; }
        public string PhaseDescription { get; set; }
        public string CostTypeCode { get; set; }
        public string CostTypeDescription { get; set; }
    }
}
