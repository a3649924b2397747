using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace IxroTra.Models
{
    /// <summary>
    /// Base of every stored model: change notification plus the delete and sync state columns
    /// shared by all tables (IsDeleted, IsSoftDelete, LastModified, ServerLastModified and the
    /// last sync error).
    /// </summary>
    public abstract class ModelBase : INotifyPropertyChanged, ISyncableModel
    {
        private bool _isDeleted;
        private bool _isSoftDelete;
        private DateTime? _lastModified;
        private DateTime? _serverLastModified;
        private int _syncErrorCode;
        private string _syncErrorMessage;

        private readonly ConcurrentDictionary<string, object> _changes = new ConcurrentDictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Columns changed since the record was loaded or built, with their new values, as
        /// recorded by SetProperty and OnPropertyChangedWithSQL; a caller may drop a pending
        /// change before the record is written.
        /// </summary>
        public ConcurrentDictionary<string, object> GetChanges() => _changes;

        public virtual bool IsDeleted
        {
            get => _isDeleted;
            set
            {
                if (_isDeleted == value) return;
                _isDeleted = value;
                OnPropertyChanged(nameof(IsDeleted));
            }
        }

        /// <summary>
        /// A soft-deleted record stays in the table with IsDeleted set so the deletion can sync.
        /// </summary>
        public virtual bool IsSoftDelete
        {
            get => _isSoftDelete;
            set
            {
                if (_isSoftDelete == value) return;
                _isSoftDelete = value;
                OnPropertyChanged(nameof(IsSoftDelete));
            }
        }

        public DateTime? LastModified
        {
            get => _lastModified;
            set
            {
                if (Nullable.Equals(_lastModified, value)) return;
                _lastModified = value;
                OnPropertyChanged(nameof(LastModified));
            }
        }

        /// <summary>
        /// The server's timestamp of the copy last pulled; compared with LastModified to tell a
        /// local edit from a newer server copy.
        /// </summary>
        public DateTime? ServerLastModified
        {
            get => _serverLastModified;
            set
            {
                if (Nullable.Equals(_serverLastModified, value)) return;
                _serverLastModified = value;
                OnPropertyChanged(nameof(ServerLastModified));
            }
        }

        public int SyncErrorCode
        {
            get => _syncErrorCode;
            set
            {
                if (_syncErrorCode == value) return;
                _syncErrorCode = value;
                OnPropertyChanged(nameof(SyncErrorCode));
            }
        }

        public string SyncErrorMessage
        {
            get => _syncErrorMessage;
            set
            {
                if (string.Equals(_syncErrorMessage, value, StringComparison.Ordinal)) return;
                _syncErrorMessage = value;
                OnPropertyChanged(nameof(SyncErrorMessage));
            }
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged only when it differs from the current one.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            _changes[propertyName] = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public void OnPropertyChanged(PropertyChangedEventArgs args)
            => PropertyChanged?.Invoke(this, args);

        /// <summary>
        /// Records the property's current value among the changes and raises PropertyChanged.
        /// </summary>
        protected void OnPropertyChangedWithSQL(string propertyName)
        {
            _changes[propertyName] = GetType().GetProperty(propertyName)?.GetValue(this);
            OnPropertyChanged(propertyName);
        }

        public void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
            => OnPropertyChanged(propertyName);

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
            => OnPropertyChanged(propertyName);
    }
}
