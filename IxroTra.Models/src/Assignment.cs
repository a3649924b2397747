/*
 * Holds one assignment row as an OfflineModelBase whose properties each read a private field and
 * write it through SetProperty, and converts it to and from the EvveRelDTO assignment. MapFromDto
 * builds the nested Technician from the DTO's technician and takes TechnicianCode from that same
 * object, so with a null technician both come out null. It copies the DTO's LastModified into both
 * LastModified and ServerLastModified, so a freshly pulled record starts with the two equal, and
 * brings in the DTO's Deleted flag and its sync error code and message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// One technician scheduled on a work order, keyed by Id and TechnicianCode.
    /// </summary>
    [Table(nameof(Assignment))]
    public class Assignment : OfflineModelBase
    {
        /// <summary>
        /// Backing fields; the setters below write them only through SetProperty.
        /// </summary>
        private Guid _id;
        private string _technicianCode;
        private Technician _technician;
        private Guid _workOrderId;
        private WorkOrder _workOrder;
        private DateTimeOffset _scheduledDateTime;
        private bool _isDone;
        private bool _saveRecord;
        private double _projectedHours;
        private bool _scheduleTimeEmpty;

        /// <summary>
        /// Has no [Key] attribute, so the key named in the class summary is not declared by
        /// attributes in this class.
        /// </summary>
        public Guid Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public string TechnicianCode
        {
            get => _technicianCode;
            set => SetProperty(ref _technicianCode, value);
        }

        /// <summary>
        /// The [ForeignKey] makes TechnicianCode the stored link to the technician; this object is
        /// the navigation over it.
        /// </summary>
        [ForeignKey(nameof(TechnicianCode))]
        public Technician Technician
        {
            get => _technician;
            set => SetProperty(ref _technician, value);
        }

        public Guid WorkOrderId
        {
            get => _workOrderId;
            set => SetProperty(ref _workOrderId, value);
        }

        /// <summary>
        /// MapFromDto sets neither WorkOrderId nor WorkOrder, so a mapped assignment holds
        /// Guid.Empty here until the caller fills it in.
        /// </summary>
        [ForeignKey(nameof(WorkOrderId))]
        public WorkOrder WorkOrder
        {
            get => _workOrder;
            set => SetProperty(ref _workOrder, value);
        }

        public DateTimeOffset ScheduledDateTime
        {
            get => _scheduledDateTime;
            set => SetProperty(ref _scheduledDateTime, value);
        }

        public bool IsDone
        {
            get => _isDone;
            set => SetProperty(ref _isDone, value);
        }

        public bool SaveRecord
        {
            get => _saveRecord;
            set => SetProperty(ref _saveRecord, value);
        }

        public double ProjectedHours
        {
            get => _projectedHours;
            set => SetProperty(ref _projectedHours, value);
        }

        public bool ScheduleTimeEmpty
        {
            get => _scheduleTimeEmpty;
            set => SetProperty(ref _scheduleTimeEmpty, value);
        }

        /// <summary>
        /// The technician code is taken from the DTO's technician, which must not be null; the
        /// work order mapper drops assignments without one before mapping.
        /// </summary>
        public static Assignment MapFromDto(Dto.Assignment assignmentDto)
            => new Assignment
            {
                Id = assignmentDto.Id,
                TechnicianCode = assignmentDto.Technician?.TechnicianCode,
                Technician = assignmentDto.Technician != null ? Technician.MapFromDto(assignmentDto.Technician) : null,
                ScheduledDateTime = assignmentDto.ScheduledDateTime,
                IsDone = assignmentDto.Done,
                SaveRecord = assignmentDto.SaveRecord,
                ProjectedHours = Convert.ToDouble(assignmentDto.ProjectedHours),
                ScheduleTimeEmpty = assignmentDto.ScheduleTimeEmpty,
                IsDeleted = assignmentDto.Deleted,
                LastModified = assignmentDto.LastModified,
                ServerLastModified = assignmentDto.LastModified,
                SyncErrorCode = assignmentDto.SyncErrorCode,
                SyncErrorMessage = assignmentDto.SyncErrorMessage
            };

        /// <summary>
        /// The technician reaches the DTO only as the mapped Technician object, so with the
        /// navigation null the DTO's Technician is null whatever TechnicianCode holds;
        /// ServerLastModified and the sync error fields are not sent back.
        /// </summary>
        public static Dto.Assignment MapToDto(Assignment assignment)
            => new Dto.Assignment
            {
                Id = assignment.Id,
                Technician = assignment.Technician != null ? Technician.MapToDto(assignment.Technician) : null,
                ScheduledDateTime = assignment.ScheduledDateTime,
                Done = assignment.IsDone,
                SaveRecord = assignment.SaveRecord,
                ProjectedHours = Convert.ToDecimal(assignment.ProjectedHours),
                ScheduleTimeEmpty = assignment.ScheduleTimeEmpty,
                Deleted = assignment.IsDeleted,
                LastModified = assignment.LastModified
            };
    }
}
