using IxroTra.Mobile.Common.Models;
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace IxroTra.Mobile.DeveloperModule.ViewModels
{
    /// <summary>
    /// Wraps a <see cref="SyncingEntity"/> with display logic and can be used as a ListView item.
    /// </summary>
    public class CurrentlySyncingListItemCellViewModel : INotifyPropertyChanged
    {
        #region Backing Fields

        private string _workOrderInfo;
        private string _title;
        private string _subTitle;
        private SyncableEntityType _entityType;
        private bool _isErrored;
        private string _actionText;
        private string _errorMessage;
        private string _tagText;
        private Color _tagColor;
        private SyncingEntity _syncingEntity;
        private string _discardButtonText;

        #endregion Backing Fields

        #region Properties

        /// <summary>
        /// Work order information for the model
        /// </summary>
        public string WorkOrderInfo
        {
            get => _workOrderInfo;
            set
            {
                // Ordinal comparison, so assigning null over null or an identical string raises
                // nothing. Strings that differ only by case or culture still raise. All string
                // setters follow this rule.
                if (string.Equals(_workOrderInfo, value, StringComparison.Ordinal)) return;
                _workOrderInfo = value;
                OnPropertyChanged(PropertyChangedArgs.WorkOrderInfo);
            }
        }

        /// <summary>
        /// Display title for the model
        /// </summary>
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;
                _title = value;
                OnPropertyChanged(PropertyChangedArgs.Title);
            }
        }

        /// <summary>
        /// Display subtitle for the model
        /// </summary>
        public string SubTitle
        {
            get => _subTitle;
            set
            {
                if (string.Equals(_subTitle, value, StringComparison.Ordinal)) return;
                _subTitle = value;
                OnPropertyChanged(PropertyChangedArgs.SubTitle);
            }
        }

        /// <summary>
        /// Type of entity represented
        /// </summary>
        public SyncableEntityType EntityType
        {
            get => _entityType;
            set
            {
                // Enum comparison. Only a different member raises the event.
                if (_entityType == value) return;
                _entityType = value;
                OnPropertyChanged(PropertyChangedArgs.EntityType);
            }
        }

        /// <summary>
        /// Whether or not the entity was unable to sync completely
        /// </summary>
        public bool IsErrored
        {
            get => _isErrored;
            set
            {
                // Setting the same flag twice raises the event only once.
                if (_isErrored == value) return;
                _isErrored = value;
                OnPropertyChanged(PropertyChangedArgs.IsErrored);
            }
        }

        /// <summary>
        /// Action an entity is doing.
        /// </summary>
        public string ActionText
        {
            get => _actionText;
            set
            {
                if (string.Equals(_actionText, value, StringComparison.Ordinal)) return;
                _actionText = value;
                OnPropertyChanged(PropertyChangedArgs.ActionText);
            }
        }

        /// <summary>
        /// Error message
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal)) return;
                _errorMessage = value;
                OnPropertyChanged(PropertyChangedArgs.ErrorMessage);
            }
        }

        /// <summary>
        /// Tag Text. Ex. IsInFault, Retry
        /// </summary>
        public string TagText
        {
            get => _tagText;
            set
            {
                if (string.Equals(_tagText, value, StringComparison.Ordinal)) return;
                _tagText = value;
                OnPropertyChanged(PropertyChangedArgs.TagText);
            }
        }

        /// <summary>
        /// Tag Color. Ex. IsInFault, Retry
        /// </summary>
        public Color TagColor
        {
            get => _tagColor;
            set
            {
                // Color is a struct, so this compares the colour values, not references.
                if (_tagColor == value) return;
                _tagColor = value;
                OnPropertyChanged(PropertyChangedArgs.TagColor);
            }
        }

        /// <summary>
        /// Entity being managed
        /// </summary>
        public SyncingEntity SyncingEntity
        {
            get => _syncingEntity;
            private set
            {
                // The static Equals is null-safe and uses SyncingEntity's own Equals if it
                // overrides one. The setter is private, so only the constructor assigns it.
                if (Equals(_syncingEntity, value)) return;
                _syncingEntity = value;
                OnPropertyChanged(PropertyChangedArgs.SyncingEntity);
            }
        }

        /// <summary>
        /// The text that will be on the discard button
        /// </summary>
        public string DiscardButtonText
        {
            get => _discardButtonText;
            set
            {
                if (string.Equals(_discardButtonText, value, StringComparison.Ordinal)) return;
                _discardButtonText = value;
                OnPropertyChanged(PropertyChangedArgs.DiscardButtonText);
            }
        }

        #endregion Properties

        /// <summary>
        /// General constructor
        /// </summary>
        /// <param name="syncingEntity">The entity being displayed in the model</param>
        public CurrentlySyncingListItemCellViewModel(SyncingEntity syncingEntity)
        {
            // A null entity returns here and leaves every property at its default: null strings,
            // false, the default enum value and the default Color. The cast to object makes this a
            // reference check, so any == operator defined on SyncingEntity is bypassed.
            if ((object)syncingEntity == null) return;
            // Values are copied once from the entity. This class never reads the entity again, so
            // later edits to it show only if these setters are called. No handler can be attached
            // yet, so these assignments raise no events.
            SyncingEntity = syncingEntity;
            WorkOrderInfo = syncingEntity.WorkOrderInfo;
            Title = syncingEntity.Title;
            SubTitle = syncingEntity.SubTitle;
            EntityType = syncingEntity.EntityType;
            IsErrored = syncingEntity.IsErrored;
            ActionText = syncingEntity.ActionText;
            ErrorMessage = syncingEntity.ErrorMessage;
            TagText = syncingEntity.TagText;
            TagColor = syncingEntity.TagColor;
            DiscardButtonText = syncingEntity.DiscardButtonText;
        }

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> with the given arguments.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
