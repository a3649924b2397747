/*
 * Defines the work-order type entity stored in the WorkOrderType table, keyed by its string
 * TypeCode, and converts it to and from EvveRelDTO.Type. Each setter returns early on an equal
 * value and otherwise stores it and raises a change notification, so the mappers' field-by-field
 * copies notify once per changed field. The approval flag travels under a different name on the
 * DTO side.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    [Table("WorkOrderType")]
    public class WorkOrderType : OfflineModelBase
    {
        string _typeCode;
        /// <summary>
        /// String primary key, so two types with the same code map to the same row.
        /// </summary>
        [Key]
        public string TypeCode
        {
            get
            {
                return _typeCode;
            }
            set
            {
                if (Equals(_typeCode, value))
                    return;

                _typeCode = value;
                RaisePropertyChanged(WorkOrderTypeAudit.PROPERTY_TYPE_CODE);
            }
        }


        string _description;
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (Equals(_description, value))
                    return;

                _description = value;
                RaisePropertyChanged(WorkOrderTypeAudit.PROPERTY_DESCRIPTION);
            }
        }


        bool _priceVisibility;
        public bool PriceVisibility
        {
            get
            {
                return _priceVisibility;
            }
            set
            {
                if (Equals(_priceVisibility, value))
                    return;

                _priceVisibility = value;
                RaisePropertyChanged(WorkOrderTypeAudit.PROPERTY_PRICE_VISIBILITY);
            }
        }


        bool _isApproved;
        /// <summary>
        /// The type is approved for use; where types must be validated, only approved ones can be
        /// picked.
        /// </summary>
        public bool IsApproved
        {
            get => _isApproved;
            set
            {
                if (Equals(_isApproved, value))
                    return;

                _isApproved = value;
                // Unlike the other setters here, the notification name is the property's own name
                // rather than a WorkOrderTypeAudit constant.
                RaisePropertyChanged(nameof(IsApproved));
            }
        }

        #region Dto Mapper

        /// <summary>
        /// A null DTO yields null instead of throwing; the DTO's WOTypeApproved flag becomes
        /// IsApproved.
        /// </summary>
        public static WorkOrderType MapFromDto(EvveRelDTO.Type typeDto)
        {
            if (typeDto != null)
            {
                return new WorkOrderType
                {
                    TypeCode = typeDto.TypeCode,
                    Description = typeDto.Description,
                    PriceVisibility = typeDto.PriceVisibility,
                    IsApproved = typeDto.WOTypeApproved
                };
            }
            else
                return null;
        }

        /// <summary>
        /// There is no null check here, so a null type throws NullReferenceException when its
        /// TypeCode is read.
        /// </summary>
        public static EvveRelDTO.Type MapToDto(WorkOrderType type)
        {
            return new EvveRelDTO.Type
            {
                TypeCode = type.TypeCode,
                Description = type.Description,
                PriceVisibility = type.PriceVisibility,
                WOTypeApproved = type.IsApproved,
            };
        }

        #endregion
    }
}
