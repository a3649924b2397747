/*
 * Wraps one WorkOrderTask as a bindable list cell. The constructor copies the task's fields into
 * observable properties once and builds two display strings: an equipment group header and a task
 * code line. Dispose clears the task and task-item references.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Modules.Tasks.ViewModels
{
    public partial class TaskListItemCellViewModel : ObservableObject, IDisposable
    {
        public TaskListItemCellViewModel(WorkOrderTask task, bool canShowPrice)
        {
            Task = task;
            TaskId = task.Id;
            TaskItem = task.TaskItem;
            IsBilled = task.IsBilled;
            IsTaskCompleted = task.IsTaskCompleted;
            Quantity = task.Quantity;
            SellPrice = task.SellPrice;
            EquipmentCode = task.SiteEquipmentCode ?? string.Empty;
            EquipmentDescription = task.SiteEquipment is not null ? task.SiteEquipment.Description : task.SiteEquipmentDescription;
            // A linked SiteEquipment's description wins over the stored SiteEquipmentDescription.
            // A blank description shows the localized no-description text after two spaces. For
            // example, code "P1" with description "Pump" gives "P1 - Pump".
            EquipmentGroupDescription = string.IsNullOrEmpty(EquipmentCode) ? "Site Tasks" : task.SiteEquipment is not null ? (string.IsNullOrEmpty(task.SiteEquipment.Description) ? $"{EquipmentCode}  {SiteEquipmentLocalization.NoDescription}" : $"{EquipmentCode} - {task.SiteEquipment.Description}") : (string.IsNullOrEmpty(EquipmentDescription) ? $"{EquipmentCode}  {SiteEquipmentLocalization.NoDescription}" : $"{EquipmentCode} - {EquipmentDescription}");
            // TaskItem is dereferenced without a check, so a task with no item throws here.
            TaskDetail = $"{task.TaskItem.TaskCode} - {task.TaskItem.TaskDescription}";
            CanShowPrice = canShowPrice;
        }

        [ObservableProperty]
        public WorkOrderTask task;

        [ObservableProperty]
        public string equipmentDescription;

        [ObservableProperty]
        public string equipmentCode;

        [ObservableProperty]
        public string equipmentGroupDescription;

        [ObservableProperty]
        public TaskItem taskItem;

        [ObservableProperty]
        public bool isBilled;

        [ObservableProperty]
        public decimal quantity;

        [ObservableProperty]
        public decimal sellPrice;

        [ObservableProperty]
        public bool isTaskCompleted;

        [ObservableProperty]
        public Guid taskId;

        [ObservableProperty]
        public string taskDetail;

        [ObservableProperty]
        public bool canShowPrice;

        /// <summary>
        /// The generated setters raise change notifications as both references become null, while
        /// the copied values stay.
        /// </summary>
        public void Dispose()
        {
            Task = null;
            TaskItem = null;
        }
    }
}
