/*
 * Backs a page that lists the data centers offered by the connection service and lets the user
 * pick one. Tapping a regular entry makes it the connection service's current data center and pops
 * the page, while tapping the demo entry only counts taps toward a recording-mode banner. On
 * navigating to the page, the entry whose name matches the current data center is preselected, and
 * the selection setter keeps each item's IsSelected flag and the login button state in step.
 * Logger is property-injected, so it is available to the navigation callbacks but is not used in
 * the constructor.
 */
using Prism.Mvvm;
using Prism.Navigation;
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.Services.Interfaces;
using Syncfusion.DataSource.Extensions;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Unity.Attributes;
using Xamarin.Forms;

namespace IxroTra.Mobile.Application.Auth
{
	public class EnvironmentSelectionViewModel : BindableBase, INavigationAware, INavigatedAware, INavigatingAware
	{
        #region [DI]:[Start]

        
        [Dependency]
        public ILogger Logger { get; set; }


        [Dependency]
        public IDemoModeService DemoModeService { get; set; }


        #endregion [DI]:[END]

        #region Properties

        /// <summary>
        /// Set in the constructor to the tap threshold minus three, so with 8 needed this is 5, the
        /// tap at which the countdown banner first appears.
        /// </summary>
        private readonly int _warningCount;
        private readonly ITeamNavigationService _teamNavigationService;
        private readonly IConnectionService _connectionService;

        private bool _isLoginButtonEnabled = true;
        public bool IsLoginButtonEnabled 
        {
            get => _isLoginButtonEnabled;
            private set => SetProperty(ref _isLoginButtonEnabled, value);
        }
        

        private bool _isDataCenterVisible;
        public bool IsDataCenterVisible 
        {
            get => _isDataCenterVisible;
            set => SetProperty(ref _isDataCenterVisible, value);
        }


        private bool _isRecordingModeBannerVisible;
        public bool IsRecordingModeBannerVisible 
        {
            get => _isRecordingModeBannerVisible;
            set => SetProperty(ref _isRecordingModeBannerVisible, value);
        }


        /// <summary>
        /// Grows by one for each tap on the demo entry and is kept for the life of this view model.
        /// </summary>
        private int _demoModeTappedCount = 0;
        private string _recordingModeBannerText;
        public string RecordingModeBannerText 
        {
            get => _recordingModeBannerText;
            set => SetProperty(ref _recordingModeBannerText, value);
        }


        private ICommand _loginCommand;
        public ICommand LoginCommand 
        {
            get => _loginCommand;
            set => SetProperty(ref _loginCommand, value);
        }


        private ICommand _closeCommand;
        public ICommand CloseCommand 
        {
            get => _closeCommand;
            set => SetProperty(ref _closeCommand, value);
        }


        private Command<ItemTappedEventArgs> _dataCenterTappedCommand;
        public Command<ItemTappedEventArgs> DataCenterTappedCommand 
        {
            get => _dataCenterTappedCommand;
            set => SetProperty(ref _dataCenterTappedCommand, value);
        }

        private readonly int _tapsNeededForRecordingMode = 8;
        private ObservableCollection<DataCenter> _dataCenterList;
        public ObservableCollection<DataCenter> DataCenterList
        {
            get => _dataCenterList;
            set => SetProperty(ref _dataCenterList, value);
        }
        private DataCenter _selectedDataCenter;
        public DataCenter SelectedDataCenter
        {
            get
            {
                return _selectedDataCenter;
            }
            // Equal values are ignored. A null value leaves the current selection in place, so the
            // login button stays enabled only if something was already selected.
            set
            {
                if (Equals(_selectedDataCenter, value)) return;
                if (value != null)
                {
                    // turn off the previously selected item
                    if (_selectedDataCenter != null)
                    {
                        _selectedDataCenter.IsSelected = false;
                    }
                    // The field is changed and announced before the new item's flag is set, and
                    // the old item's flag is cleared first, so at most one item shows as selected.
                    _selectedDataCenter = value;
                    OnPropertyChanged(nameof(SelectedDataCenter));
                    // turn on the new selected item
                    if (_selectedDataCenter != null)
                    {
                        _selectedDataCenter.IsSelected = true;
                    }
                }

                // If selection is null it must be in the process of being redrawn.
                // Set the login button to enabled as long as there was a previous selection, 
                // else set it to false
                IsLoginButtonEnabled = _selectedDataCenter != null;

            }
        }
        #endregion
        

        /// <summary>
        /// The Prism navigation service is handed to the team navigation service, which the Pop
        /// calls below rely on. The list is read once here, and the data center section is shown
        /// only when the list is not empty.
        /// </summary>
        public EnvironmentSelectionViewModel(
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IConnectionService connectionService)
        {
            _teamNavigationService = teamNavigationService;
            _teamNavigationService.PrismNavigationService = navigationService;
            _connectionService = connectionService;
            _warningCount = _tapsNeededForRecordingMode - 3;
            DataCenterList = _connectionService.GetAvailableDataCenters().ToObservableCollection();
            IsDataCenterVisible = DataCenterList.Any();

            CloseCommand = new Command(async () => await CloseCommandAction());
            DataCenterTappedCommand = new Command<ItemTappedEventArgs>(async (ItemTappedEventArgs eventArgs)
                => await OnDataCenterTapped(eventArgs));
        }

        /// <summary>
        /// Demo entries are never made current here and do not close the page; only other entries
        /// change the connection and navigate back.
        /// </summary>
        private async Task OnDataCenterTapped(ItemTappedEventArgs eventArgs)
        {
            var tappedDataCenter = eventArgs.Item as DataCenter;

            if (tappedDataCenter.IsDemo)
            {
                await RecordDataCenterTap(tappedDataCenter);
                return;
            }

            // The chosen entry is stored on the connection service before popping, so it is
            // already current when the previous page resumes.
            _connectionService.CurrentDataCenter = tappedDataCenter;

            // Need a delay for control binding to continue to function after clicking to a new DataCenter.
            await Task.Delay(350);
            await _teamNavigationService.Pop();
        }


        /// <summary>
        /// Only an entry whose name matches DataCenter.Demo is counted. Taps 1 to 4 show nothing.
        /// Tap 5 shows the banner with 3 taps left, and taps 6 and 7 show 2 and 1. Tap 8 keeps the
        /// banner visible and logs a message, leaving the text from tap 7.
        /// </summary>
        private async Task RecordDataCenterTap(DataCenter tappedDataCenter)
        {
            if (tappedDataCenter?.Name == DataCenter.Demo.Name)
            {
                if (_demoModeTappedCount > _tapsNeededForRecordingMode)
                {
                    return;
                }

                _demoModeTappedCount++;

                if (_demoModeTappedCount == _tapsNeededForRecordingMode)
                {
                    IsRecordingModeBannerVisible = true;

                    Logger.Log("Saving DB into files not yet implemented");
                }
                else if (_demoModeTappedCount >= _warningCount)
                {
                    IsRecordingModeBannerVisible = true;
                    var tapsRemaining = _tapsNeededForRecordingMode - _demoModeTappedCount;
                    RecordingModeBannerText = $"Tap Demo Mode {tapsRemaining} more times to save the current DB records into files";
                }
            }
        }

        /// <summary>
        /// Closes the page without changing the current data center.
        /// </summary>
        private async Task CloseCommandAction()
        {
            await _teamNavigationService.Pop();
        }


        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            Logger.Log($"Welcome: {nameof(OnNavigatedFrom)}");
        }


        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Logger.Log($"Welcome: {nameof(OnNavigatedTo)}");
        }


        /// <summary>
        /// Runs before the page appears and matches by name, not by reference, because the list
        /// holds the service's own instances. If no name matches, FirstOrDefault yields null and
        /// the setter keeps the earlier selection.
        /// </summary>
        public void OnNavigatingTo(INavigationParameters parameters)
        {
            Logger.Log($"Welcome: {nameof(OnNavigatingTo)}");
            SelectedDataCenter = DataCenterList
                .FirstOrDefault(x => x.Name == _connectionService.CurrentDataCenter.Name);
        }
    }
}
