namespace IxroTra.Models
{
    /// <summary>
    /// Names the stored work order columns whose changes WorkOrder reports through
    /// OnPropertyChangedWithSQL; each member is spelt as its property.
    /// </summary>
    public enum WorkOrderProperty
    {
        Id, Description, CompanyCode, IsNewWorkOrder, WorkOrderCode, StatusFlag, Status, JobSiteId, PhaseCode, CostTypeCode, JobCode, Phase, JobWorkOrder, ContactName, ContactPhone, SummaryNote, PriorityColor, PriorityCode, PriorityDescription, UpdateStatus, UpdateCustomer, FixedPriceType, BlankPriceType, ReleaseHold, CostCenter, ProjectedHours, CustomerPONumber, AssignedTechnicians, Assignments, LastWorked, Customer, Site, Job, AssignedToWorkOrder, PriceType, Excluded, IsSynced, Labors, ServiceContract, Complete, CustomerBlank, Proposed, TypeCode, MaterialMarkupCode, EffectiveDate
    }
}
