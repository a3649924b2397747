/*
 * Holds one custom field value attached to a work order, as a locally stored row whose setters
 * raise change notifications. Each setter returns early when the new value equals the old one, so
 * NotifyPropertyChanged fires only on a real change. Items arrive from the server through
 * MapFromDto already marked synced and go back through MapToDto. CreateNewCustomItem builds a
 * blank, unsynced item from a template for a given work order and company, then calls
 * MarkForSending on it before returning it.
 */
using EvveRelDTO;
using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    [Table("CustomItem")]
    public class CustomItem : OfflineModelBase
    {
        /// <summary>
        /// Backing value for WorkOrderId; the WorkOrder navigation property below names it as its
        /// foreign key.
        /// </summary>
        private Guid workOrderId;
        public Guid WorkOrderId
        {
            get => workOrderId;
            set
            {
                // Guid equality compares by value, so assigning the same id again raises no
                // notification.
                if (workOrderId == value)
                    return;
                workOrderId = value;
                NotifyPropertyChanged(nameof(WorkOrderId));
            }
        }

        private String companyCode;
        public String CompanyCode
        {
            get => companyCode;
            set
            {
                // Ordinal comparison is case-sensitive, so changing "abc" to "ABC" raises a
                // notification, while null to null returns early.
                if (String.Equals(companyCode, value, StringComparison.Ordinal))
                    return;
                companyCode = value;
                NotifyPropertyChanged(nameof(CompanyCode));
            }
        }

        private WorkOrder workOrder;
        [ForeignKey("WorkOrderId")]
        public WorkOrder WorkOrder
        {
            get => workOrder;
            set
            {
                // The static object.Equals treats two nulls as equal and otherwise defers to
                // WorkOrder's Equals.
                if (Equals(workOrder, value))
                    return;
                workOrder = value;
                NotifyPropertyChanged(nameof(WorkOrder));
            }
        }

        private String alphaValue;
        public String AlphaValue
        {
            get => alphaValue;
            set
            {
                if (String.Equals(alphaValue, value, StringComparison.Ordinal))
                    return;
                alphaValue = value;
                NotifyPropertyChanged(nameof(AlphaValue));
            }
        }

        private String alphaDescription;
        public String AlphaDescription
        {
            get => alphaDescription;
            set
            {
                if (String.Equals(alphaDescription, value, StringComparison.Ordinal))
                    return;
                alphaDescription = value;
                NotifyPropertyChanged(nameof(AlphaDescription));
            }
        }

        private DateTime? dateValue;
        public DateTime? DateValue
        {
            get => dateValue;
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against any date as
                // different.
                if (Nullable.Equals(dateValue, value))
                    return;
                dateValue = value;
                NotifyPropertyChanged(nameof(DateValue));
            }
            
        }

        private Decimal amountValue;
        public Decimal AmountValue
        {
            get => amountValue;
            set
            {
                // Decimal equality ignores scale, so changing 1.0m to 1.00m returns early without
                // a notification.
                if (Decimal.Equals(amountValue, value))
                    return;
                amountValue = value;
                NotifyPropertyChanged(nameof(AmountValue));
            }
        }

        /// <summary>
        /// Foreign key for CustomItemTemplate below, matched against the template's key, which is
        /// also UserDefinedNumber.
        /// </summary>
        private String userDefinedNumber;

        public String UserDefinedNumber
        {
            get => userDefinedNumber;
            set
            {
                if (String.Equals(userDefinedNumber, value, StringComparison.Ordinal))
                    return;
                userDefinedNumber = value;
                NotifyPropertyChanged(nameof(UserDefinedNumber));
            }
        }

        private CustomItemTemplate customItemTemplate;
        [ForeignKey("UserDefinedNumber")]
        public CustomItemTemplate CustomItemTemplate
        {
            get => customItemTemplate;
            set
            {
                if (Equals(customItemTemplate, value))
                    return;
                customItemTemplate = value;
                NotifyPropertyChanged(nameof(CustomItemTemplate));
            }
        }

        /// <summary>
        /// Defaults to true, so an item built directly counts as synced until CreateNewCustomItem
        /// or a caller sets it false.
        /// </summary>
        private bool isSynced = true;
        public bool IsSynced
        {
            get => isSynced;
            set
            {
                if (isSynced == value)
                    return;
                isSynced = value;
                NotifyPropertyChanged(nameof(IsSynced));
            }
        }

        /// <summary>
        /// The template is mapped only when CustomFieldDefinition is present. UserDefinedNumber
        /// prefers the definition's number and falls back to the DTO's own: a definition "UDF1"
        /// with a DTO value "X" gives "UDF1", and no definition gives "X". LastModified and
        /// ServerLastModified both take the DTO's LastModified, so they match right after mapping.
        /// </summary>
        public static CustomItem MapFromDto(EvveRelDTO.CustomItem customItemDto)
            => new CustomItem
            {
                WorkOrderId = customItemDto.WorkOrderId,
                CompanyCode = customItemDto.CompanyCode,
                AlphaValue = customItemDto.AlphaValue,
                AlphaDescription = customItemDto.AlphaDescription,
                DateValue = customItemDto.DateValue,
                AmountValue = customItemDto.AmountValue,
                CustomItemTemplate = customItemDto.CustomFieldDefinition != null ? CustomItemTemplate.MapFromDto(customItemDto.CustomFieldDefinition) : null,
                UserDefinedNumber = customItemDto.CustomFieldDefinition?.UserDefinedNumber ?? customItemDto.UserDefinedNumber,
                IsDeleted = customItemDto.Deleted,
                LastModified = customItemDto.LastModified,
                ServerLastModified = customItemDto.LastModified,
                IsSynced = true,
                SyncErrorCode = customItemDto.SyncErrorCode,
                SyncErrorMessage = customItemDto.SyncErrorMessage
            };

        /// <summary>
        /// Only data fields go out. IsSynced, ServerLastModified and the sync error code and
        /// message stay local, and the WorkOrder navigation object is not sent.
        /// </summary>
        public static EvveRelDTO.CustomItem MapToDto(CustomItem customItem)
            => new EvveRelDTO.CustomItem
            {
                WorkOrderId = customItem.WorkOrderId,
                CompanyCode = customItem.CompanyCode,
                AlphaValue = customItem.AlphaValue,
                AlphaDescription = customItem.AlphaDescription,
                DateValue = customItem.DateValue,
                AmountValue = customItem.AmountValue,
                CustomFieldDefinition = customItem.CustomItemTemplate != null ? CustomItemTemplate.MapToDto(customItem.CustomItemTemplate) : null,
                UserDefinedNumber = customItem.UserDefinedNumber,
                Deleted = customItem.IsDeleted,
                LastModified = customItem.LastModified,
            };

        /// <summary>
        /// Throws NullReferenceException when template is null, because its UserDefinedNumber is
        /// read. AlphaValue, AlphaDescription and DateValue start null and AmountValue starts at 0.
        /// LastModified is stamped in UTC.
        /// </summary>
        public static CustomItem CreateNewCustomItem(CustomItemTemplate template, Guid workOrderId, string companyCode)
        {
            CustomItem newCustomItem = new CustomItem
            {
                UserDefinedNumber = template.UserDefinedNumber,
                CustomItemTemplate = template,
                CompanyCode = companyCode,
                WorkOrderId = workOrderId,
                LastModified = DateTime.UtcNow,
                IsSynced = false,
            };
            newCustomItem.MarkForSending();
            return newCustomItem;
        }

    }
}
