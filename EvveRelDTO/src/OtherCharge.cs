/*
 * Records a charge on a work order that refers to an OtherChargeItem, with a billed flag and phase
 * and cost type codes and descriptions.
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
