/*
 * Stores one contact person of a site with plain auto-properties and copies all nine fields to and
 * from the EvveRelDTO site contact unchanged. It declares no key attribute, and ContactId alone is
 * not unique; it is unique only together with SiteCode.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// A contact person of a site; ContactId is unique only within its SiteCode. Status "A" marks
    /// an active contact.
    /// </summary>
    [Table(nameof(SiteContacts))]
    public class SiteContacts : ISyncableModel
    {
        public string SiteCode { get; set; }
        /// <summary>
        /// Unique only inside one SiteCode, so a lookup needs both values.
        /// </summary>
        public int ContactId { get; set; }
        public string CompanyCode { get; set; }
        public string ContactName { get; set; }
        public int PhoneId { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Copied as is; this class does not check that a site has exactly one primary contact.
        /// </summary>
        public bool PrimaryContact { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Kept as the raw code; "A" marks an active contact, and no other value is interpreted
        /// here.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// A null DTO throws; there are no base-class or sync fields to fill.
        /// </summary>
        public static SiteContacts MapFromDto(Dto.SiteContacts siteContactsDto)
            => new SiteContacts
            {
                SiteCode = siteContactsDto.SiteCode,
                ContactId = siteContactsDto.ContactId,
                CompanyCode = siteContactsDto.CompanyCode,
                ContactName = siteContactsDto.ContactName,
                PhoneId = siteContactsDto.PhoneId,
                PhoneNumber = siteContactsDto.PhoneNumber,
                PrimaryContact = siteContactsDto.PrimaryContact,
                Email = siteContactsDto.Email,
                Status = siteContactsDto.Status
            };

        public static Dto.SiteContacts MapToDto(SiteContacts siteContacts)
            => new Dto.SiteContacts
            {
                SiteCode = siteContacts.SiteCode,
                ContactId = siteContacts.ContactId,
                CompanyCode = siteContacts.CompanyCode,
                ContactName = siteContacts.ContactName,
                PhoneId = siteContacts.PhoneId,
                PhoneNumber = siteContacts.PhoneNumber,
                PrimaryContact = siteContacts.PrimaryContact,
                Email = siteContacts.Email,
                Status = siteContacts.Status
            };
    }
}
