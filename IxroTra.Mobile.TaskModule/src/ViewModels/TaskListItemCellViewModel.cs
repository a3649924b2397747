namespace IxroTra.Mobile.TaskModule.ViewModels
{
    using System;
    using System.ComponentModel;
    using IxroTra.Models;

    /// <summary>
    /// TaskListItemCell view model.
    /// </summary>
    public class TaskListItemCellViewModel : INotifyPropertyChanged
    {
        #region Private Variables
        /// <summary>
        /// Each field should be set through its property so that bound views are told of the
        /// change.
        /// </summary>
        private WorkOrderTask task;
        private string equipmentDescription;
        private string equipmentGropDescription;
        private TaskItem taskItem;
        private bool isBilled;
        private decimal quantity;
        private decimal sellPrice;
        private bool isTaskCompleted;
        private Guid taskId;
        private string taskDetail;
        private bool canShowPrice;
        private string equipmentCode;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the task.
        /// </summary>
        /// <value>The task.</value>
        public WorkOrderTask Task
        {
            get => this.task;
            set
            {
                // object.Equals treats two nulls as equal and otherwise uses the type's own
                // Equals. Setting the same task again raises no event.
                if (object.Equals(this.task, value))
                {
                    return;
                }

                this.task = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Task)));
            }
        }

        /// <summary>
        /// Gets or sets the equipment description.
        /// </summary>
        /// <value>The equipment description.</value>
        public string EquipmentDescription
        {
            get => this.equipmentDescription;
            set
            {
                // Ordinal comparison, so a change in case alone raises an event. Null and empty
                // count as different.
                if (string.Equals(this.equipmentDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.equipmentDescription = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.EquipmentDescription)));
            }
        }

        /// <summary>
        /// Gets or sets the equipment code.
        /// </summary>
        /// <value>The equipment code.</value>
        public string EquipmentCode
        {
            get => this.equipmentCode;
            set
            {
                if (string.Equals(this.equipmentCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.equipmentCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.EquipmentCode)));
            }
        }

        /// <summary>
        /// Gets or sets the equipment grop description.
        /// </summary>
        /// <value>The equipment grop description.</value>
        public string EquipmentGroupDescription
        {
            get => this.equipmentGropDescription;
            set
            {
                if (string.Equals(this.equipmentGropDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.equipmentGropDescription = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.EquipmentGroupDescription)));
            }
        }

        /// <summary>
        /// Gets or sets the task item.
        /// </summary>
        /// <value>The task item.</value>
        public TaskItem TaskItem
        {
            get => this.taskItem;
            set
            {
                if (object.Equals(this.taskItem, value))
                {
                    return;
                }

                this.taskItem = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.TaskItem)));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:IxroTra.Mobile.TaskModule.ViewModels.TaskListItemCellViewModel"/> is billed.
        /// </summary>
        /// <value><c>true</c> if is billed; otherwise, <c>false</c>.</value>
        public bool IsBilled
        {
            get => this.isBilled;
            set
            {
                // The guard keeps bound views from redrawing when the value did not change.
                if (this.isBilled == value)
                {
                    return;
                }

                this.isBilled = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.IsBilled)));
            }
        }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>The quantity.</value>
        public decimal Quantity
        {
            get => this.quantity;
            set
            {
                // decimal.Equals compares by value, so changing 1.0 to 1.00 counts as equal and
                // raises no event.
                if (decimal.Equals(this.quantity, value))
                {
                    return;
                }

                this.quantity = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Quantity)));
            }
        }

        /// <summary>
        /// Gets or sets the sell price.
        /// </summary>
        /// <value>The sell price.</value>
        public decimal SellPrice
        {
            get => this.sellPrice;
            set
            {
                if (decimal.Equals(this.sellPrice, value))
                {
                    return;
                }

                this.sellPrice = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.SellPrice)));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="TaskListItemCellViewModel"/> is task completed.
        /// </summary>
        /// <value><c>true</c> if is task completed; otherwise, <c>false</c>.</value>
        public bool IsTaskCompleted
        {
            get => this.isTaskCompleted;
            set
            {
                if (this.isTaskCompleted == value)
                {
                    return;
                }

                this.isTaskCompleted = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.IsTaskCompleted)));
            }
        }

        /// <summary>
        /// Gets or sets the task identifier.
        /// </summary>
        /// <value>The task identifier.</value>
        public Guid TaskId
        {
            get => this.taskId;
            set
            {
                // Guid equality compares the full value, so only a different identifier raises an
                // event.
                if (this.taskId == value)
                {
                    return;
                }

                this.taskId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.TaskId)));
            }
        }

        /// <summary>
        /// Gets or sets the task detail.
        /// </summary>
        /// <value>The task detail.</value>
        public string TaskDetail
        {
            get => this.taskDetail;
            set
            {
                if (string.Equals(this.taskDetail, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.taskDetail = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.TaskDetail)));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="TaskListItemCellViewModel"/> can show price.
        /// </summary>
        /// <value><c>true</c> if can show price; otherwise, <c>false</c>.</value>
        public bool CanShowPrice
        {
            get => this.canShowPrice;
            set
            {
                if (this.canShowPrice == value)
                {
                    return;
                }

                this.canShowPrice = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.CanShowPrice)));
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IxroTra.Mobile.TaskModule.ViewModels.TaskListItemCellViewModel"/> class.
        /// </summary>
        /// <param name="task">Task.</param>
        /// <param name="canShowPrice">Whether the price can be shown.</param>
        public TaskListItemCellViewModel(WorkOrderTask task, bool canShowPrice)
        {
            // Requires a non-null task; reading task.Id on the next line throws otherwise. Values
            // are copied once here, and nothing in this class follows later changes to the task.
            // No handler can be attached yet, so these sets raise no events.
            this.Task = task;
            this.TaskId = task.Id;
            this.TaskItem = task.TaskItem;
            this.IsBilled = task.IsBilled;
            this.IsTaskCompleted = task.IsTaskCompleted;
            this.Quantity = task.Quantity;
            this.SellPrice = task.SellPrice;
            // A null code becomes empty here, so the heading check below and any bound view only
            // ever see an empty string for tasks with no equipment.
            this.EquipmentCode = task.SiteEquipmentCode ?? string.Empty;
            this.EquipmentDescription = task.SiteEquipmentDescription;
            // Picks the group heading from the code and description set just above, so those two
            // lines must run first. Examples: no code gives "Site Tasks" whatever the description
            // is; code "P1" with no description gives "P1"; code "P1" with "Pump" gives "P1 -
            // Pump".
            this.EquipmentGroupDescription = string.IsNullOrEmpty(this.EquipmentCode) ?
                "Site Tasks" :
                string.IsNullOrEmpty(this.EquipmentDescription) ?
                    this.EquipmentCode :
                    $"{this.EquipmentCode} - {this.EquipmentDescription}";
            // Throws if TaskItem is null. A null code or description is joined as empty text, so
            // "T01" and "Clean" give "T01 - Clean", and a missing code gives " - Clean".
            this.TaskDetail = task.TaskItem.TaskCode + " - " + task.TaskItem.TaskDescription;
            this.CanShowPrice = canShowPrice;
        }

        #region Notify Property Changed

        /// <summary>
        /// Occurs when property changed.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the property changed event.
        /// </summary>
        /// <param name="eventArgs">Event arguments.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => this.PropertyChanged?.Invoke(this, eventArgs);
        #endregion
    }
}
