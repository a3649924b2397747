/*
 * Holds one form template row and maps it to and from the EvveRelDTO form template; stored
 * properties write their private fields through SetProperty, and one display flag rides along
 * unstored. MapFromDto copies the DTO's LastModified into both LastModified and ServerLastModified
 * and brings in the Deleted flag and the sync error code and message.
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
    /// A form (PDF template) offered for a site, keyed by Id; its file is the document DocumentId.
    /// </summary>
    [Table(nameof(FormTemplate))]
    public class FormTemplate : OfflineModelBase
    {
        private Guid _id;
        private Guid _transactionId;
        private string _documentId;
        private string _companyCode;
        private string _siteCode;
        private string _formDescription;
        private string _formType;
        /// <summary>
        /// Starts true for every new instance, whether built by MapFromDto or read from the
        /// database, since the flag is not stored; it changes only when set.
        /// </summary>
        private bool _showNotYetDownloadedText = true;

        [Key]
        public Guid Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public Guid TransactionId
        {
            get => _transactionId;
            set => SetProperty(ref _transactionId, value);
        }

        /// <summary>
        /// Stored as a string while Id and TransactionId are Guids; both mappers copy it unchanged.
        /// </summary>
        public string DocumentId
        {
            get => _documentId;
            set => SetProperty(ref _documentId, value);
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
        /// Named Description on the DTO; both mappers translate the name.
        /// </summary>
        public string FormDescription
        {
            get => _formDescription;
            set => SetProperty(ref _formDescription, value);
        }

        public string FormType
        {
            get => _formType;
            set => SetProperty(ref _formType, value);
        }

        /// <summary>
        /// Not stored; true until the form's file has been downloaded to the device.
        /// </summary>
        [NotMapped]
        public bool ShowNotYetDownloadedText
        {
            get => _showNotYetDownloadedText;
            set => SetProperty(ref _showNotYetDownloadedText, value);
        }

        /// <summary>
        /// A DTO with Deleted set gives IsDeleted true, which makes RepositoryMerge remove the
        /// matching local form unless that form holds an unsent change.
        /// </summary>
        public static FormTemplate MapFromDto(Dto.FormTemplate formTemplateDto)
            => new FormTemplate
            {
                Id = formTemplateDto.Id,
                TransactionId = formTemplateDto.TransactionId,
                DocumentId = formTemplateDto.DocumentId,
                CompanyCode = formTemplateDto.CompanyCode,
                SiteCode = formTemplateDto.SiteCode,
                FormDescription = formTemplateDto.Description,
                FormType = formTemplateDto.FormType,
                IsDeleted = formTemplateDto.Deleted,
                LastModified = formTemplateDto.LastModified,
                ServerLastModified = formTemplateDto.LastModified,
                SyncErrorCode = formTemplateDto.SyncErrorCode,
                SyncErrorMessage = formTemplateDto.SyncErrorMessage
            };

        /// <summary>
        /// Leaves out ShowNotYetDownloadedText, ServerLastModified and the sync error code and
        /// message, so none of them reach the server.
        /// </summary>
        public static Dto.FormTemplate MapToDto(FormTemplate formTemplate)
            => new Dto.FormTemplate
            {
                Id = formTemplate.Id,
                TransactionId = formTemplate.TransactionId,
                DocumentId = formTemplate.DocumentId,
                CompanyCode = formTemplate.CompanyCode,
                SiteCode = formTemplate.SiteCode,
                Description = formTemplate.FormDescription,
                FormType = formTemplate.FormType,
                Deleted = formTemplate.IsDeleted,
                LastModified = formTemplate.LastModified
            };
    }
}
