/*
 * Stores a customer's service location with its address, coordinates and alert note, and converts
 * it to and from the EvveRelDTO site. Address and CityAndState are computed from the stored
 * address parts on each read and are not columns. CustomerName and IsLookup exist only on this
 * side: MapFromDto takes IsLookup from its argument and leaves CustomerName unset, and MapToDto
 * sends neither. Every setter goes through the base class's SetProperty.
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
    /// A customer's service location, keyed by SiteCode. Sites pulled with the company list are
    /// flagged IsLookup.
    /// </summary>
    [Table(nameof(Site))]
    public class Site : OfflineModelBase
    {
        private string _siteCode;
        private string _companyCode;
        private string _customerCode;
        private string _siteName;
        private string _address1;
        private string _address2;
        private string _city;
        private string _state;
        private string _zipCode;
        private string _phone;
        /// <summary>
        /// A decimal copied unchanged both ways; this class does not check its range.
        /// </summary>
        private decimal _latitude;
        private decimal _longitude;
        private string _status;
        private string _alertNote;
        /// <summary>
        /// Tells whether AlertNote should be shown; the note is still kept and sent when this is
        /// false.
        /// </summary>
        private bool _displaySiteAlertNote;
        /// <summary>
        /// Only the isLookup argument of MapFromDto sets it; MapToDto does not send it.
        /// </summary>
        private bool _isLookup;
        private string _customerName;

        /// <summary>
        /// A string key; SiteEquipment's Site navigation refers to it through its own SiteCode.
        /// </summary>
        [Key]
        public string SiteCode
        {
            get => _siteCode;
            set => SetProperty(ref _siteCode, value);
        }

        public string CompanyCode
        {
            get => _companyCode;
            set => SetProperty(ref _companyCode, value);
        }

        /// <summary>
        /// Stored and sent; CustomerName is not, and is filled separately for display.
        /// </summary>
        public string CustomerCode
        {
            get => _customerCode;
            set => SetProperty(ref _customerCode, value);
        }

        public string SiteName
        {
            get => _siteName;
            set => SetProperty(ref _siteName, value);
        }

        /// <summary>
        /// Address1 and Address2 are stored separately; Address joins the non-empty ones, so "A"
        /// and null give "A", and "A" and "B" give "A, B".
        /// </summary>
        public string Address1
        {
            get => _address1;
            set => SetProperty(ref _address1, value);
        }

        public string Address2
        {
            get => _address2;
            set => SetProperty(ref _address2, value);
        }

        public string City
        {
            get => _city;
            set => SetProperty(ref _city, value);
        }

        public string State
        {
            get => _state;
            set => SetProperty(ref _state, value);
        }

        public string ZipCode
        {
            get => _zipCode;
            set => SetProperty(ref _zipCode, value);
        }

        public string Phone
        {
            get => _phone;
            set => SetProperty(ref _phone, value);
        }

        public decimal Latitude
        {
            get => _latitude;
            set => SetProperty(ref _latitude, value);
        }

        public decimal Longitude
        {
            get => _longitude;
            set => SetProperty(ref _longitude, value);
        }

        /// <summary>
        /// Free text as received; no status values are checked here.
        /// </summary>
        public string Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        public string AlertNote
        {
            get => _alertNote;
            set => SetProperty(ref _alertNote, value);
        }

        public bool DisplaySiteAlertNote
        {
            get => _displaySiteAlertNote;
            set => SetProperty(ref _displaySiteAlertNote, value);
        }

        public bool IsLookup
        {
            get => _isLookup;
            set => SetProperty(ref _isLookup, value);
        }

        /// <summary>
        /// Not stored; filled from the customer list for display.
        /// </summary>
        [NotMapped]
        public string CustomerName
        {
            get => _customerName;
            set => SetProperty(ref _customerName, value);
        }

        /// <summary>
        /// Not stored; the non-empty address lines joined with ", ".
        /// </summary>
        [NotMapped]
        public string Address => string.Join(", ", new[] { Address1, Address2 }.Where(a => !string.IsNullOrEmpty(a)));

        /// <summary>
        /// Not stored; "Austin", "TX", "78701" give "Austin, TX 78701", missing parts drop their
        /// separator.
        /// </summary>
        [NotMapped]
        public string CityAndState
        {
            get
            {
                // City and State are joined with ", " after null or empty parts are dropped: a
                // null city and state "Y" give "Y", and both missing give an empty string.
                var cityState = string.Join(", ", new[] { City, State }.Where(a => !string.IsNullOrEmpty(a)));
                // The zip follows after one space and is likewise dropped when empty. With city
                // and state both missing the result is the zip alone, e.g. "Z". With all three
                // missing it is an empty string.
                return string.Join(" ", new[] { cityState, ZipCode }.Where(a => !string.IsNullOrEmpty(a)));
            }
        }

        /// <summary>
        /// isLookup defaults to false; pass true for sites loaded with the lookup list.
        /// LastModified and ServerLastModified both take the DTO's LastModified, so they match
        /// right after mapping, and IsDeleted comes from Deleted.
        /// </summary>
        public static Site MapFromDto(Dto.Site siteDto, bool isLookup = false)
            => new Site
            {
                SiteCode = siteDto.SiteCode,
                CompanyCode = siteDto.CompanyCode,
                CustomerCode = siteDto.CustomerCode,
                SiteName = siteDto.SiteName,
                Address1 = siteDto.Address1,
                Address2 = siteDto.Address2,
                City = siteDto.City,
                State = siteDto.State,
                ZipCode = siteDto.ZipCode,
                Phone = siteDto.Phone,
                Latitude = siteDto.Latitude,
                Longitude = siteDto.Longitude,
                Status = siteDto.Status,
                AlertNote = siteDto.AlertNote,
                DisplaySiteAlertNote = siteDto.DisplaySiteAlertNote,
                IsLookup = isLookup,
                IsDeleted = siteDto.Deleted,
                LastModified = siteDto.LastModified,
                ServerLastModified = siteDto.LastModified,
                SyncErrorCode = siteDto.SyncErrorCode,
                SyncErrorMessage = siteDto.SyncErrorMessage
            };

        /// <summary>
        /// Sends Deleted and LastModified but not ServerLastModified, the sync error fields,
        /// IsLookup or CustomerName; a null site throws when read.
        /// </summary>
        public static Dto.Site MapToDto(Site site)
            => new Dto.Site
            {
                SiteCode = site.SiteCode,
                CompanyCode = site.CompanyCode,
                CustomerCode = site.CustomerCode,
                SiteName = site.SiteName,
                Address1 = site.Address1,
                Address2 = site.Address2,
                City = site.City,
                State = site.State,
                ZipCode = site.ZipCode,
                Phone = site.Phone,
                Latitude = site.Latitude,
                Longitude = site.Longitude,
                Status = site.Status,
                AlertNote = site.AlertNote,
                DisplaySiteAlertNote = site.DisplaySiteAlertNote,
                Deleted = site.IsDeleted,
                LastModified = site.LastModified
            };
    }
}
