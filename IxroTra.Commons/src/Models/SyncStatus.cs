/*
 * Holds one entity's sync state for binding: its name, result, failure flag and failure message.
 * Each setter ignores unchanged values and raises PropertyChanged only on a real change. Setting
 * Status also notifies the display text and the two visibility flags derived from it, and setting
 * IsEntityFailed notifies CanDisplayErrorMessage, so bound views refresh computed properties that
 * have no setters of their own. All notifications go through one handler field that
 * OnPropertyChanged reads.
 */
using System;
using System.ComponentModel;

using IxroTra.Commons.Enums;

namespace IxroTra.Commons.Models
{
    public class SyncStatus : INotifyPropertyChanged
    {
        string entityName;
        public string EntityName
        {
            get => entityName;
            set
            {
                // Ordinal comparison, so values that differ only by case still count as a change
                // and notify; null compared with null is equal, so that assignment stays silent.
                if (string.Equals(entityName, value, StringComparison.Ordinal))
                {
                    return;
                }

                entityName = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EntityName)));
            }
        }

        SyncResult status;
        public SyncResult Status
        {
            get => status;
            set
            {
                if (status == value)
                {
                    return;
                }

                status = value;
                // The derived properties are notified before Status itself, because they have no
                // setters and bound views would otherwise keep stale values.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SyncStatusForDisplay)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CanDisplaySyncStatus)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CanDisplayErrorMessage)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Status)));
            }
        }
        
        public string SyncStatusForDisplay
        {
            get
            {
                // The enum's default (zero) value is shown with a trailing ellipsis; any other
                // value shows its plain name.
                if (Status != default(SyncResult))
                {
                    return Status.ToString();
                }

                return Status + "...";
            }
        }

        public bool CanDisplaySyncStatus
        {
            // True for every result except Hidden.
            get { return !(Status == SyncResult.Hidden); }
        }

        bool isEntityFailed;
        public bool IsEntityFailed
        {
            get => isEntityFailed;
            set
            {
                if (isEntityFailed == value)
                {
                    return;
                }

                isEntityFailed = value;
                // Error visibility depends only on this flag, not on whether EntityFailureMessage
                // has been set.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CanDisplayErrorMessage)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsEntityFailed)));
            }
        }

        string entityFailureMessage;
        public string EntityFailureMessage
        {
            get => entityFailureMessage;
            set
            {
                if (string.Equals(entityFailureMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                entityFailureMessage = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EntityFailureMessage)));
            }
        }

        public bool CanDisplayErrorMessage
        {
            get
            {
                return IsEntityFailed;
            }
        }

        [NonSerialized]
        PropertyChangedEventHandler propertyChanged = null;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps a subscriber removed on another thread between the null check
            // and the call from causing a null invocation.
            var handler = propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
