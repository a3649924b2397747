/*
 * Stores one piece of equipment at a site and converts it, with its equipment type and service
 * contracts, to and from the EvveRelDTO site equipment. MapFromDto builds the nested
 * SiteEquipmentType and ServiceContract objects through their own mappers, keys each contract to
 * this equipment's Id and marks the result as synced. It also sets the deleted flag, both
 * modification times from the DTO's LastModified, and the sync error fields. MapToDto reverses the
 * nesting, sending null for a missing type and keeping a null contract list null. Site and
 * SiteEquipmentType are navigation properties tied to SiteCode and SystemType, and IsSelected is
 * display state only.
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
    /// Equipment installed at a site, with its type and service contracts, keyed by Id.
    /// </summary>
    [Table(nameof(SiteEquipment))]
    public class SiteEquipment : OfflineModelBase
    {
        private Guid _id;
        private string _companyCode;
        private string _siteCode;
        private string _siteEquipmentCode;
        /// <summary>
        /// A free-text flag as received; it is not interpreted here.
        /// </summary>
        private string _statusFlag;
        private string _description;
        private string _systemType;
        private string _make;
        private string _model;
        private string _serial;
        private string _location;
        /// <summary>
        /// An int copied unchanged; there is no range check on the year.
        /// </summary>
        private int _yearInstalled;
        /// <summary>
        /// Free text copied both ways; the contracts themselves are in ServiceContractList.
        /// </summary>
        private string _contractComment;
        /// <summary>
        /// Resolved through SystemType as its foreign key; MapFromDto fills it from the DTO's
        /// EquipmentType.
        /// </summary>
        private SiteEquipmentType _siteEquipmentType;
        /// <summary>
        /// Null when the DTO sends no list, not an empty list, so readers must check for null.
        /// </summary>
        private List<ServiceContract> _serviceContractList;
        /// <summary>
        /// MapToDto does not send this flag; it is kept on this side only.
        /// </summary>
        private bool _isSynced = true;

        /// <summary>
        /// The Guid key is also passed to ServiceContract.MapFromDto, so each contract carries the
        /// same Id as its equipment.
        /// </summary>
        [Key]
        public Guid Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public string CompanyCode
        {
            get => _companyCode;
            set => SetProperty(ref _companyCode, value);
        }

        public string SiteCode
        {
            get => _siteCode;
            set => SetProperty(ref _siteCode, value);
        }

        /// <summary>
        /// A code separate from the Guid Id key; both travel in both mappings.
        /// </summary>
        public string SiteEquipmentCode
        {
            get => _siteEquipmentCode;
            set => SetProperty(ref _siteEquipmentCode, value);
        }

        public string StatusFlag
        {
            get => _statusFlag;
            set => SetProperty(ref _statusFlag, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public string SystemType
        {
            get => _systemType;
            set => SetProperty(ref _systemType, value);
        }

        public string Make
        {
            get => _make;
            set => SetProperty(ref _make, value);
        }

        public string Model
        {
            get => _model;
            set => SetProperty(ref _model, value);
        }

        public string Serial
        {
            get => _serial;
            set => SetProperty(ref _serial, value);
        }

        public string Location
        {
            get => _location;
            set => SetProperty(ref _location, value);
        }

        public int YearInstalled
        {
            get => _yearInstalled;
            set => SetProperty(ref _yearInstalled, value);
        }

        public string ContractComment
        {
            get => _contractComment;
            set => SetProperty(ref _contractComment, value);
        }

        /// <summary>
        /// SystemType holds the foreign key value, and MapFromDto sets this object separately, so
        /// changing only one of them lets the two disagree.
        /// </summary>
        [ForeignKey(nameof(SystemType))]
        public SiteEquipmentType SiteEquipmentType
        {
            get => _siteEquipmentType;
            set => SetProperty(ref _siteEquipmentType, value);
        }

        public List<ServiceContract> ServiceContractList
        {
            // The setter exchanges the list object whole; adding items to the existing list does
            // not go through SetProperty.
            get => _serviceContractList;
            set => SetProperty(ref _serviceContractList, value);
        }

        /// <summary>
        /// Starts true, so equipment mapped from the server counts as synced.
        /// </summary>
        public bool IsSynced
        {
            get => _isSynced;
            set => SetProperty(ref _isSynced, value);
        }

        private Site _site;
        /// <summary>
        /// Loaded through SiteCode; neither mapper sets it.
        /// </summary>
        [ForeignKey(nameof(SiteCode))]
        public Site Site
        {
            get => _site;
            set => SetProperty(ref _site, value);
        }

        private bool _isSelected;
        /// <summary>
        /// Not stored; marks the equipment picked in the selection list.
        /// </summary>
        [NotMapped]
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        /// <summary>
        /// The contracts are keyed to this equipment's Id.
        /// </summary>
        public static SiteEquipment MapFromDto(Dto.SiteEquipment siteEquipmentDto)
            => new SiteEquipment
            {
                Id = siteEquipmentDto.Id,
                CompanyCode = siteEquipmentDto.CompanyCode,
                SiteCode = siteEquipmentDto.SiteCode,
                SiteEquipmentCode = siteEquipmentDto.SiteEquipmentCode,
                StatusFlag = siteEquipmentDto.StatusFlag,
                Description = siteEquipmentDto.Description,
                SystemType = siteEquipmentDto.SystemType,
                Make = siteEquipmentDto.Make,
                Model = siteEquipmentDto.Model,
                Serial = siteEquipmentDto.Serial,
                Location = siteEquipmentDto.Location,
                YearInstalled = siteEquipmentDto.YearInstalled,
                ContractComment = siteEquipmentDto.ContractComment,
                SiteEquipmentType = IxroTra.Models.SiteEquipmentType.MapFromDto(siteEquipmentDto.EquipmentType),
                ServiceContractList = siteEquipmentDto.ServiceContractList?.Select(sc => ServiceContract.MapFromDto(sc, siteEquipmentDto.Id)).ToList(),
                IsSynced = true,
                IsDeleted = siteEquipmentDto.Deleted,
                LastModified = siteEquipmentDto.LastModified,
                ServerLastModified = siteEquipmentDto.LastModified,
                SyncErrorCode = siteEquipmentDto.SyncErrorCode,
                SyncErrorMessage = siteEquipmentDto.SyncErrorMessage
            };

        /// <summary>
        /// EquipmentType becomes null when SiteEquipmentType is null, and a null
        /// ServiceContractList stays null; each contract goes through ServiceContract.MapToDto.
        /// IsSynced, IsSelected, Site, ServerLastModified and the sync error fields are not sent.
        /// </summary>
        public static Dto.SiteEquipment MapToDto(SiteEquipment siteEquipment)
            => new Dto.SiteEquipment
            {
                Id = siteEquipment.Id,
                CompanyCode = siteEquipment.CompanyCode,
                SiteCode = siteEquipment.SiteCode,
                SiteEquipmentCode = siteEquipment.SiteEquipmentCode,
                StatusFlag = siteEquipment.StatusFlag,
                Description = siteEquipment.Description,
                SystemType = siteEquipment.SystemType,
                Make = siteEquipment.Make,
                Model = siteEquipment.Model,
                Serial = siteEquipment.Serial,
                Location = siteEquipment.Location,
                YearInstalled = siteEquipment.YearInstalled,
                ContractComment = siteEquipment.ContractComment,
                EquipmentType = siteEquipment.SiteEquipmentType != null ? IxroTra.Models.SiteEquipmentType.MapToDto(siteEquipment.SiteEquipmentType) : null,
                ServiceContractList = siteEquipment.ServiceContractList?.Select(ServiceContract.MapToDto).ToList(),
                Deleted = siteEquipment.IsDeleted,
                LastModified = siteEquipment.LastModified
            };
    }
}
