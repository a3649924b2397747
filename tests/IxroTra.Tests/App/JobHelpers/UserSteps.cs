using IxroTra.Commons.Interface;
using IxroTra.Host;
using Prism.Ioc;
using IxroTra.Intro.ViewModels;
using IxroTra.Intro.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using Microsoft.Maui.Controls;

namespace IxroTra.Tests.App.JobHelpers;

/// <summary>
/// The user's way to a work order's module page in the demo: start, demo mode on the intro page,
/// the work order tapped on the assignment list, the module's tile tapped on its detail page.
/// </summary>
public static class UserSteps
{
    public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);

    public static async Task<(HeadlessApp App, WorkOrderDetailViewModel Detail)> OpenDemoWorkOrderAsync(string dataDirectory, string workOrderCode)
    {
        var app = HeadlessApp.Start(dataDirectory);
        app.Container.Resolve<IContainerRegistry>().RegisterInstance<IPermissionService>(new PermissionsAllowed());
        var intro = await app.WaitForPageAsync<IntroPage>(Timeout);
        Assert.True(intro is not null, "The page stack is " + app.DescribeStack());
        app.TapDemo(intro);
        var list = await app.WaitForPageAsync<AssignmentLandingPage>(Timeout);
        Assert.True(list is not null, "The page stack is " + app.DescribeStack());
        var landing = (AssignmentLandingViewModel)list.BindingContext;
        var cell = await WaitForAsync(() => landing.ItemList?.FirstOrDefault(i => i.Assignment?.WorkOrder?.WorkOrderCode == workOrderCode),
            c => c is not null, TimeSpan.FromSeconds(10));
        if (cell is null)
        {
            // The first load now and then leaves work orders out (reported); the user pulls to refresh.
            landing.RefreshingCommand.Execute();
            cell = await WaitForAsync(() => landing.ItemList?.FirstOrDefault(i => i.Assignment?.WorkOrder?.WorkOrderCode == workOrderCode),
                c => c is not null);
        }

        // The message is built only on failure: the list still loads while the user looks at it.
        if (cell is null) Assert.Fail("The assignment list shows " + string.Join(", ", landing.ItemList?.Select(i => i.Assignment?.WorkOrder?.WorkOrderCode) ?? []));
        await app.WaitForStackAsync(Timeout);
        landing.OpenDetailsCommand.Execute(cell);
        var detailPage = await app.WaitForPageAsync<WorkOrderDetailPage>(Timeout);
        Assert.True(detailPage is not null, "The page stack is " + app.DescribeStack());
        var detail = (WorkOrderDetailViewModel)detailPage.BindingContext;
        await WaitForAsync(() => detail.WorkOrderData, w => w is not null);
        await app.WaitForStackAsync(Timeout);
        return (app, detail);
    }

    /// <summary>Taps the work order's tile for <paramref name="viewName"/> and waits for its page.</summary>
    public static async Task<TPage> TapTileAsync<TPage>(HeadlessApp app, WorkOrderDetailViewModel detail, string viewName) where TPage : Page
    {
        detail.TileTappedCommand.Execute(viewName);
        var page = await app.WaitForPageAsync<TPage>(Timeout);
        Assert.True(page is not null, "The page stack is " + app.DescribeStack());
        return page;
    }

    /// <summary>Reads until <paramref name="done"/> or the timeout; a list changing under the read is read again.</summary>
    public static async Task<T> WaitForAsync<T>(Func<Task<T>> read, Func<T, bool> done, TimeSpan? timeout = null)
    {
        var deadline = DateTime.UtcNow + (timeout ?? Timeout);
        while (true)
        {
            T value = default;
            try
            {
                value = await read();
                if (done(value)) return value;
            }
            catch (InvalidOperationException) when (DateTime.UtcNow < deadline)
            {
            }

            if (DateTime.UtcNow >= deadline) return value;
            await Task.Delay(100);
        }
    }

    public static Task<T> WaitForAsync<T>(Func<T> read, Func<T, bool> done, TimeSpan? timeout = null) =>
        WaitForAsync(() => Task.FromResult(read()), done, timeout);

    /// <summary>
    /// The user allows the photo, storage and camera permissions when asked (MAUI's permission
    /// requests throw in its reference build, and have no hook to install an answer).
    /// </summary>
    internal sealed class PermissionsAllowed : IPermissionService
    {
        public Task<bool> GetStoragePermission() => Task.FromResult(true);

        public Task<bool> GetCameraPermission() => Task.FromResult(true);

        public Task<bool> GetPhotosPermission() => Task.FromResult(true);

        public void DisplayNeedPermissionDialog(string permissionType, string permissionMessage) =>
            throw new InvalidOperationException("asked again for a permission the user allowed: " + permissionType);
    }
}
