using IxroTra.Commons.Interface;
using IxroTra.Models;
using IxroTra.Modules.Tasks.ViewModels;
using IxroTra.Modules.Tasks.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Tests.App.JobHelpers;

namespace IxroTra.Tests.App.Jobs2;

[Collection(nameof(AppStartCollection))]
public class TasksJobTests : IDisposable
{
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-jobs2-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task A_task_is_added_with_its_item_and_site_equipment_and_another_is_completed()
    {
        var session = await Jobs2Session.OpenDemoWorkOrderAsync(_dataDirectory, "1002");
        var listPage = await session.TapTileAsync<TaskListPage>("TaskListPage");
        var list = (TaskListViewModel)listPage.BindingContext;
        await Jobs2Session.WaitForAsync(() => list.ItemList?.Count, c => c == 2);
        var workOrderId = session.Detail.WorkOrderData.Id;
        var before = list.ItemList.Select(i => i.Task.Id).ToList();

        // Add: the task item list, an item, the site equipment list, a unit, save.
        list.AddTaskCommand.Execute();
        var picker = (SelectionListViewModel)(await session.WaitForPageAsync<SelectionListPage>()).BindingContext;
        var coil = await Jobs2Session.WaitForAsync(() => picker.ItemSource?.FirstOrDefault(i => (i.Item as TaskItem)?.TaskCode == "PM-COIL"), i => i is not null);
        Assert.NotNull(coil);
        picker.ItemSelectedCommand.Execute(coil);
        var add = (AddOrEditTaskViewModel)(await session.WaitForPageAsync<AddOrEditTaskPage>()).BindingContext;
        await Jobs2Session.WaitForAsync(() => add.WorkOrderTask, t => t is not null);
        Assert.Equal("PM-COIL", add.TaskCode);
        add.ChangeSiteEquipmentCommand.Execute(null);
        var equipment = (SiteEquipmentSelectionViewModel)(await session.WaitForPageAsync<SiteEquipmentSelectionPage>()).BindingContext;
        var unit = await Jobs2Session.WaitForAsync(() => equipment.ItemList?.FirstOrDefault(), e => e is not null);
        Assert.NotNull(unit);
        equipment.SiteEquipmentSelectedCommand.Execute(unit);
        await session.WaitForPageAsync<AddOrEditTaskPage>();
        await Jobs2Session.WaitForAsync(() => add.SiteEquipmentCode, c => c == unit.SiteEquipmentCode);
        add.Quantity = 2;
        await add.RightButtonCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<TaskListPage>();
        await Jobs2Session.WaitForAsync(() => list.ItemList?.Count, c => c == 3);

        var tasks = session.Resolve<ITaskRepository>();
        var saved = (await tasks.GetWorkOrderTasks(workOrderId)).Single(t => !before.Contains(t.Id));
        Assert.Equal(("PM-COIL", unit.SiteEquipmentCode, false, 1m, 120m), (saved.TaskItem?.TaskCode, saved.SiteEquipmentCode, saved.IsTaskCompleted, saved.Quantity / 2, saved.TotalPrice / 2));
        Assert.True(saved.IsPendingSend || saved.IsSynced);

        // Complete the filter change.
        var filter = list.ItemList.First(i => i.TaskItem?.TaskCode == "PM-FLT");
        list.EditTaskCommand.Execute(filter);
        var edit = (AddOrEditTaskViewModel)(await session.WaitForPageAsync<AddOrEditTaskPage>()).BindingContext;
        await Jobs2Session.WaitForAsync(() => edit.WorkOrderTask, t => t is not null);
        edit.IsTaskCompleted = true;
        Assert.True(edit.CanSave);
        await edit.RightButtonCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<TaskListPage>();
        Assert.True((await tasks.GetWorkOrderTasks(workOrderId)).Single(t => t.Id == filter.Task.Id).IsTaskCompleted);
    }

    [RetryFact]
    public async Task A_task_marked_done_on_the_list_is_saved_and_moves_below_the_open_tasks()
    {
        var session = await Jobs2Session.OpenDemoWorkOrderAsync(_dataDirectory, "1002");
        var list = (TaskListViewModel)(await session.TapTileAsync<TaskListPage>("TaskListPage")).BindingContext;
        await Jobs2Session.WaitForAsync(() => list.ItemList?.Count, c => c == 2);
        var first = list.ItemList[0];

        // What the cell's done switch does.
        first.Task.IsTaskCompleted = true;
        first.Task.IsTaskCompletedUpdate = true;
        await list.UpdateTask(first.Task);
        await list.UpdateList(first, CancellationToken.None);

        await Jobs2Session.WaitForAsync(() => list.ItemList.LastOrDefault()?.TaskId, id => id == first.TaskId);
        Assert.Equal(first.TaskId, list.ItemList.Last().TaskId);
        Assert.True(list.ItemList.Last().IsTaskCompleted);
        var saved = (await session.Resolve<ITaskRepository>().GetWorkOrderTasks(session.Detail.WorkOrderData.Id)).Single(t => t.Id == first.TaskId);
        Assert.True(saved.IsTaskCompleted && (saved.IsPendingSend || saved.IsSynced));
    }
}
