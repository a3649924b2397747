/*
 * Holds one task row for local offline storage and keeps it in step with the EvveRelDTO task type.
 * Each property setter skips unchanged values and otherwise calls NotifyPropertyChanged from
 * OfflineModelBase, so bound views refresh only on real edits. MapFromDto builds a local row from
 * a DTO, and MapToDto builds a DTO back from a row. IsLookup is the one property that lives only
 * on this side, so the two mappers are not exact inverses.
 */
using Newtonsoft.Json;
using EvveRelDTO;
using SQLite;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using TaskItemDto = EvveRelDTO.TaskItem;

namespace IxroTra.Models
{
    /// <summary>
    /// The attribute is fully qualified because both the SQLite and
    /// System.ComponentModel.DataAnnotations.Schema namespaces are imported, and a bare Table would
    /// be ambiguous between them.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(nameof(TaskItem))]
    public class TaskItem : OfflineModelBase
    {
        /// <summary>
        /// The key defaults to Guid.Empty, so rows created without an Id all share that key.
        /// </summary>
        private Guid _id;
        /// <summary>
        /// Nothing in this class generates the Guid, so a real key comes from the caller or from
        /// the DTO in MapFromDto.
        /// </summary>
        [Key]
        public Guid Id
        {
            get => _id;
            set
            {
                // Guid equality compares the full value, so assigning an equal Guid from another
                // source still raises no notification.
                if (_id == value)
                {
                    return;
                }

                _id = value;
                NotifyPropertyChanged(nameof(Id));
            }
        }

        private string _companyCode;
        public string CompanyCode
        {
            get => _companyCode;
            set
            {
                // String setters compare ordinally, so case-only edits count as changes and
                // notify.
                if (string.Equals(_companyCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _companyCode = value;
                NotifyPropertyChanged(nameof(CompanyCode));
            }
        }

        private string _taskCode;
        public string TaskCode
        {
            get => _taskCode;
            set
            {
                if (string.Equals(_taskCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _taskCode = value;
                NotifyPropertyChanged(nameof(TaskCode));
            }
        }

        private string _taskDescription;
        public string TaskDescription
        {
            get => _taskDescription;
            set
            {
                if (string.Equals(_taskDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                _taskDescription = value;
                NotifyPropertyChanged(nameof(TaskDescription));
            }
        }

        private string _taskNotes;
        public string TaskNotes
        {
            get => _taskNotes;
            set
            {
                if (string.Equals(_taskNotes, value, StringComparison.Ordinal))
                {
                    return;
                }

                _taskNotes = value;
                NotifyPropertyChanged(nameof(TaskNotes));
            }
        }

        /// <summary>
        /// A new row starts at 0m until a price is assigned.
        /// </summary>
        private decimal _taskPrice;
        public decimal TaskPrice
        {
            get => _taskPrice;
            set
            {
                // Decimal equality ignores scale, so assigning 10.00m over 10.0m does not notify
                // and the old scale of 10.0m is kept.
                if (Equals(_taskPrice, value))
                {
                    return;
                }

                _taskPrice = value;
                NotifyPropertyChanged(nameof(TaskPrice));
            }
        }

        private bool _isFlatRate;
        public bool IsFlatRate
        {
            get => _isFlatRate;
            set
            {
                if (_isFlatRate == value)
                {
                    return;
                }

                _isFlatRate = value;
                NotifyPropertyChanged(nameof(IsFlatRate));
            }
        }

        private bool _isLookup;
        /// <summary>
        /// MapFromDto takes this value from its isLookup argument, which defaults to false. A row
        /// saved with true and sent through MapToDto and back comes back false unless the caller
        /// passes true again.
        /// </summary>
        public bool IsLookup
        {
            get => _isLookup;
            set
            {
                if (_isLookup == value)
                {
                    return;
                }

                _isLookup = value;
                NotifyPropertyChanged(nameof(IsLookup));
            }
        }


        /// <summary>
        /// IsLookup comes only from the argument, because the DTO does not carry it. A null
        /// taskItemDto throws NullReferenceException.
        /// </summary>
        public static TaskItem MapFromDto(TaskItemDto taskItemDto, bool isLookup = false)
            => new TaskItem
            {
                Id = taskItemDto.Id,
                CompanyCode = taskItemDto.CompanyCode,
                TaskCode = taskItemDto.TaskCode,
                TaskDescription = taskItemDto.TaskDescription,
                TaskNotes = taskItemDto.TaskNotes,
                TaskPrice = taskItemDto.TaskPrice,
                IsFlatRate = taskItemDto.IsFlatRate,
                IsLookup = isLookup
            };

        /// <summary>
        /// IsLookup stays local and is not sent.
        /// </summary>
        public static TaskItemDto MapToDto(TaskItem taskItem)
        {
            // A null taskItem throws NullReferenceException on the first property read below,
            // before any DTO value is returned.
            var taskItemDto = new TaskItemDto();
            taskItemDto.Id = taskItem.Id;
            taskItemDto.CompanyCode = taskItem.CompanyCode;
            taskItemDto.TaskCode = taskItem.TaskCode;
            taskItemDto.TaskDescription = taskItem.TaskDescription;
            taskItemDto.TaskNotes = taskItem.TaskNotes;
            // The decimal is copied unchanged, so its scale, such as 10.0m, reaches the DTO as
            // stored locally.
            taskItemDto.TaskPrice = taskItem.TaskPrice;
            taskItemDto.IsFlatRate = taskItem.IsFlatRate;
            return taskItemDto;
        }
    }
}
