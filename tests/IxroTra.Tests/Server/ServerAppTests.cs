using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Interfaces;
using Microsoft.Maui.Controls;

namespace IxroTra.Tests.Server;

/// <summary>
/// A test class of the app on the server stand-in: the "Mobile localhost/Team develop" data
/// centre points at the stand-in (its default is http://localhost:9190), each test signs in with
/// its own data folder, and signs out at its end.
/// </summary>
public abstract class ServerAppTests : IClassFixture<StandInServer>, IAsyncLifetime
{
    protected readonly StandInServer _server;
    protected readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-server-" + Guid.NewGuid().ToString("N"));
    protected ServerApp _session;

    protected ServerAppTests(StandInServer server)
    {
        _server = server;
        Environment.SetEnvironmentVariable("IXROTRA_LOCALHOST", server.BaseUrl);
    }

    public virtual Task InitializeAsync() => Task.CompletedTask;

    public Task DisposeAsync() => _session?.SignOutAsync() ?? Task.CompletedTask;

    protected async Task<TViewModel> PageAsync<TPage, TViewModel>() where TPage : Page
    {
        var page = await _session.App.WaitForPageAsync<TPage>(ServerApp.Wait);
        Assert.True(page is not null, "The page stack is " + _session.App.DescribeStack());
        return (TViewModel)page.BindingContext;
    }

    /// <summary>The user allows what the app asks for and taps an alert's first button.</summary>
    protected sealed class Allowed : IPermissionService, IAlertPopupService
    {
        public Task<bool> GetStoragePermission() => Task.FromResult(true);

        public Task<bool> GetCameraPermission() => Task.FromResult(true);

        public Task<bool> GetPhotosPermission() => Task.FromResult(true);

        public void DisplayNeedPermissionDialog(string permissionType, string permissionMessage) { }

        public Task DisplayAlertPoup(string title, string message, IEnumerable<AlertButton> buttons)
        {
            var first = buttons?.FirstOrDefault();
            // The user taps once the alert is shown, after the call has returned.
            IxroTra.Helpers.MainThreadHelper.BeginInvokeOnMainThread(() => first?.ButtonAction?.Invoke(first.ButtonName));
            return Task.CompletedTask;
        }
    }
}
