/*
 * Holds a technician's cached offline profile as a bindable model whose property setters call
 * OnPropertyChanged only when the stored value actually changes. The authorizations are kept as
 * one JSON string in Authorities, so they fit a single column, and AuthoritiesDictionary parses
 * that string back on every read. MapFromDto is the entry point from the service DTO. It copies
 * the scalar fields, maps the nested technician and cost centers through their own MapFromDto
 * methods, and serializes the authorities into JSON.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Newtonsoft.Json;
using SQLite;
using EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// For each technician in this system, we cache an offline profile that represents what they were able to
    /// do after their most recent online sync. This information is then stored locally, and allows the technician
    /// to work offline and see information relevant to their own authorizations.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(nameof(Profile))]
    public class Profile : ModelBase
    {
        private string m_TechnicianCode;
        private string m_DefaultCompanyCode;
        private string m_SalesForceId;
        private string m_ValidatedWOTypeCode;
        private TechnicianDetail m_Technician;
        private string m_Authorities;
        private List<TechnicianCostCenter> m_CostCenters;

        /// <summary>
        /// Key makes the technician code the profile's identity, and Technician below uses the same
        /// value as its foreign key.
        /// </summary>
        [Key]
        public string TechnicianCode
        {
            get => m_TechnicianCode;
            set
            {
                if (string.Equals(m_TechnicianCode, value, StringComparison.Ordinal)) return;
                m_TechnicianCode = value;
                OnPropertyChanged(nameof(TechnicianCode));
            }
        }

        public string DefaultCompanyCode
        {
            get => m_DefaultCompanyCode;
            set
            {
                if (string.Equals(m_DefaultCompanyCode, value, StringComparison.Ordinal)) return;
                m_DefaultCompanyCode = value;
                OnPropertyChanged(nameof(DefaultCompanyCode));
            }
        }

        public string SalesForceId
        {
            get => m_SalesForceId;
            set
            {
                if (string.Equals(m_SalesForceId, value, StringComparison.Ordinal)) return;
                m_SalesForceId = value;
                OnPropertyChanged(nameof(SalesForceId));
            }
        }

        /// <summary>
        /// How work order types are validated for the company ("2" allows only approved types).
        /// </summary>
        public string ValidatedWOTypeCode
        {
            get => m_ValidatedWOTypeCode;
            set
            {
                if (string.Equals(m_ValidatedWOTypeCode, value, StringComparison.Ordinal)) return;
                m_ValidatedWOTypeCode = value;
                OnPropertyChanged(nameof(ValidatedWOTypeCode));
            }
        }

        /// <summary>
        /// The foreign key reuses TechnicianCode, so MapFromDto sets both from the same DTO
        /// technician to keep them consistent.
        /// </summary>
        [ForeignKey(nameof(TechnicianCode))]
        public virtual TechnicianDetail Technician
        {
            get => m_Technician;
            set
            {
                if (Equals(m_Technician, value)) return;
                m_Technician = value;
                OnPropertyChanged(nameof(Technician));
            }
        }

        /// <summary>
        /// Raw JSON text of the authorizations. To change them, assign a whole new string, because
        /// the parsed dictionary is never written back here.
        /// </summary>
        public string Authorities
        {
            get => m_Authorities;
            set
            {
                if (string.Equals(m_Authorities, value, StringComparison.Ordinal)) return;
                m_Authorities = value;

                // AuthoritiesDictionary is derived from this string, so its change is announced as
                // well. Both notifications are skipped when the same text is assigned again.
                OnPropertyChanged(nameof(AuthoritiesDictionary));
                OnPropertyChanged(nameof(Authorities));
            }
        }

        /// <summary>
        /// Ignore keeps the list out of the SQLite table columns. Equals compares list references
        /// here, so changing items inside the same list does not call OnPropertyChanged.
        /// </summary>
        [Ignore]
        public List<TechnicianCostCenter> CostCenters
        {
            get => m_CostCenters;
            set
            {
                if (Equals(m_CostCenters, value)) return;
                m_CostCenters = value;
                OnPropertyChanged(nameof(CostCenters));
            }
        }

        [NotMapped]
        public Dictionary<string, Authorities> AuthoritiesDictionary
        {
            // Parses on every get and returns a new dictionary each time, so edits to the result
            // are lost. For example, a DTO with null authorities is serialized as the text null,
            // which deserializes to null and falls through to the empty dictionary.
            get
            {
                if (Authorities == null) return new Dictionary<string, Authorities>();

                return JsonConvert.DeserializeObject<Dictionary<string, Authorities>>(Authorities) ??
                       new Dictionary<string, Authorities>();
            }
        }

        /// <summary>
        /// Creates a local DB cached profile representing what this user can access 
        /// </summary>
        public static Profile MapFromDto(EvveRelDTO.Profile profileDto)
        {
            // profileDto and profileDto.Technician are dereferenced without checks, so either
            // being null throws NullReferenceException. CostCenters stays null when the DTO has
            // none, and each cost center is given the technician code as its owner.
            var profile = new Profile
            {
                TechnicianCode = profileDto.Technician.TechnicianCode,
                DefaultCompanyCode = profileDto.DefaultCompany,
                SalesForceId = profileDto.SalesForceId,
                ValidatedWOTypeCode = profileDto.ValidatedWOTypeCode,
                Technician = TechnicianDetail.MapFromDto(profileDto.Technician),
                Authorities = JsonConvert.SerializeObject(profileDto.Authorities),
                CostCenters = profileDto.CostCenters?
                    .Select(cc => TechnicianCostCenter.MapFromDto(cc, profileDto.Technician.TechnicianCode))
                    .ToList(),
            };

            return profile;
        }
    }
}
