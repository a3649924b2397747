/*
 * Holds one dispatch status for offline storage: a one-character code with its description,
 * company, selectable flag and status flag. Each value sits in a backing field whose setter
 * returns on an equal value and otherwise calls NotifyPropertyChanged. MapFromDto builds an
 * instance from an EvveRelDTO.Status, and MapToDto builds the reverse. IsLookup is set only on the
 * way in, and IsSoftDelete starts true and is set by neither mapper.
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
    /// The attribute is fully qualified because both SQLite and
    /// System.ComponentModel.DataAnnotations.Schema are imported and each declares a Table
    /// attribute, so the short name would be ambiguous.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(nameof(Status))]
    public class Status : OfflineModelBase
    {
        private char _statusCode;
        /// <summary>
        /// DatabaseGeneratedOption.None means the store does not produce this key, so StatusCode
        /// must be assigned before saving; an unassigned char is '\0'.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public char StatusCode
        {
            get => _statusCode;
            set
            {
                if (_statusCode == value)
                {
                    return;
                }

                _statusCode = value;
                NotifyPropertyChanged(nameof(StatusCode));
            }
        }

        private string _statusCodeDescription;
        public string StatusCodeDescription
        {
            get => _statusCodeDescription;
            set
            {
                // The ordinal comparison treats a case-only change such as "open" to "Open" as a
                // change and notifies. Null to null returns early, while null to an empty string
                // counts as a change.
                if (string.Equals(_statusCodeDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                _statusCodeDescription = value;
                NotifyPropertyChanged(nameof(StatusCodeDescription));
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

        private bool _selectable;
        public bool Selectable
        {
            get => _selectable;
            set
            {
                if (_selectable == value)
                {
                    return;
                }

                _selectable = value;
                NotifyPropertyChanged(nameof(Selectable));
            }
        }

        private string _statusFlag;
        public string StatusFlag
        {
            get => _statusFlag;
            set
            {
                if (string.Equals(_statusFlag, value, StringComparison.Ordinal))
                {
                    return;
                }

                _statusFlag = value;
                NotifyPropertyChanged(nameof(StatusFlag));
            }
        }

        private bool _isLookup;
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
        /// Marked to be ignored by SQLite so that it doesn't attempt
        /// to create a column out of it.
        /// </summary>
        [Ignore]
        public override bool IsSoftDelete
        {
            // Because the field starts true, a new or mapped Status reads as soft-deleted until a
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


        /// <summary>
        /// The DTO's DispatchStatusCode becomes StatusCode, and isLookup is a caller flag with no
        /// DTO counterpart. The DTO is dereferenced without a null check, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public static Status MapFromDto(EvveRelDTO.Status statusDto, bool isLookup = false)
            => new Status
            {
                StatusCode = statusDto.DispatchStatusCode,
                StatusCodeDescription = statusDto.StatusDescription,
                CompanyCode = statusDto.CompanyCode,
                Selectable = statusDto.Selectable,
                StatusFlag = statusDto.StatusFlag,
                IsLookup = isLookup
            };

        /// <summary>
        /// IsLookup and IsSoftDelete are not carried over, so a round trip through MapFromDto and
        /// back keeps only the five DTO fields.
        /// </summary>
        public static EvveRelDTO.Status MapToDto(Status status)
            => new EvveRelDTO.Status
            {
                DispatchStatusCode = status.StatusCode,
                StatusDescription = status.StatusCodeDescription,
                CompanyCode = status.CompanyCode,
                Selectable = status.Selectable,
                StatusFlag = status.StatusFlag
            };
    }
}
