/*
 * Records, per SyncKey, when a sync last ran and for which user. Each setter skips an equal value
 * and otherwise calls NotifyPropertyChanged. Unlike the offline models it derives from ModelBase
 * and has no mappers.
 */
using SQLite;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace IxroTra.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table(nameof(SyncInfo))]
    public class SyncInfo : ModelBase
    {
        private string _syncKey;
        [Key]
        public string SyncKey
        {
            get => _syncKey;
            set
            {
                if (string.Equals(_syncKey, value, StringComparison.Ordinal))
                {
                    return;
                }

                _syncKey = value;
                NotifyPropertyChanged(nameof(SyncKey));
            }
        }

        private DateTimeOffset? _lastSyncDate;
        public DateTimeOffset? LastSyncDate
        {
            get => _lastSyncDate;
            set
            {
                // Equals on a boxed DateTimeOffset compares the UTC instant. Setting 12:00+02:00
                // over 10:00+00:00 therefore returns early and keeps the old offset, and null to
                // null also returns early.
                if (Equals(_lastSyncDate, value))
                {
                    return;
                }

                _lastSyncDate = value;
                NotifyPropertyChanged(nameof(LastSyncDate));
            }
        }

        private Guid _userId;
        public Guid UserId
        {
            get => _userId;
            set
            {
                if (_userId == value)
                {
                    return;
                }

                _userId = value;
                NotifyPropertyChanged(nameof(UserId));
            }
        }
    }
}
