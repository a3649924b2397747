using IxroTra.Commons.Interface;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Models;
using Prism.Events;
using IxroTra.Modules.CustomItems.ViewModels;
using IxroTra.Modules.CustomItems.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Tests.App.JobHelpers;

namespace IxroTra.Tests.App.Jobs2;

[Collection(nameof(AppStartCollection))]
public class CustomItemsJobTests : IDisposable
{
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-jobs2-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task A_custom_item_takes_another_option_of_its_template_and_a_date_and_both_are_saved()
    {
        var session = await Jobs2Session.OpenDemoWorkOrderAsync(_dataDirectory, "1002");
        // The page reloads its rows when its pull ends; the rows are read after that.
        var pulled = new TaskCompletionSource();
        session.Resolve<IEventAggregator>().GetEvent<CustomItemSyncSuccessfulEvent>().Subscribe(_ => pulled.TrySetResult(), ThreadOption.PublisherThread, true);
        var landing = (CustomItemLandingViewModel)(await session.TapTileAsync<CustomItemLandingPage>("CustomItemLandingPage")).BindingContext;
        await Task.WhenAny(pulled.Task, Task.Delay(Jobs3Helpers.Timeout));
        await Task.Delay(500);
        await Jobs2Session.WaitForAsync(() => landing.ItemList?.Count, c => c == 2);
        var size = landing.ItemList.Single(i => i.UserDefinedNumber == "01");
        var visit = landing.ItemList.Single(i => i.UserDefinedNumber == "02");
        Assert.Equal(("Filter size", "20x20"), (size.Prompt, size.AlphaValue));
        Assert.False(landing.CanSave);

        // The template's options, the other size picked.
        landing.EditCustomItemCommand.Execute(size);
        var options = (SelectionListViewModel)(await session.WaitForPageAsync<SelectionListPage>()).BindingContext;
        var other = await Jobs2Session.WaitForAsync(() => options.ItemSource?.FirstOrDefault(o => (o.Item as CustomItemOption)?.FieldValue == "16x25"), o => o is not null);
        Assert.NotNull(other);
        options.ItemSelectedCommand.Execute(other);
        await session.WaitForPageAsync<CustomItemLandingPage>();
        await Jobs2Session.WaitForAsync(() => size.AlphaValue, v => v == "16x25");
        Assert.Equal("16x25", size.AlphaValue);
        var nextVisit = DateTime.Today.AddMonths(6);
        visit.DateValue = nextVisit;
        Assert.True(landing.CanSave);
        landing.SaveCommand.Execute(null);
        await session.WaitForPageAsync<Modules.Workorder.Views.WorkOrderDetailPage>();

        var saved = await session.Resolve<ICustomItemRepository>().GetWorkOrderCustomItems(session.Detail.WorkOrderData.Id);
        var savedSize = saved.Single(i => i.UserDefinedNumber == "01");
        Assert.Equal(("16x25", "16 x 25 x 2"), (savedSize.AlphaValue, savedSize.AlphaDescription));
        Assert.Equal(nextVisit, saved.Single(i => i.UserDefinedNumber == "02").DateValue?.Date);
        Assert.All(saved, i => Assert.True(i.IsPendingSend || i.IsSynced));
    }
}
