/*
 * Carries a work order header: company and order codes, cost center, status, customer, site, job,
 * phase and service contract, priority, contact and pricing fields, its assignments, and several
 * state flags. UpdatedStatus and UpdatedCustomer are separate booleans beside the values they
 * name, and the StatusFlag string is kept apart from the Status object.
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

        /// <summary>
        /// There is no initializer, so the list is null until assigned and callers must check it
        /// before iterating.
        /// </summary>
        public List<Assignment> Assignments { get; set; }

        /// <summary>
        /// A single decimal total, separate from each Assignment's own ProjectedHours; nothing here
        /// sums them.
        /// </summary>
        public decimal ProjectedHours { get; set; }

        public bool Complete { get; set; }

        public bool CustomerBlank { get; set; }

        public bool Proposed { get; set; }

        public string TypeCode { get; set; }

        public bool NewWorkOrder { get; set; }

        public string CustomerPONumber { get; set; }

        public string MaterialMarkupCode { get; set; }

        /// <summary>
        /// Nullable, so it stays null when no effective date has been given.
        /// </summary>
        public DateTime? EffectiveDate { get; set; }

    }
}
