/*
 * Shows the data centers returned by the connection service and moves the IsSelected flag to
 * whichever one is chosen. A tap on a non-Demo entry makes it the connection service's current
 * data center and then navigates back after a short pause. Taps on the Demo entry stay on the page
 * and only advance a counter that drives a countdown banner. Initialize preselects the entry whose
 * Name matches the connection service's current data center.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models.DataCenter;
using IxroTra.Interfaces;
using IxroTra.MVVM.ViewModels.Base;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace IxroTra.Intro.ViewModels;

public partial class EnvironmentSelectionViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    [ObservableProperty]
    public bool isRecordingModeBannerVisible = false;

    [ObservableProperty]
    public string recordingModeBannerText;

    public IDemoModeService DemoModeService { get; set; }

    public bool IsDataCenterVisible { get; set; }

    public ICommand LoginCommand { get; set; }

    public ObservableCollection<DataCenter> DataCenterList { get; set; }

    private DataCenter _selectedDataCenter;
    public DataCenter SelectedDataCenter
    {
        get => _selectedDataCenter;
        set
        {
            // A null value never replaces the current selection, so the previously chosen entry
            // stays selected.
            if (value is not null)
            {
                if (_selectedDataCenter is not null)
                {
                    // Clearing the old entry's flag before setting the new one keeps a single
                    // entry marked by this setter.
                    _selectedDataCenter.IsSelected = false;
                }
                _selectedDataCenter = value;
                if (_selectedDataCenter is not null)
                {
                    _selectedDataCenter.IsSelected = true;
                }
            }

            // This runs even for null input, so the button is disabled only when no entry has been
            // selected yet, for example when Initialize finds no Name match on first load.
            IsLoginButtonEnabled = _selectedDataCenter is not null;
        }
    }

    public bool IsLoginButtonEnabled { get; private set; } = true;

    private int _demoModeTappedCount = 0;
    private readonly int _tapsNeededForRecordingMode = 8;
    private readonly int _warningCount;

    private readonly ITeamNavigationService _teamNavigationService;
    private readonly IConnectionService _connectionService;

    public EnvironmentSelectionViewModel(
        IConnectionService connectionService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {

        _connectionService = connectionService;
        // With 8 taps needed this is 5, the tap count at which the countdown banner first appears.
        _warningCount = _tapsNeededForRecordingMode - 3;

        // The list is read once, at construction. IsDataCenterVisible is false when the service
        // returns no entries.
        DataCenterList = _connectionService.GetAvailableDataCenters().ToObservableCollection();
        IsDataCenterVisible = DataCenterList.Any();
        Logger = logger;
    }

    [RelayCommand]
    public async Task DataCenterTapped(DataCenter center)
    {
        if (center is not null)
        {
            SelectedDataCenter = center;
            // Demo is matched on ShortName here, while RecordDataCenterTap compares Name.
            if (center.ShortName == DataCenter.Demo.ShortName)
            {
                await RecordDataCenterTap(center);
            }
            else
            {
                // A non-Demo tap commits the choice to the connection service and waits 350 ms
                // before navigating back.
                _connectionService.CurrentDataCenter = center;
                await Task.Delay(350);
                await GoBack();
            }

        }
    }

    private async Task RecordDataCenterTap(DataCenter tappedDataCenter)
    {
        if (tappedDataCenter is not null)
        {
            if (tappedDataCenter.Name == DataCenter.Demo.Name)
            {
                if (_demoModeTappedCount > _tapsNeededForRecordingMode)
                {
                    return;
                }

                // Trace with 8 taps needed and a warning at 5: taps 1–4 change nothing. Tap 5
                // shows "3 more times", tap 6 shows "2" and tap 7 shows "1". Tap 8 hits the
                // equality branch, which keeps the banner visible and logs a message but leaves
                // the text from tap 7.
                _demoModeTappedCount++;
                if (_demoModeTappedCount == _tapsNeededForRecordingMode)
                {
                    IsRecordingModeBannerVisible = true;
                    Logger.Log("Saving DB into files not yet implemented");
                }
                else if (_demoModeTappedCount >= _warningCount)
                {
                    IsRecordingModeBannerVisible = true;
                    int timesToTapLeft = _tapsNeededForRecordingMode - _demoModeTappedCount;
                    RecordingModeBannerText = $"Tap Demo Mode {timesToTapLeft} more times to save the current DB records into files";
                }
            }
        }
    }

    public override void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        Logger.Log($"Welcome: OnNavigatingTo");
        // CurrentDataCenter must be non-null here because its Name is read. Matching by Name finds
        // the list's own instance; if nothing matches, the setter receives null and keeps any
        // earlier selection.
        SelectedDataCenter = DataCenterList.FirstOrDefault(x => x.Name == _connectionService.CurrentDataCenter.Name);
    }
}
