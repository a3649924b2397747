/*
 * Walks through the About page of a demo app. Clocking into 1001 first leaves work waiting to be
 * pushed. The test then checks the versions, the log export, the licences page and the list of
 * waiting entities. The app is closed in finally, so a failing step still returns it to the
 * assignment list.
 */
using IxroTra.CommonViews.Views;
using IxroTra.Modules.About.ViewModels;
using IxroTra.Modules.About.Views;
using IxroTra.Strings;
using Prism.Navigation;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>About from the side menu: versions, share logs, third-party licences, what waits to be pushed.</summary>
[Collection(nameof(AppStartCollection))]
public class AboutTests
{
    [RetryFact]
    public async Task About_shows_the_versions_shares_the_logs_opens_the_licences_and_lists_what_waits_to_be_pushed()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var detail = await jobs.OpenWorkOrderAsync("1001");
            // Clocking in makes the pending change that the waiting list is later expected to show
            // for 1001.
            detail.ClockInCommand.Execute(detail.WorkOrderData);
            // The user allows storage when asked (see UserSteps).
            ((Prism.Ioc.IContainerRegistry)jobs.App.Container).RegisterInstance<IxroTra.Commons.Interface.IPermissionService>(new IxroTra.Tests.App.JobHelpers.UserSteps.PermissionsAllowed());
            jobs.Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_About);
            var about = (AboutViewModel)(await jobs.PageAsync<AboutPage>()).BindingContext;
            Assert.True(await DemoApp.WaitAsync(() => about.BackendVersion == "Demo" && about.DataCenter == "Demo"), about.BackendVersion);

            // Share logs: storage allowed, the log file goes to the share sheet.
            about.ExportLogsCommand.Execute(null);
            // The expected copy is the logger's file name under the data folder's shared
            // directory, which is where the host's share sheet puts it.
            var shared = Path.Combine(jobs.DataDirectory, "shared", Path.GetFileName(jobs.Resolve<IxroTra.Commons.Interface.Logger.ILogger>().LogFilePath));
            Assert.True(await DemoApp.WaitAsync(() => File.Exists(shared)), shared);

            about.OpenThirdPartyLicensesCommand.Execute(null);
            await jobs.PageAsync<ThirdPartyLicensesPage>();
            // Going back through Prism's navigation service returns to About for the next command.
            await jobs.Resolve<INavigationService>().GoBackAsync();
            await jobs.PageAsync<AboutPage>();

            about.GoToSyncingEntitiesCommand.Execute(null);
            var waiting = (CurrentlySyncingListViewModel)(await jobs.PageAsync<CurrentlySyncingListPage>()).BindingContext;
            // The message joins every entry's work order info, so a failure shows what was
            // waiting.
            Assert.True(await DemoApp.WaitAsync(() => waiting.ItemList.Any(i => i.WorkOrderInfo?.EndsWith("1001") == true)),
                string.Join(", ", waiting.ItemList.Select(i => i.WorkOrderInfo)));
        }
        finally
        {
            jobs.Close();
        }
    }
}
