/*
 * Backs the intro screen: four commands call private async actions that sign in, enter demo mode,
 * open the privacy notice in an external browser, or count taps on a hidden target that opens
 * environment selection. Sign-in and demo mode both clear IsSelected and set the connection
 * service's current data center before navigating. Initialize queues work on the main thread that
 * replaces a Demo current data center with the "North America" entry from the available list.
 */
using Prism.Mvvm;
using Prism.Navigation;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models.DataCenter;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using System.Globalization;
using System.Windows.Input;
using Launcher = Microsoft.Maui.ApplicationModel.Launcher;

namespace IxroTra.Intro.ViewModels;

public class IntroViewModel : BindableBase, IInitialize, INavigationAware
{
    private readonly IConnectionService _connectionService;
    private readonly ITeamNavigationService _teamNavigationService;

    public IntroViewModel(
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IConnectionService connectionService,
        IDemoModeService demoModeService)
    {
        _teamNavigationService = teamNavigationService;
        // This page's Prism navigation service is stored on the team navigation service before any
        // command can use it.
        _teamNavigationService.PrismNavigationService = navigationService;

        _connectionService = connectionService;

        DemoModeService = demoModeService;

        IsSelected = true;

        DemoModeCommand = new Command(
            async () =>
            {
                await DemoModeCommandAction();
            });

        SignInCommand = new Command(
            async () =>
            {
                await SignInCommandAction();
            });

        PrivacyNoticeCommand = new Command(
            async () =>
            {
                await PrivacyNoticeCommandAction();
            });

        GoToEnvironmentSelectionCommand = new Command(
            async () =>
            {
                await GoToEnvironmentSelectionCommandAction();
            });
    }

    public IDemoModeService DemoModeService { get; set; }

    public ICommand DemoModeCommand { get; set; }

    public ICommand SignInCommand { get; set; }

    public ICommand GoToEnvironmentSelectionCommand { get; set; }

    public ICommand PrivacyNoticeCommand { get; set; }

    public bool IsSelected { get; set; }

    private int _environmentSelectionTapCount;
    private readonly int _tapsNeededForEnvironmentSelectionScreen = 7;

    public void OnNavigatedFrom(INavigationParameters parameters)
    {
    }

    public void OnNavigatedTo(INavigationParameters parameters)
    {
    }

    public void OnNavigatingTo(INavigationParameters parameters)
    {
    }

    private async Task GoToEnvironmentSelectionCommandAction()
    {
        if (_environmentSelectionTapCount > _tapsNeededForEnvironmentSelectionScreen)
        {
            return;
        }
        _environmentSelectionTapCount++;
        // Trace: taps 1–6 only increment the count. Tap 7 pushes the environment selection page
        // and resets the count to 0, so another 7 taps are needed to open it again.
        if (_environmentSelectionTapCount == _tapsNeededForEnvironmentSelectionScreen)
        {
            await _teamNavigationService.PushToEnvironmentSelection();
            _environmentSelectionTapCount = 0;
        }
    }

    private async Task SignInCommandAction()
    {
        IsSelected = false;

        var allDataCenters = _connectionService.GetAvailableDataCenters();
        var currentDataCenter = _connectionService.CurrentDataCenter.Name;
        // First throws if no available data center has the current one's Name. Otherwise the
        // current data center is replaced by the list's own instance with that Name before the
        // login modal is pushed.
        var originalDataCenter = allDataCenters.First(x => x.Name == currentDataCenter);
        _connectionService.CurrentDataCenter = originalDataCenter;
        await _teamNavigationService.PushLoginModal(false);
    }

    private async Task DemoModeCommandAction()
    {
        IsSelected = false;
        // Demo is set as the current data center before EnterDemoMode runs.
        _connectionService.CurrentDataCenter = DataCenter.Demo;

        await DemoModeService.EnterDemoMode();
    }

    private async Task PrivacyNoticeCommandAction()
    {
        // Launcher.OpenAsync is marshalled onto the main thread and awaited there.
        await MainThreadHelper.InvokeOnMainThreadAsync(async () =>
        {
            await Launcher.OpenAsync(new Uri("https://www.vendor.example/legal/privacy-notice"));
        });
    }

    public void Initialize(INavigationParameters parameters)
    {
        // The work is queued rather than run inline, so the data-center change takes effect after
        // Initialize has returned.
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            var allDataCenters = _connectionService.GetAvailableDataCenters();
            if (_connectionService.CurrentDataCenter.Name == DataCenter.Demo.Name)
            {
                DataCenter defaultDataCenter = null;
                // Both branches end with the "North America" entry. A null region name picks it in
                // the switch, and any other name leaves defaultDataCenter null, so the ?? fallback
                // picks it. In either case First throws if that entry is absent.
                switch (RegionInfo.CurrentRegion.Name)
                {
                    case null:
                        defaultDataCenter = allDataCenters.First(x => x.Name == "North America");
                        break;
                    default:
                        break;
                }

                _connectionService.CurrentDataCenter = defaultDataCenter ?? allDataCenters.First(x => x.Name == "North America");
            }
        });
    }
}
