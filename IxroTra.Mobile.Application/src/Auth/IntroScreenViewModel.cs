/*
 * View model for an intro screen that exposes three commands bound from the view: sign in, enter
 * demo mode, and a tap counter that opens environment selection after enough taps. The constructor
 * passes the Prism navigation service to the team navigation service, so later pushes go through
 * it. The connection service's current data center is shared state. Demo mode sets it to Demo,
 * OnNavigatingTo swaps Demo back to North America when the screen is navigated to again, and
 * sign-in re-resolves it from the available list. DemoModeService is filled by Unity property
 * injection after construction.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Mvvm;
using Prism.Navigation;
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.Services.Interfaces;
using Unity.Attributes;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace IxroTra.Mobile.Application.Auth
{
    public class IntroScreenViewModel : BindableBase, INavigationAware
    {
        private readonly IConnectionService _connectionService;
        private readonly ITeamNavigationService _teamNavigationService;
        /// <summary>
        /// Number of taps that triggers the push: the fourth tap on the command opens environment
        /// selection.
        /// </summary>
        private readonly int _tapsNeededForEnvironmentSelectionScreen = 4;

        /// <summary>
        /// Counts taps toward the threshold and returns to zero once the pushed page's await
        /// completes.
        /// </summary>
        private int _environmentSelectionTapCount;

        private IDemoModeService _demoModeService;
        private System.Windows.Input.ICommand _demoModeCommand;
        private System.Windows.Input.ICommand _signInCommand;
        private System.Windows.Input.ICommand _goToEnvironmentSelectionCommand;
        private bool _isSelected;

        public IntroScreenViewModel(INavigationService navigationService, ITeamNavigationService teamNavigationService, IConnectionService connectionService)
        {
            _teamNavigationService = teamNavigationService;
            // Must be assigned before any command runs, because every push below goes through the
            // team navigation service.
            _teamNavigationService.PrismNavigationService = navigationService;
            _connectionService = connectionService;

            // Starts true; the sign-in and demo actions each clear it before doing their work.
            IsSelected = true;

            DemoModeCommand = new Command(async () => await DemoModeCommandAction());
            SignInCommand = new Command(async () => await SignInCommandAction());
            GoToEnvironmentSelectionCommand = new Command(async () => await GoToEnvironmentSelectionCommandAction());
        }

        /// <summary>
        /// Injected as a property rather than through the constructor, so it is null until Unity
        /// sets it. DemoModeCommandAction calls it without a check.
        /// </summary>
        [Dependency]
        public IDemoModeService DemoModeService
        {
            get => _demoModeService;
            set
            {
                if (Equals(_demoModeService, value)) return;
                _demoModeService = value;
                OnPropertyChanged(PropertyChangeArgs.DemoModeService);
            }
        }

        public System.Windows.Input.ICommand DemoModeCommand
        {
            get => _demoModeCommand;
            set
            {
                if (Equals(_demoModeCommand, value)) return;
                _demoModeCommand = value;
                OnPropertyChanged(PropertyChangeArgs.DemoModeCommand);
            }
        }

        public System.Windows.Input.ICommand SignInCommand
        {
            get => _signInCommand;
            set
            {
                if (Equals(_signInCommand, value)) return;
                _signInCommand = value;
                OnPropertyChanged(PropertyChangeArgs.SignInCommand);
            }
        }

        public System.Windows.Input.ICommand GoToEnvironmentSelectionCommand
        {
            get => _goToEnvironmentSelectionCommand;
            set
            {
                if (Equals(_goToEnvironmentSelectionCommand, value)) return;
                _goToEnvironmentSelectionCommand = value;
                OnPropertyChanged(PropertyChangeArgs.GoToEnvironmentSelectionCommand);
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value) return;
                _isSelected = value;
                OnPropertyChanged(PropertyChangeArgs.IsSelected);
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            // Runs on the main thread. If the current data center is Demo (compared by name), it
            // is replaced with the available entry named North America. First throws if no such
            // entry exists.
            Device.BeginInvokeOnMainThread(() =>
            {
                var datacenters = this._connectionService.GetAvailableDataCenters();

                if (this._connectionService.CurrentDataCenter.Name == DataCenter.Demo.Name)
                    this._connectionService.CurrentDataCenter = datacenters.First(x => x.Name == "North America");
            });
        }

        private async Task GoToEnvironmentSelectionCommandAction()
        {
            // With the threshold at 4, taps 1 to 3 only count. Tap 4 pushes and awaits. A tap
            // during that await raises the count to 5, which matches nothing, and later taps
            // return here until the reset.
            if (this._environmentSelectionTapCount > this._tapsNeededForEnvironmentSelectionScreen)
                return;

            this._environmentSelectionTapCount++;

            if (this._environmentSelectionTapCount == this._tapsNeededForEnvironmentSelectionScreen)
            {
                await this._teamNavigationService.PushToEnvironmentSelection();
                // Reset happens only after the push completes, so taps made while it is pending
                // are absorbed by the guard above.
                this._environmentSelectionTapCount = 0;
            }
        }

        private async Task SignInCommandAction()
        {
            IsSelected = false;

            var datacenters = this._connectionService.GetAvailableDataCenters();
            var currentDataCenter = this._connectionService.CurrentDataCenter.Name;
            // Replaces the current data center with the entry of the same name from the available
            // list. First throws if that name is not listed.
            this._connectionService.CurrentDataCenter = datacenters.First(x => x.Name == currentDataCenter);

            await this._teamNavigationService.PushLoginModal(false);
        }

        private async Task DemoModeCommandAction()
        {
            IsSelected = false;

            // Demo is set before EnterDemoMode runs, which is why OnNavigatingTo later checks for
            // it.
            this._connectionService.CurrentDataCenter = DataCenter.Demo;
            await DemoModeService.EnterDemoMode();
        }
    }
}
