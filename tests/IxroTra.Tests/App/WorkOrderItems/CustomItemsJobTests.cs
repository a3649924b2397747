/*
 * Opens demo work order 1002's custom items page, where each of the two rows shows an editor
 * suited to its field type. The size is changed through the selection list page and the visit date
 * through its date picker, then the page is saved from the navigation bar and the custom item
 * repository is read. A Prism event marks the end of the page's pull, so the rows are read only
 * after they reload.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Models;
using Prism.Events;
using IxroTra.Modules.CustomItems.ViewModels;
using IxroTra.Modules.CustomItems.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Tests.App.JobHelpers;
using IxroTra.CustomControls;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace IxroTra.Tests.App.WorkOrderItems;

/// <summary>
/// In the shared xUnit collection, this test never runs alongside the other app tests.
/// </summary>
[Collection(nameof(AppStartCollection))]
public class CustomItemsJobTests : IDisposable
{
    /// <summary>
    /// Each test instance gets a fresh folder under the temp path, which is deleted afterwards.
    /// </summary>
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-workorderitems-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task A_custom_item_shows_its_editor_takes_another_option_and_a_date_and_both_are_saved()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1002");
        // The page reloads its rows when its pull ends; the rows are read after that.
        var pulled = new TaskCompletionSource();
        // The handler subscribes before the tile is tapped so the event can't be missed;
        // TrySetResult tolerates a second publish, and true keeps the lambda's subscription alive.
        session.Resolve<IEventAggregator>().GetEvent<CustomItemSyncSuccessfulEvent>().Subscribe(_ => pulled.TrySetResult(), ThreadOption.PublisherThread, true);
        var page = await session.TapTileAsync<CustomItemLandingPage>("CustomItemLandingPage");
        var landing = (CustomItemLandingViewModel)page.BindingContext;
        // If the event never comes, the test goes on after the timeout, and the half second that
        // follows gives the reload time to finish.
        await Task.WhenAny(pulled.Task, Task.Delay(UserSteps.Timeout));
        await Task.Delay(500);
        await WorkOrderSession.WaitForAsync(() => landing.ItemList?.Count, c => c == 2);
        var size = landing.ItemList.Single(i => i.UserDefinedNumber == "01");
        var visit = landing.ItemList.Single(i => i.UserDefinedNumber == "02");
        // The rows are compared as tuples of the size's prompt and its stored value.
        Assert.Equal(("Filter size", "20x20"), (size.Prompt, size.AlphaValue));
        // With nothing changed yet, saving is off.
        Assert.False(landing.CanSave);

        // Each row shows the editor of its field type: the size's option here, the visit's calendar below.
        var list = page.FindByName<CollectionView>("CustomItemListView");
        var sizeRow = list.Row(size);
        var visitRow = list.Row(visit);
        // The text shown is the option's description, not its stored value 20x20.
        Assert.Contains(sizeRow.Descendants().OfType<Label>(), l => l.Text == "20 x 20 x 2" && l.IsShownAndEnabled());

        // The template's options, the other size tapped.
        sizeRow.TapCommand(landing.EditCustomItemCommand, size, matchParameter: true);
        var optionsPage = await session.WaitForPageAsync<SelectionListPage>();
        var options = (SelectionListViewModel)optionsPage.BindingContext;
        // Items that aren't options cast to null and are skipped.
        var other = await WorkOrderSession.WaitForAsync(() => options.ItemSource?.FirstOrDefault(o => (o.Item as CustomItemOption)?.FieldValue == "16x25"), o => o is not null);
        Assert.NotNull(other);
        optionsPage.FindByName<SfListView>("CreateEditListView").Find<CollectionView>().Row(other).Tap();
        await session.WaitForPageAsync<CustomItemLandingPage>();
        // The landing row is the same object that the options page updated.
        await WorkOrderSession.WaitForAsync(() => size.AlphaValue, v => v == "16x25");
        Assert.Equal("16x25", size.AlphaValue);

        // The visit's calendar (shown only on a date row) opens its date picker; the date picked, the page saved.
        var nextVisit = DateTime.Today.AddMonths(6);
        // The layout that is tapped is the one holding the calendar.png image.
        visitRow.Find<StackLayout>(l => l.Children.OfType<TintImage>().Any(i => i.Source is FileImageSource { File: "calendar.png" })).Tap();
        var picker = visitRow.Find<DatePicker>();
        Assert.True(picker.IsShownAndEnabled(), "the visit's date picker is hidden");
        picker.Date = nextVisit;
        // Picking a date turns saving on.
        Assert.True(landing.CanSave);
        page.TapCommand(landing.RightButtonCommand);
        await session.WaitForPageAsync<Modules.Workorder.Views.WorkOrderDetailPage>();

        var saved = await session.Resolve<ICustomItemRepository>().GetWorkOrderCustomItems(session.Detail.WorkOrderData.Id);
        var savedSize = saved.Single(i => i.UserDefinedNumber == "01");
        Assert.Equal(("16x25", "16 x 25 x 2"), (savedSize.AlphaValue, savedSize.AlphaDescription));
        // Only the date part of the stored value is compared.
        Assert.Equal(nextVisit, saved.Single(i => i.UserDefinedNumber == "02").DateValue?.Date);
        Assert.All(saved, i => Assert.True(i.IsPendingSend || i.IsSynced));
    }
}
