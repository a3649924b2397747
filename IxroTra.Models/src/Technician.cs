/*
 * Stores one technician for offline use, keyed by TechnicianCode, with company, name, status and
 * phone in backing fields. Each setter skips an ordinal-equal string and otherwise calls
 * NotifyPropertyChanged. MapFromDto turns an EvveRelDTO.Technician into an instance, returning
 * null for a null DTO and replacing a null phone with an empty string. MapToDto copies the same
 * five fields back. IsSoftDelete starts true and is set by neither mapper.
 */
using EvveRelDTO;
using SQLite;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace IxroTra.Models
{
    /// <summary>
    /// The attribute is qualified to avoid ambiguity with the SQLite Table attribute, since both
    /// namespaces are imported.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(nameof(Technician))]
    public class Technician : OfflineModelBase
    {
        private string _technicianCode;

        /// <summary>
        /// Unlike Status, no DatabaseGenerated option is given here. The setter compares ordinally,
        /// so codes that differ only in case count as different values and raise a notification.
        /// </summary>
        [Key]
        public string TechnicianCode
        {
            get => _technicianCode;
            set
            {
                if (string.Equals(_technicianCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _technicianCode = value;
                NotifyPropertyChanged(nameof(TechnicianCode));
            }
        }

        private string _companyCode;
        public string CompanyCode
        {
            get => _companyCode;
            set
            {
                if (string.Equals(_companyCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _companyCode = value;
                NotifyPropertyChanged(nameof(CompanyCode));
            }
        }

        private string _technicianName;
        public string TechnicianName
        {
            get => _technicianName;
            set
            {
                if (string.Equals(_technicianName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _technicianName = value;
                NotifyPropertyChanged(nameof(TechnicianName));
            }
        }

        private string _technicianStatus;
        public string TechnicianStatus
        {
            get => _technicianStatus;
            set
            {
                if (string.Equals(_technicianStatus, value, StringComparison.Ordinal))
                {
                    return;
                }

                _technicianStatus = value;
                NotifyPropertyChanged(nameof(TechnicianStatus));
            }
        }

        private string _phone;
        public string Phone
        {
            get => _phone;
            set
            {
                if (string.Equals(_phone, value, StringComparison.Ordinal))
                {
                    return;
                }

                _phone = value;
                NotifyPropertyChanged(nameof(Phone));
            }
        }

        /// <summary>
        /// Marked to be ignored by SQLite so that it doesn't attempt
        /// to create a column out of it.
        /// </summary>
        [Ignore]
        public override bool IsSoftDelete
        {
            // The field starts true, so new and mapped technicians read as soft-deleted until a
            // caller sets this to false.
            get => _isSoftDelete;
            set
            {
                if (_isSoftDelete == value)
                {
                    return;
                }

                _isSoftDelete = value;
                NotifyPropertyChanged(nameof(IsSoftDelete));
            }
        }

        // Overriding the default to have IsSoftDelete default to true.
        private bool _isSoftDelete = true;

        public static Technician MapFromDto(EvveRelDTO.Technician technicianDto)
        {
            // A null DTO yields null rather than an instance, so callers must check the result
            // before use.
            if (technicianDto is null)
            {
                return null;
            }

            // A null DTO phone becomes an empty string. MapToDto on the result therefore sends an
            // empty string rather than null.
            return new Technician
            {
                TechnicianCode = technicianDto.TechnicianCode,
                TechnicianName = technicianDto.TechnicianName,
                TechnicianStatus = technicianDto.TechnicianStatus,
                CompanyCode = technicianDto.CompanyCode,
                Phone = technicianDto.Phone ?? string.Empty
            };
        }

        /// <summary>
        /// There is no null check here, unlike MapFromDto, so a null technician throws
        /// NullReferenceException. Phone is copied as it stands.
        /// </summary>
        public static EvveRelDTO.Technician MapToDto(Technician technician)
            => new EvveRelDTO.Technician
            {
                TechnicianCode = technician.TechnicianCode,
                TechnicianName = technician.TechnicianName,
                TechnicianStatus = technician.TechnicianStatus,
                CompanyCode = technician.CompanyCode,
                Phone = technician.Phone
            };
    }
}
