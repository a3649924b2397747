using System;

namespace IxroTra.Models
{
    /// <summary>
    /// Base of the models edited on the device and sent to the server later. The state flags
    /// drive the push: pending send, pending delete, or a send that failed (with its text).
    /// </summary>
    public abstract class OfflineModelBase : ModelBase
    {
        private bool _isPendingSend;
        private bool _isPendingDelete;
        private bool _hasSendError;
        private string _sendErrorText;

        public bool IsPendingSend
        {
            get => _isPendingSend;
            set
            {
                if (_isPendingSend == value) return;
                _isPendingSend = value;
                OnPropertyChanged(nameof(IsPendingSend));
            }
        }

        public bool IsPendingDelete
        {
            get => _isPendingDelete;
            set
            {
                if (_isPendingDelete == value) return;
                _isPendingDelete = value;
                OnPropertyChanged(nameof(IsPendingDelete));
            }
        }

        public bool HasSendError
        {
            get => _hasSendError;
            set
            {
                if (_hasSendError == value) return;
                _hasSendError = value;
                OnPropertyChanged(nameof(HasSendError));
            }
        }

        public string SendErrorText
        {
            get => _sendErrorText;
            set
            {
                if (string.Equals(_sendErrorText, value, StringComparison.Ordinal)) return;
                _sendErrorText = value;
                OnPropertyChanged(nameof(SendErrorText));
            }
        }

        /// <summary>
        /// Queues the record for the next push; an earlier send error or pending delete is cleared.
        /// </summary>
        public void MarkForSending()
        {
            IsPendingSend = true;
            IsPendingDelete = false;
            HasSendError = false;
            SendErrorText = null;
        }

        /// <summary>
        /// Queues the record's deletion for the next push instead of a send.
        /// </summary>
        public void MarkForDeletion()
        {
            IsPendingDelete = true;
            IsPendingSend = false;
            HasSendError = false;
            SendErrorText = null;
        }

        /// <summary>
        /// The server took the record: nothing is pending any more.
        /// </summary>
        public void MarkAsSent()
        {
            IsPendingSend = false;
            IsPendingDelete = false;
            HasSendError = false;
            SendErrorText = null;
        }

        /// <summary>
        /// The push failed: the record leaves the pending queues and is listed with the send errors.
        /// </summary>
        public void MarkAsFailedSend(string errorText = null)
        {
            IsPendingSend = false;
            IsPendingDelete = false;
            HasSendError = true;
            SendErrorText = errorText;
        }

        /// <summary>
        /// Records a changed work order column, named by WorkOrderProperty, and raises
        /// PropertyChanged for it.
        /// </summary>
        public void OnPropertyChangedWithSQL(WorkOrderProperty property)
            => OnPropertyChangedWithSQL(property.ToString());
    }
}
