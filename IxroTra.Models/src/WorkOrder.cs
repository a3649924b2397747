/*
 * Holds a work order on the device and converts it to and from EvveRelDTO.WorkOrder for exchange
 * with the server. Each setter first compares the old and new value and calls the inherited
 * OnPropertyChangedWithSQL only when they differ, so re-assigning a value leaves no trace.
 * MapFromDto filters the incoming assignments, copies the fields, and then adjusts the customer's
 * company code and the deleted flag. MapToDto copies the fields back for sending.
 * CreateNewWorkOrder builds a device-made order that counts as new and unsynced. The two computed
 * properties, IsNewWorkOrder and AssignedTechnicians, have no storage of their own. They are
 * reported only from the WorkOrderCode and Assignments setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// Offline copy of a server work order. Every property setter reports its change through
    /// OnPropertyChangedWithSQL, so each edit can be saved locally. MapFromDto and MapToDto convert
    /// to and from the server's transfer format.
    /// </summary>
    [Table("WorkOrder")]
    public class WorkOrder : OfflineModelBase
    {
        /// <summary>
        /// Backing field for the key. CreateNewWorkOrder never assigns it, so it keeps the type
        /// default until a caller or MapFromDto sets it.
        /// </summary>
        private Guid _id;

        /// <summary>
        /// Key marks Id as the primary key. Both mappings copy it unchanged, so the local row and
        /// the server record share one identifier.
        /// </summary>
        [Key]
        public Guid Id
        {
            get => _id;
            set
            {
                // Notification fires only when the value actually differs, so re-assigning the
                // same value writes nothing.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.Id);
                }
            }
        }

        private string _description;
        /// <summary>
        /// MapToDto does not copy Description, so local edits to it never reach the transfer
        /// object.
        /// </summary>
        public string Description
        {
            get => _description;
            set
            {
                // Ordinal comparison: a change of case alone, such as "abc" to "ABC", counts as a
                // change and is reported.
                if (!string.Equals(_description, value, StringComparison.Ordinal))
                {
                    _description = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.Description);
                }
            }
        }

        private string _companyCode;
        /// <summary>
        /// MapFromDto also writes this value onto the mapped Customer after construction, and
        /// CreateNewWorkOrder takes it straight from its caller.
        /// </summary>
        public string CompanyCode
        {
            get => _companyCode;
            set
            {
                if (!string.Equals(_companyCode, value, StringComparison.Ordinal))
                {
                    _companyCode = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.CompanyCode);
                }
            }
        }

        private string _workOrderCode;
        public string WorkOrderCode
        {
            get => _workOrderCode;
            set
            {
                // Ordinal comparison treats null and an empty string as different. So when
                // CreateNewWorkOrder sets an empty code on a fresh order, both notifications fire
                // even though IsNewWorkOrder is true before and after. A change from "A1" to "B2"
                // also raises both, while IsNewWorkOrder stays false.
                if (!string.Equals(_workOrderCode, value, StringComparison.Ordinal))
                {
                    _workOrderCode = value;
                    // IsNewWorkOrder is derived from WorkOrderCode, so it is raised here as well.
                    // Otherwise listeners would keep the old value when a code is assigned or
                    // cleared.
                    OnPropertyChangedWithSQL(WorkOrderProperty.IsNewWorkOrder);
                    OnPropertyChangedWithSQL(WorkOrderProperty.WorkOrderCode);
                }
            }
        }

        private string _statusFlag;
        public string StatusFlag
        {
            get => _statusFlag;
            set
            {
                if (!string.Equals(_statusFlag, value, StringComparison.Ordinal))
                {
                    _statusFlag = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.StatusFlag);
                }
            }
        }

        /// <summary>
        /// The object-typed setters use static object.Equals. It returns true when both sides are
        /// null and otherwise defers to the type's own Equals. So a different instance with equal
        /// content is silent only if Status overrides Equals; otherwise any new instance is
        /// reported.
        /// </summary>
        private Status _status;
        public Status Status
        {
            get => _status;
            set
            {
                if (!Equals(_status, value))
                {
                    _status = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.Status);
                }
            }
        }

        /// <summary>
        /// CreateNewWorkOrder fills this from the given site's SiteCode, or null when no site is
        /// passed. MapFromDto copies it from the DTO separately from Site, and nothing here checks
        /// that the two match.
        /// </summary>
        private string _jobSiteId;
        public string JobSiteId
        {
            get => _jobSiteId;
            set
            {
                if (!string.Equals(_jobSiteId, value, StringComparison.Ordinal))
                {
                    _jobSiteId = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.JobSiteId);
                }
            }
        }

        /// <summary>
        /// Neither MapFromDto nor MapToDto reads or writes PhaseCode, CostTypeCode or JobCode, so
        /// these three hold only what local code assigns. Their Column attributes give them orders
        /// 0, 1 and 2 in that sequence.
        /// </summary>
        private string _phaseCode;
        [ForeignKey("PhaseCode")]
        [Column(Order = 0)]
        public string PhaseCode
        {
            get => _phaseCode;
            set
            {
                if (!string.Equals(_phaseCode, value, StringComparison.Ordinal))
                {
                    _phaseCode = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.PhaseCode);
                }
            }
        }

        private string _costTypeCode;
        [ForeignKey("CostTypeCode")]
        [Column(Order = 1)]
        public string CostTypeCode
        {
            get => _costTypeCode;
            set
            {
                if (!string.Equals(_costTypeCode, value, StringComparison.Ordinal))
                {
                    _costTypeCode = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.CostTypeCode);
                }
            }
        }

        private string _jobCode;
        [ForeignKey("JobCode")]
        [Column(Order = 2)]
        public string JobCode
        {
            get => _jobCode;
            set
            {
                if (!string.Equals(_jobCode, value, StringComparison.Ordinal))
                {
                    _jobCode = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.JobCode);
                }
            }
        }

        /// <summary>
        /// MapFromDto builds this from the DTO's phase together with the JobCode of the DTO's job.
        /// MapToDto converts it back through Phase.MapToDto, and a null phase stays null both ways.
        /// </summary>
        private Phase _phase;
        public Phase Phase
        {
            get => _phase;
            set
            {
                if (!Equals(_phase, value))
                {
                    _phase = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.Phase);
                }
            }
        }

        private bool _jobWorkOrder;
        public bool JobWorkOrder
        {
            get => _jobWorkOrder;
            set
            {
                if (_jobWorkOrder != value)
                {
                    _jobWorkOrder = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.JobWorkOrder);
                }
            }
        }

        private string _contactName;
        public string ContactName
        {
            get => _contactName;
            set
            {
                if (!string.Equals(_contactName, value, StringComparison.Ordinal))
                {
                    _contactName = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.ContactName);
                }
            }
        }

        private string _contactPhone;
        public string ContactPhone
        {
            get => _contactPhone;
            set
            {
                if (!string.Equals(_contactPhone, value, StringComparison.Ordinal))
                {
                    _contactPhone = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.ContactPhone);
                }
            }
        }

        private string _summaryNote;
        public string SummaryNote
        {
            get => _summaryNote;
            set
            {
                if (!string.Equals(_summaryNote, value, StringComparison.Ordinal))
                {
                    _summaryNote = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.SummaryNote);
                }
            }
        }

        private string _priorityColor;
        public string PriorityColor
        {
            get => _priorityColor;
            set
            {
                if (!string.Equals(_priorityColor, value, StringComparison.Ordinal))
                {
                    _priorityColor = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.PriorityColor);
                }
            }
        }

        /// <summary>
        /// PriorityColor, PriorityCode and PriorityDescription are copied as three separate strings
        /// in both mappings. No setter here keeps them consistent with one another.
        /// </summary>
        private string _priorityCode;
        public string PriorityCode
        {
            get => _priorityCode;
            set
            {
                if (!string.Equals(_priorityCode, value, StringComparison.Ordinal))
                {
                    _priorityCode = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.PriorityCode);
                }
            }
        }

        private string _priorityDescription;
        public string PriorityDescription
        {
            get => _priorityDescription;
            set
            {
                if (!string.Equals(_priorityDescription, value, StringComparison.Ordinal))
                {
                    _priorityDescription = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.PriorityDescription);
                }
            }
        }

        /// <summary>
        /// UpdateStatus and UpdateCustomer pair with the DTO's UpdatedStatus and UpdatedCustomer in
        /// both directions. Only the names differ across the mapping.
        /// </summary>
        private bool _updateStatus;
        public bool UpdateStatus
        {
            get => _updateStatus;
            set
            {
                if (_updateStatus != value)
                {
                    _updateStatus = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.UpdateStatus);
                }
            }
        }

        private bool _updateCustomer;
        public bool UpdateCustomer
        {
            get => _updateCustomer;
            set
            {
                if (_updateCustomer != value)
                {
                    _updateCustomer = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.UpdateCustomer);
                }
            }
        }

        /// <summary>
        /// FixedPriceType and BlankPriceType are independent flags next to the PriceType string. No
        /// setter changes either of the others, so any combination of the three can be stored and
        /// sent.
        /// </summary>
        private bool _fixedPriceType;
        public bool FixedPriceType
        {
            get => _fixedPriceType;
            set
            {
                if (_fixedPriceType != value)
                {
                    _fixedPriceType = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.FixedPriceType);
                }
            }
        }

        private bool _blankPriceType;
        public bool BlankPriceType
        {
            get => _blankPriceType;
            set
            {
                if (_blankPriceType != value)
                {
                    _blankPriceType = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.BlankPriceType);
                }
            }
        }

        private bool _releaseHold;
        public bool ReleaseHold
        {
            get => _releaseHold;
            set
            {
                if (_releaseHold != value)
                {
                    _releaseHold = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.ReleaseHold);
                }
            }
        }

        private string _costCenter;
        public string CostCenter
        {
            get => _costCenter;
            set
            {
                if (!string.Equals(_costCenter, value, StringComparison.Ordinal))
                {
                    _costCenter = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.CostCenter);
                }
            }
        }

        private double _projectedHours;
        public double ProjectedHours
        {
            get => _projectedHours;
            set
            {
                // With double comparison, NaN never equals itself, so assigning NaN reports a
                // change on every set.
                if (_projectedHours != value)
                {
                    _projectedHours = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.ProjectedHours);
                }
            }
        }

        private string _customerPONumber;
        public string CustomerPONumber
        {
            get => _customerPONumber;
            set
            {
                if (!string.Equals(_customerPONumber, value, StringComparison.Ordinal))
                {
                    _customerPONumber = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.CustomerPONumber);
                }
            }
        }

        /// <summary>
        /// MapFromDto uses the null-conditional operator on the DTO list, so this is null rather
        /// than empty when the server sent no list. Readers, AssignedTechnicians included, must
        /// allow for null.
        /// </summary>
        private List<Assignment> _assignments;
        /// <summary>
        /// Not stored in the SQLite table, so assignments must be saved and loaded separately from
        /// the order row.
        /// </summary>
        [SQLite.Ignore]
        public List<Assignment> Assignments
        {
            get => _assignments;
            set
            {
                // Equals here compares list references unless the list type overrides it. Adding
                // to or removing from the same list instance raises nothing, so a new list must be
                // assigned for the change to be saved and shown.
                if (!Equals(_assignments, value))
                {
                    _assignments = value;
                    // AssignedTechnicians is computed from Assignments and has no setter of its
                    // own. This is the only place its change is reported.
                    OnPropertyChangedWithSQL(WorkOrderProperty.AssignedTechnicians);
                    OnPropertyChangedWithSQL(WorkOrderProperty.Assignments);
                }
            }
        }

        /// <summary>
        /// Rebuilt on every read, with one Technician taken from each assignment. Distinct uses
        /// Technician's Equals and GetHashCode, so without overrides only the same instance counts
        /// as a duplicate. For example, assignments pointing at objects A, A and B give A and B. A
        /// null Assignments returns null, and an empty one returns an empty list.
        /// </summary>
        [NotMapped]
        public List<Technician> AssignedTechnicians => Assignments?.Select(x => x.Technician).Distinct().ToList();

        /// <summary>
        /// LastWorked and Labors are NotMapped and neither DTO mapping touches them. Their setters
        /// still go through OnPropertyChangedWithSQL like the stored fields, so assigning them is
        /// reported the same way.
        /// </summary>
        private DateTime? _lastWorked;
        [NotMapped]
        public DateTime? LastWorked
        {
            get => _lastWorked;
            set
            {
                // Static Equals on the boxed nullable values treats two nulls as equal and
                // compares two dates by value. So assigning the same date again raises nothing.
                if (!Equals(_lastWorked, value))
                {
                    _lastWorked = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.LastWorked);
                }
            }
        }

        /// <summary>
        /// Only replacing the Customer instance is reported here; edits to the customer's own
        /// properties do not pass through this setter. MapFromDto overwrites the mapped customer's
        /// CompanyCode with the order's.
        /// </summary>
        private Customer _customer;
        public Customer Customer
        {
            get => _customer;
            set
            {
                if (!Equals(_customer, value))
                {
                    _customer = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.Customer);
                }
            }
        }

        private Site _site;
        public Site Site
        {
            get => _site;
            set
            {
                if (!Equals(_site, value))
                {
                    _site = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.Site);
                }
            }
        }

        private Job _job;
        public Job Job
        {
            get => _job;
            set
            {
                if (!Equals(_job, value))
                {
                    _job = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.Job);
                }
            }
        }

        private bool _assignedToWorkOrder;
        public bool AssignedToWorkOrder
        {
            get => _assignedToWorkOrder;
            set
            {
                if (_assignedToWorkOrder != value)
                {
                    _assignedToWorkOrder = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.AssignedToWorkOrder);
                }
            }
        }

        private string _priceType;
        public string PriceType
        {
            get => _priceType;
            set
            {
                if (!string.Equals(_priceType, value, StringComparison.Ordinal))
                {
                    _priceType = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.PriceType);
                }
            }
        }

        private bool _excluded;
        public bool Excluded
        {
            get => _excluded;
            set
            {
                if (_excluded != value)
                {
                    _excluded = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.Excluded);
                }
            }
        }

        /// <summary>
        /// Starts as true, so orders mapped from the server count as synced. CreateNewWorkOrder
        /// sets it false for orders made on the device.
        /// </summary>
        private bool _isSynced = true;
        /// <summary>
        /// MapToDto does not send IsSynced, and MapFromDto never assigns it. It therefore tracks
        /// local state only, and only CreateNewWorkOrder or later local code can make it false.
        /// </summary>
        public bool IsSynced
        {
            get => _isSynced;
            set
            {
                if (_isSynced != value)
                {
                    _isSynced = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.IsSynced);
                }
            }
        }

        private List<Labor> _labors;
        [NotMapped]
        public List<Labor> Labors
        {
            get => _labors;
            set
            {
                if (!Equals(_labors, value))
                {
                    _labors = value;
                    this.OnPropertyChangedWithSQL(WorkOrderProperty.Labors);
                }
            }
        }

        /// <summary>
        /// Converted through SiteServiceContract's own MapFromDto and MapToDto, and a null contract
        /// stays null in both directions.
        /// </summary>
        private SiteServiceContract _serviceContract;
        public SiteServiceContract ServiceContract
        {
            get => _serviceContract;
            set
            {
                if (!Equals(_serviceContract, value))
                {
                    _serviceContract = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.ServiceContract);
                }
            }
        }

        /// <summary>
        /// True for both null and an empty code. CreateNewWorkOrder sets an empty code to mark a
        /// new order.
        /// </summary>
        [NotMapped]
        public bool IsNewWorkOrder => string.IsNullOrEmpty(WorkOrderCode);

        /// <summary>
        /// MapFromDto lets a true Complete override the DTO's Deleted flag. Unless IsDeleted is
        /// changed locally afterwards, MapToDto then sends Deleted = false for that order.
        /// </summary>
        private bool _complete;

        public bool Complete
        {
            get => _complete;
            set
            {
                if (_complete != value)
                {
                    _complete = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.Complete);
                }
            }
        }

        private bool _customerBlank;
        public bool CustomerBlank
        {
            get => _customerBlank;
            set
            {
                if (_customerBlank != value)
                {
                    _customerBlank = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.CustomerBlank);
                }
            }
        }

        private bool _proposed;
        public bool Proposed
        {
            get => _proposed;
            set
            {
                if (_proposed != value)
                {
                    _proposed = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.Proposed);
                }
            }
        }

        /// <summary>
        /// CreateNewWorkOrder sets this from its workOrderTypeCode argument. Both mappings copy it
        /// as is.
        /// </summary>
        private string _typeCode;
        public string TypeCode
        {
            get => _typeCode;
            set
            {
                if (!string.Equals(_typeCode, value, StringComparison.Ordinal))
                {
                    _typeCode = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.TypeCode);
                }
            }
        }

        private string _materialMarkupCode;
        /// <summary>
        /// Selects the MaterialMarkup tiers used for this order's materials.
        /// </summary>
        public string MaterialMarkupCode
        {
            get => _materialMarkupCode;
            set
            {
                if (!string.Equals(_materialMarkupCode, value, StringComparison.Ordinal))
                {
                    _materialMarkupCode = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.MaterialMarkupCode);
                }
            }
        }

        /// <summary>
        /// Copied unchanged in both mappings, including null, and compared by value in the setter
        /// like LastWorked.
        /// </summary>
        private DateTime? _effectiveDate;
        public DateTime? EffectiveDate
        {
            get => _effectiveDate;
            set
            {
                if (!Equals(_effectiveDate, value))
                {
                    _effectiveDate = value;
                    OnPropertyChangedWithSQL(WorkOrderProperty.EffectiveDate);
                }
            }
        }

        #region MapFromDto and MapToDto

        /// <summary>
        /// The object initializer below runs every setter, so OnPropertyChangedWithSQL is called
        /// once for each value that differs from the field's default. A false Complete raises
        /// nothing, while a non-null CompanyCode does. Nested objects are converted only when the
        /// DTO carries them and are otherwise left null.
        /// </summary>
        public static WorkOrder MapFromDto(EvveRelDTO.WorkOrder workOrderDto)
        {
            // A null DTO maps to null rather than to an empty order, so callers must check the
            // result.
            if (workOrderDto == null) return null;

            // This changes the caller's DTO list in place. It drops assignments that have no
            // technician or are flagged deleted, so the mapped Assignments list, and
            // AssignedTechnicians built from it, never holds a null technician that came from the
            // server.
            workOrderDto.Assignments?.RemoveAll(a => a.Technician == null || a.Deleted);

            // Both LastModified and ServerLastModified are set from the DTO's LastModified, so a
            // freshly mapped order starts with the two timestamps equal.
            var newWorkOrder = new WorkOrder
            {
                Description = "Description to be sent in the DTO",
                Id = workOrderDto.Id,
                CompanyCode = workOrderDto.CompanyCode,
                IsDeleted = workOrderDto.Deleted,
                JobSiteId = workOrderDto.JobSiteId,
                JobWorkOrder = workOrderDto.JobWorkOrder,
                Phase = workOrderDto.Phase != null ? IxroTra.Models.Phase.MapFromDto(workOrderDto.Phase, workOrderDto.Job.JobCode) : null,
                PriorityColor = workOrderDto.PriorityColor,
                PriorityCode = workOrderDto.PriorityCode,
                PriorityDescription = workOrderDto.PriorityDescription,
                Status = workOrderDto.Status != null ? IxroTra.Models.Status.MapFromDto(workOrderDto.Status) : null,
                WorkOrderCode = workOrderDto.WorkOrderCode,
                Assignments = workOrderDto.Assignments?.Select(Assignment.MapFromDto).ToList(),
                Customer = workOrderDto.Customer != null ? IxroTra.Models.Customer.MapFromDto(workOrderDto.Customer) : null,
                Site = workOrderDto.Site != null ? IxroTra.Models.Site.MapFromDto(workOrderDto.Site) : null,
                Job = workOrderDto.Job != null ? IxroTra.Models.Job.MapFromDto(workOrderDto.Job) : null,
                ContactName = workOrderDto.ContactName,
                ContactPhone = workOrderDto.ContactPhone,
                SummaryNote = workOrderDto.SummaryNote,
                FixedPriceType = workOrderDto.FixedPriceType,
                BlankPriceType = workOrderDto.BlankPriceType,
                StatusFlag = workOrderDto.StatusFlag,
                Excluded = workOrderDto.Excluded,
                PriceType = workOrderDto.PriceType,
                AssignedToWorkOrder = workOrderDto.AssignedToWorkOrder,
                UpdateCustomer = workOrderDto.UpdatedCustomer,
                UpdateStatus = workOrderDto.UpdatedStatus,
                SyncErrorCode = workOrderDto.SyncErrorCode,
                SyncErrorMessage = workOrderDto.SyncErrorMessage,
                LastModified = workOrderDto.LastModified,
                ReleaseHold = workOrderDto.ReleaseHold,
                CostCenter = workOrderDto.CostCenter,
                ProjectedHours = Convert.ToDouble(workOrderDto.ProjectedHours),
                ServerLastModified = workOrderDto.LastModified,
                Complete = workOrderDto.Complete,
                CustomerBlank = workOrderDto.CustomerBlank,
                Proposed = workOrderDto.Proposed,
                TypeCode = workOrderDto.TypeCode,
                ServiceContract = workOrderDto.ServiceContract != null ? SiteServiceContract.MapFromDto(workOrderDto.ServiceContract) : null,
                CustomerPONumber = workOrderDto.CustomerPONumber,
                MaterialMarkupCode = workOrderDto.MaterialMarkupCode,
                EffectiveDate = workOrderDto.EffectiveDate,
            };

            // The customer takes the order's company code. This holds even when the customer DTO
            // carried a different one, so the two always agree after mapping.
            if (newWorkOrder.Customer != null)
            {
                // This line will ensure that there are no null error going forwards as CompanyCode expects a value.
                newWorkOrder.Customer.CompanyCode = newWorkOrder.CompanyCode;
            }

            // A complete order is always kept as not deleted, even when the server marked it
            // Deleted. For example, Deleted = true with Complete = true maps to IsDeleted = false.
            if (newWorkOrder.Complete)
                newWorkOrder.IsDeleted = false;

            return newWorkOrder;
        }

        /// <summary>
        /// SyncErrorCode and SyncErrorMessage are not sent. Assignments with no technician or
        /// flagged deleted are kept as they are, with no filtering in this direction.
        /// </summary>
        public static EvveRelDTO.WorkOrder MapToDto(WorkOrder workOrder)
        {
            // No null check is made here, so a null workOrder throws NullReferenceException on the
            // first property read. Description, IsSynced, LastWorked, Labors, ServerLastModified
            // and the three code fields are not copied. NewWorkOrder is true only for an exactly
            // empty WorkOrderCode, so a null code sends false even though IsNewWorkOrder is true
            // for it.
            var workOrderDto = new EvveRelDTO.WorkOrder
            {
                Id = workOrder.Id,
                CompanyCode = workOrder.CompanyCode,
                Deleted = workOrder.IsDeleted,
                JobSiteId = workOrder.JobSiteId,
                JobWorkOrder = workOrder.JobWorkOrder,
                Phase = workOrder.Phase != null ? IxroTra.Models.Phase.MapToDto(workOrder.Phase) : null,
                PriorityColor = workOrder.PriorityColor,
                PriorityCode = workOrder.PriorityCode,
                PriorityDescription = workOrder.PriorityDescription,
                Status = workOrder.Status != null ? IxroTra.Models.Status.MapToDto(workOrder.Status) : null,
                WorkOrderCode = workOrder.WorkOrderCode,
                Assignments = workOrder.Assignments?.Select(Assignment.MapToDto).ToList(),
                Customer = workOrder.Customer != null ? IxroTra.Models.Customer.MapToDto(workOrder.Customer) : null,
                Site = workOrder.Site != null ? IxroTra.Models.Site.MapToDto(workOrder.Site) : null,
                Job = workOrder.Job != null ? IxroTra.Models.Job.MapToDto(workOrder.Job) : null,
                ContactName = workOrder.ContactName,
                ContactPhone = workOrder.ContactPhone,
                SummaryNote = workOrder.SummaryNote,
                FixedPriceType = workOrder.FixedPriceType,
                BlankPriceType = workOrder.BlankPriceType,
                StatusFlag = workOrder.StatusFlag,
                Excluded = workOrder.Excluded,
                PriceType = workOrder.PriceType,
                AssignedToWorkOrder = workOrder.AssignedToWorkOrder,
                UpdatedCustomer = workOrder.UpdateCustomer,
                UpdatedStatus = workOrder.UpdateStatus,
                LastModified = workOrder.LastModified,
                ReleaseHold = workOrder.ReleaseHold,
                CostCenter = workOrder.CostCenter,
                ProjectedHours = Convert.ToDecimal(workOrder.ProjectedHours),
                Complete = workOrder.Complete,
                CustomerBlank = workOrder.CustomerBlank,
                Proposed = workOrder.Proposed,
                TypeCode = workOrder.TypeCode,
                NewWorkOrder = workOrder.WorkOrderCode == string.Empty,
                ServiceContract = workOrder.ServiceContract != null ? SiteServiceContract.MapToDto(workOrder.ServiceContract) : null,
                CustomerPONumber = workOrder.CustomerPONumber,
                MaterialMarkupCode = workOrder.MaterialMarkupCode,
                EffectiveDate = workOrder.EffectiveDate
            };

            return workOrderDto;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds an unsynced order made on the device. Id is not set here. The empty WorkOrderCode
        /// makes IsNewWorkOrder true and makes MapToDto send NewWorkOrder = true.
        /// </summary>
        public static WorkOrder CreateNewWorkOrder(Site site, string workOrderTypeCode, string companyCode, string summaryNote)
        {
#pragma warning disable RECS0017 // Possible compare of value type with 'null'
            // IsSynced = false and an empty WorkOrderCode both differ from the field defaults, so
            // their setters report changes, and the code change also reports IsNewWorkOrder. A
            // null site leaves both Site and JobSiteId null. Fields not listed, such as Status,
            // Customer and Assignments, stay null, so AssignedTechnicians returns null for a new
            // order.
            return new WorkOrder
            {
                CompanyCode = companyCode,
                Site = site,
                JobSiteId = site?.SiteCode,
                TypeCode = workOrderTypeCode,
                IsSynced = false,
                WorkOrderCode = string.Empty,
                SummaryNote = summaryNote
            };
#pragma warning restore RECS0017 // Possible compare of value type with 'null'
        }
        #endregion
    }
}
