/*
 * The main work order record: codes, cost center, status, customer, site, job and phase, service
 * contract, priority, contact, price type, summary note and technician assignments. Several
 * Updated and other bool flags sit beside the values they describe, and it derives from BaseDto
 * for identity and sync state.
 */
using System;
using System.Collections.Generic;

namespace EvveRelDTO
{
    public class WorkOrder : BaseDto
    {
        public string CompanyCode { get; set; }
        public string WorkOrderCode { get; set; }
        public string CostCenter { get; set; }
        public Status Status { get; set; }
        public bool UpdatedStatus { get; set; }
        /// <summary>
        /// StatusFlag is a string kept alongside the Status object, and nothing here keeps the two
        /// in step.
        /// </summary>
        public string StatusFlag { get; set; }
        
        public bool ReleaseHold { get; set; }
        public string JobSiteId { get; set; }
        public bool AssignedToWorkOrder { get; set; }
        public Customer Customer { get; set; }
        public bool UpdatedCustomer { get; set; }
        public Site Site { get; set; }
        public Job Job { get; set; }
        public Phase Phase { get; set; }
        public ServiceContract ServiceContract { get; set; }
        public bool JobWorkOrder { get; set; }
        public bool FixedPriceType { get; set; }
        public bool BlankPriceType { get; set; }
        public string PriorityCode { get; set; }
        public string PriorityDescription { get; set; }
        public string PriorityColor { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string SummaryNote { get; set; }
        public string PriceType { get; set; }
        public bool Excluded { get; set; }
        public List<Assignment> Assignments { get; set; }
        /// <summary>
        /// ProjectedHours here is separate from each Assignment's ProjectedHours; no total is
        /// computed in this class.
        /// </summary>
        public decimal ProjectedHours { get; set; }
        public bool Complete { get; set; }
        public bool CustomerBlank { get; set; }
        public bool Proposed { get; set; }
        public string TypeCode { get; set; }
        public bool NewWorkOrder { get; set; }
        public string CustomerPONumber { get; set; }
    }
}
