/*
 * Exercises the task list of demo work order 1002: adding a task with an item and site equipment,
 * completing a task, and editing from a row's controls. The first test works through view model
 * commands. The second taps the rendered controls found in the page tree, so bindings and
 * converters are also covered. Each step waits for a page or value before the next one, because
 * loading and navigation are asynchronous, and ITaskRepository is then read to check what was
 * stored. A per-instance temp folder holds the data and is deleted on Dispose.
 */
using IxroTra.Commons.Interface;
using IxroTra.CustomControls;
using IxroTra.Models;
using IxroTra.Modules.Tasks.ViewModels;
using IxroTra.Modules.Tasks.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Strings;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Buttons;

namespace IxroTra.Tests.App.WorkOrderItems;

[Collection(nameof(AppStartCollection))]
public class TasksJobTests : IDisposable
{
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-workorderitems-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task A_task_is_added_with_its_item_and_site_equipment_and_another_is_completed()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1002");
        var listPage = await session.TapTileAsync<TaskListPage>("TaskListPage");
        var list = (TaskListViewModel)listPage.BindingContext;
        // The order starts with two tasks, and the later wait for three relies on that.
        await WorkOrderSession.WaitForAsync(() => list.ItemList?.Count, c => c == 2);
        var workOrderId = session.Detail.WorkOrderData.Id;
        // These are the ids present before the add; the new task is later found as the one id not
        // in this list.
        var before = list.ItemList.Select(i => i.Task.Id).ToList();

        // Add: the task item list, an item, the site equipment list, a unit, save.
        list.AddTaskCommand.Execute();
        var picker = (SelectionListViewModel)(await session.WaitForPageAsync<SelectionListPage>()).BindingContext;
        // The picker's entries are cast with as, so entries that are not task items give null and
        // are skipped; PM-COIL is matched by its code.
        var coil = await WorkOrderSession.WaitForAsync(() => picker.ItemSource?.FirstOrDefault(i => (i.Item as TaskItem)?.TaskCode == "PM-COIL"), i => i is not null);
        Assert.NotNull(coil);
        picker.ItemSelectedCommand.Execute(coil);
        var add = (AddOrEditTaskViewModel)(await session.WaitForPageAsync<AddOrEditTaskPage>()).BindingContext;
        // WorkOrderTask is set once the page has loaded, and TaskCode is checked only after that.
        await WorkOrderSession.WaitForAsync(() => add.WorkOrderTask, t => t is not null);
        Assert.Equal("PM-COIL", add.TaskCode);
        add.ChangeSiteEquipmentCommand.Execute(null);
        var equipment = (SiteEquipmentSelectionViewModel)(await session.WaitForPageAsync<SiteEquipmentSelectionPage>()).BindingContext;
        var unit = await WorkOrderSession.WaitForAsync(() => equipment.ItemList?.FirstOrDefault(), e => e is not null);
        Assert.NotNull(unit);
        equipment.SiteEquipmentSelectedCommand.Execute(unit);
        await session.WaitForPageAsync<AddOrEditTaskPage>();
        // The chosen unit's code reaches the add page after it returns, so the code is polled
        // until it matches.
        await WorkOrderSession.WaitForAsync(() => add.SiteEquipmentCode, c => c == unit.SiteEquipmentCode);
        // With a quantity of 2 the stored total is twice the unit price.
        add.Quantity = 2;
        await add.RightButtonCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<TaskListPage>();
        await WorkOrderSession.WaitForAsync(() => list.ItemList?.Count, c => c == 3);

        var tasks = session.Resolve<ITaskRepository>();
        var saved = (await tasks.GetWorkOrderTasks(workOrderId)).Single(t => !before.Contains(t.Id));
        // Quantity and total are halved so the tuple states per-unit values: 2 / 2 = 1, and a
        // stored total of 240 gives 120 per unit.
        Assert.Equal(("PM-COIL", unit.SiteEquipmentCode, false, 1m, 120m), (saved.TaskItem?.TaskCode, saved.SiteEquipmentCode, saved.IsTaskCompleted, saved.Quantity / 2, saved.TotalPrice / 2));
        Assert.True(saved.IsPendingSend || saved.IsSynced);

        // Complete the filter change.
        var filter = list.ItemList.First(i => i.TaskItem?.TaskCode == "PM-FLT");
        list.EditTaskCommand.Execute(filter);
        var edit = (AddOrEditTaskViewModel)(await session.WaitForPageAsync<AddOrEditTaskPage>()).BindingContext;
        await WorkOrderSession.WaitForAsync(() => edit.WorkOrderTask, t => t is not null);
        edit.IsTaskCompleted = true;
        // Switching the task done is the only change, and it alone must make the page savable.
        Assert.True(edit.CanSave);
        await edit.RightButtonCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<TaskListPage>();
        Assert.True((await tasks.GetWorkOrderTasks(workOrderId)).Single(t => t.Id == filter.Task.Id).IsTaskCompleted);
    }

    [RetryFact]
    public async Task A_task_edited_from_its_row_keeps_the_stepped_quantity_and_one_switched_done_is_saved_and_moves_below_the_open_tasks()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1002");
        var listPage = await session.TapTileAsync<TaskListPage>("TaskListPage");
        var list = (TaskListViewModel)listPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => list.ItemList?.Count, c => c == 2);
        var rows = listPage.Find<CollectionView>();
        // The rendered rows are polled apart from ItemList because the CollectionView's source
        // holds the two cell view models only after it binds.
        await WorkOrderSession.WaitForAsync(() => ((IEnumerable<object>)rows.ItemsSource)?.Count(i => i is TaskListItemCellViewModel), c => c == 2);
        var tasks = session.Resolve<ITaskRepository>();
        var workOrderId = session.Detail.WorkOrderData.Id;

        // The coil cleaning's Edit link, "+" once; its close asks about the change (left unanswered), its Save stores it.
        var coil = list.ItemList.Single(i => i.TaskItem?.TaskCode == "PM-COIL");
        // This taps the row's control bound to EditTaskCommand with coil as its parameter, as a
        // finger on the Edit link does.
        rows.Row(coil).TapCommand(list.EditTaskCommand, coil, matchParameter: true);
        var editPage = await session.WaitForPageAsync<AddOrEditTaskPage>();
        var edit = (AddOrEditTaskViewModel)editPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => edit.WorkOrderTask, t => t is not null);
        var quantityBox = editPage.FindByName<STMNumericEntry>("QuantityValue");
        // The numeric entry holds a double while the view model keeps a decimal: 1 before the tap,
        // and 2 in both after one tap on "+".
        Assert.Equal(1d, quantityBox.Value);
        editPage.Find<Button>(b => b.Text == "+").Tap();
        Assert.Equal((2d, 2m), (quantityBox.Value, edit.Quantity));
        editPage.TapCommand(edit.CloseCommand);
        // Closing with a pending change records the unsaved-changes message in session.Shown; it
        // is left unanswered, so the page stays open for Save.
        Assert.Equal(new[] { IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message }, session.Shown);
        editPage.Find<Button>(b => b.Text == IxroTraLocalization.Save).Tap();
        await session.WaitForPageAsync<TaskListPage>();
        // Saving shows no further alert, so Shown still holds only that first message.
        Assert.Single(session.Shown);
        // The stored write can land after the page has gone back, so the task is polled until its
        // quantity reads 2.
        var saved = await UserSteps.WaitForAsync(async () => (await tasks.GetWorkOrderTasks(workOrderId)).Single(t => t.Id == coil.TaskId), t => t.Quantity == 2m);
        // The total is 240, two units at the 120 per unit seen in the first test.
        Assert.Equal((2m, 240m), (saved.Quantity, saved.TotalPrice));

        // The filter change's done switch.
        await WorkOrderSession.WaitForAsync(() => list.TasksCountInfo, t => t == "0 OF 2 DONE");
        var filter = list.ItemList.Single(i => i.TaskItem?.TaskCode == "PM-FLT");
        ((View)rows.Row(filter).Find<SfSwitch>().Parent).Tap();
        // Tapping the switch's parent view marks the task done, and the header count updates
        // asynchronously.
        await WorkOrderSession.WaitForAsync(() => list.TasksCountInfo, t => t == "1 OF 2 DONE");
        Assert.Equal("1 OF 2 DONE", list.TasksCountInfo);
        // A completed task moves below the open ones, so the done filter change becomes the last
        // row.
        await WorkOrderSession.WaitForAsync(() => list.ItemList.LastOrDefault()?.TaskId, id => id == filter.TaskId);
        Assert.True(list.ItemList.Last() is { IsTaskCompleted: true } last && last.TaskId == filter.TaskId);
        var done = (await tasks.GetWorkOrderTasks(workOrderId)).Single(t => t.Id == filter.TaskId);
        Assert.True(done.IsTaskCompleted && (done.IsPendingSend || done.IsSynced));
    }
}
