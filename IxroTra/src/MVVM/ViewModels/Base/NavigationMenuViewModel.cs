/*
 * Backs the app's hamburger menu: turns a tapped menu label into navigation, logout or an external
 * link, and exposes the permission flags and company name the menu binds to. NavigateCommand feeds
 * each tap into Navigate, which compares the label with localized strings, hides the menu, then
 * pushes a page through the team navigation service on the main thread. CanNavigate is a shared
 * busy flag that Navigate and the sign-out confirmation handler both check and set, so a second
 * tap while one is running is dropped. Permission flags start from the app settings and are
 * rebuilt whenever a profile sync event arrives.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.Internals;
using Prism.Commands;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.Helpers;
using IxroTra.Strings;
using Microsoft.Maui.Graphics;
using Brimeto.Firebase;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.Models;
using Prism.Events;

namespace IxroTra.MVVM.ViewModels.Base
{
    public partial class NavigationMenuViewModel : ObservableObject, INavigationMenuViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Created on first read of NavigateCommand and reused afterwards.
        /// </summary>
        private DelegateCommand<string> _navigateCommand;
        private readonly ITeamNavigationService _teamNavigationService;
        private readonly IHandleAppLifecycleService _handleAppLifecycleService;
        private readonly ILogger _logger;
        private readonly ISyncManager _syncManager;
        /// <summary>
        /// Supplied from outside; every caller null-checks it, so leaving it unset just skips
        /// hiding the menu.
        /// </summary>
        public Action HideMenu { get; set; }

        #region Desired Permission Features

        /// <summary>
        /// Raised after a profile sync has completed and the permissions were refreshed
        /// </summary>
        public event Action PermissionUpdated;
        /// <summary>
        /// The toolkit generates IsDemoMode from this field and also raises change notifications
        /// for the two permission flags that read it.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanViewTimeKeeping))]
        [NotifyPropertyChangedFor(nameof(CanCreateNewWorkOrder))]
        public bool isDemoMode;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanViewTimeKeeping))]
        [NotifyPropertyChangedFor(nameof(CanCreateNewWorkOrder))]
        public UserPermission userPermission;
        #endregion Desired Permission Features

        public bool MenuItemSelected { get; set; }

        public string CurrentUserName => AppSettingsService.CurrentUserName;

        /// <summary>
        /// The generated AppSettingsService property is the single source for the user name,
        /// company name and selected menu read below.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CompanyName))]
        [NotifyPropertyChangedFor(nameof(UserPermission))]
        public IAppSettingService appSettingsService;

        public bool HasSettingsSection { get; set; }
        public bool HasCompanyNameSection { get; set; }
        public string DataCenterEnvironment { get; set; }
        public string DataCenterRegionName { get; set; }
        /// <summary>
        /// Busy flag: false while a navigation or sign-out action is running, so further taps are
        /// ignored.
        /// </summary>
        public bool CanNavigate { get; set; }

        public bool CanViewTimeKeeping
        {
            // && binds tighter than ||, so demo mode alone grants access; outside demo mode a null
            // UserPermission gives false rather than throwing.
            get => IsDemoMode || UserPermission != null && UserPermission.CanViewTimekeeping;
        }

        public bool CanCreateNewWorkOrder
        {
            get => IsDemoMode || UserPermission != null && UserPermission.CanAddWorkOrder;
        }

        private readonly IEventAggregator _eventAggregator;


        /// <summary>
        /// Each execution awaits Navigate with the tapped label.
        /// </summary>
        public DelegateCommand<string> NavigateCommand => _navigateCommand ?? (_navigateCommand = new DelegateCommand<string>(async a => await Navigate(a)));

        public string CompanyName => AppSettingsService.CurrentCompanyName;

        /// <summary>
        /// Reads and writes go through app settings, so the selection is kept there rather than
        /// only on this instance.
        /// </summary>
        public string SelectedMenu
        {
            get => AppSettingsService.SelectedMenu;
            set
            {
                selectedMenu = value;
                AppSettingsService.SelectedMenu = value;
                OnPropertyChanged(nameof(SelectedMenu));
            }
        }
        public IAlertPopupService AlertPopupService { get; set; }
        private string selectedMenu = IxroTraLocalization.HamburgerMenu_OpenAssignments;

        public NavigationMenuViewModel(INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IHandleAppLifecycleService handleAppLifecycleService,
            ILogger logger,
            IAppSettingService appSettingsService,
            ISyncManager syncManager,
            IEventAggregator eventAggregator,
            IAlertPopupService alertPopupService)
        {
            CanNavigate = true;
            _teamNavigationService = teamNavigationService;
            // Gives the team navigation service the Prism navigator it pushes pages with.
            _teamNavigationService.PrismNavigationService = navigationService;
            _handleAppLifecycleService = handleAppLifecycleService;
            _logger = logger;
            // Assigned before the reads below, which go through the generated property.
            AppSettingsService = appSettingsService;
            _syncManager = syncManager;
            _eventAggregator = eventAggregator;

            IsDemoMode = AppSettingsService.AppInDemoMode;

            // Permissions are refreshed later in OnProfileSyncCompleted whenever this event is
            // published.
            _eventAggregator.GetEvent<ProfileSyncSuccessfulEvent>().Subscribe(OnProfileSyncCompleted);

            UserPermission = new UserPermission(appSettingsService.CurrentAuthorities);

            AlertPopupService = alertPopupService;
        }

        /// <summary>
        /// Ignores every sync key except ProfileV2, so other sync completions leave permissions as
        /// they are.
        /// </summary>
        private void OnProfileSyncCompleted(SyncKey syncKey)
        {
            if (syncKey == SyncKey.ProfileV2)
            {
                // Bound properties are updated on the main thread because the event may arrive
                // from another thread.
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    // A new UserPermission is built from the authorities the sync just stored.
                    UserPermission = new UserPermission(AppSettingsService.CurrentAuthorities);
                    OnPropertyChanged(nameof(CompanyName));
                    // Raised explicitly as well, whether or not the UserPermission setter reported
                    // a change.
                    OnPropertyChanged(nameof(CanViewTimeKeeping));
                    OnPropertyChanged(nameof(CanCreateNewWorkOrder));
                    // Raised last, so handlers already see the refreshed permissions.
                    PermissionUpdated?.Invoke();
                });
            }
        }

        private async Task DoLogout()
        {
            _logger.Log($"Log out");
            // Demo mode is cleared only after the lifecycle service's logout finishes, so the two
            // permission flags then fall back to the user's permissions.
            await _handleAppLifecycleService.OnLogout().ConfigureAwait(false);
            IsDemoMode = false;
        }
        /// <summary>
        /// Handles both buttons of the sign-out warning and uses the same busy flag as Navigate.
        /// The comparison ignores case, so only the sign-out button logs out; Cancel, or any other
        /// name, starts a background push of pending changes instead.
        /// </summary>
        private async Task AlertAction(string action)
        {
            if(CanNavigate)
            {
                CanNavigate = false;
                if (action.ToLower() == IxroTraLocalization.SignOut.ToLower())
                {
                    await DoLogout();
                }
                else
                {
                    _syncManager.StartBackgroundPush();
                }
                CanNavigate = true;
            }
        }
 
       
      
        private async Task Navigate(string selectedItem)
        {
            // Drops a tap while another action is running; the flag is reset at the end of the
            // method.
            if (!CanNavigate) { return; }
            CanNavigate = false;
            // Labels are compared with the localized strings, so a null or unknown label matches
            // no branch and just resets the flag.
            if (IxroTraLocalization.HamburgerMenu_OpenAssignments.Equals(selectedItem))
            {
                CrashAnalytics.Instance?.LogEvent("HamburgerMenu.OpenAssignmentsTapped");
                // Each branch runs its work on a background task but marshals both steps to the
                // main thread: the menu is hidden first, then the page is pushed.
                await Task.Run(async () =>
                {
                    if(HideMenu!= null)
                        await MainThreadHelper.InvokeOnMainThreadAsync(() => HideMenu());
                    // true opens the user's own assignments; the next branch passes false for
                    // other assignments.
                    await MainThreadHelper.InvokeOnMainThreadAsync(async () => await _teamNavigationService.PushLandingPage(true));
                });
            }
            else if (IxroTraLocalization.HamburgerMenu_OtherAssignments.Equals(selectedItem))
            {
                CrashAnalytics.Instance?.LogEvent("HamburgerMenu.OtherAssignmentsTapped");
                await Task.Run(async () =>
                {
                    if (HideMenu != null)
                        await MainThreadHelper.InvokeOnMainThreadAsync(() => HideMenu());
                    await MainThreadHelper.InvokeOnMainThreadAsync(async () => await _teamNavigationService.PushLandingPage(false));
                });
            }
            else if (IxroTraLocalization.HamburgerMenu_NewWorkOrder.Equals(selectedItem))
            {
                CrashAnalytics.Instance?.LogEvent("HamburgerMenu.NewWorkOrderTapped");
                await Task.Run(async () =>
                {
                    if (HideMenu != null)
                        await MainThreadHelper.InvokeOnMainThreadAsync(() => HideMenu());

                    await MainThreadHelper.InvokeOnMainThreadAsync(async () => await _teamNavigationService.PushNewWorkOrderPage());
                });
            }
            else if (IxroTraLocalization.HamburgerMenu_Timekeeping.Equals(selectedItem))
            {
                CrashAnalytics.Instance?.LogEvent("HamburgerMenu.Timekeeping");
                await Task.Run(async () =>
                {
                    if (HideMenu != null)
                        await MainThreadHelper.InvokeOnMainThreadAsync(() => HideMenu());

                    await MainThreadHelper.InvokeOnMainThreadAsync(async () => await _teamNavigationService.PushTimkeepingPage());
                });
            }
            else if (IxroTraLocalization.HamburgerMenu_Proposal.Equals(selectedItem))
            {
                // Only logs the tap; no navigation follows.
                CrashAnalytics.Instance?.LogEvent("HamburgerMenu.ProposalTapped");
            }
            else if (IxroTraLocalization.HamburgerMenu_SuggestionBox.Equals(selectedItem))
            {
                CrashAnalytics.Instance?.LogEvent("HamburgerMenu.SuggestionBoxTapped");
                await Task.Run(async () =>
                {
                    if (HideMenu != null)
                        await MainThreadHelper.InvokeOnMainThreadAsync(() => HideMenu());

                    // Opens the feedback address in the system's handler for the URI.
                    await MainThreadHelper.InvokeOnMainThreadAsync(async () => await Launcher.OpenAsync(new Uri("https://feedback.example")));
                });
            }
            else if (IxroTraLocalization.HamburgerMenu_Profile.Equals(selectedItem))
            {
                // Only logs the tap, as does the account settings branch below.
                CrashAnalytics.Instance?.LogEvent("HamburgerMenu.ProfileTapped");
            }
            else if (IxroTraLocalization.HamburgerMenu_AccountSettings.Equals(selectedItem))
            {
                CrashAnalytics.Instance?.LogEvent("HamburgerMenu.AccountSettingsTapped");
            }
            else if (IxroTraLocalization.HamburgerMenu_About.Equals(selectedItem))
            {
                CrashAnalytics.Instance?.LogEvent("HamburgerMenu.AboutTapped");
                await Task.Run(async () =>
                {
                    if (HideMenu != null)
                        await MainThreadHelper.InvokeOnMainThreadAsync(() => HideMenu());

                    await MainThreadHelper.InvokeOnMainThreadAsync(async () => await _teamNavigationService.PushAboutPage());
                });
            }
            else if (IxroTraLocalization.SignOut.Equals(selectedItem) || IxroTraLocalization.HamburgerMenu_ExitDemoMode.Equals(selectedItem))
            {
                CrashAnalytics.Instance?.LogEvent("HamburgerMenu.SignOutTapped");
                // In demo mode the && stops before CheckIfAnyPending is called, so demo exits
                // always log out directly. Otherwise, pending unsynced changes make the user
                // confirm first.
                if (!AppSettingsService.AppInDemoMode && await _syncManager.CheckIfAnyPending())
                {
                    if (HideMenu != null)
                        await MainThreadHelper.InvokeOnMainThreadAsync(() => HideMenu());
                    // Both buttons route to AlertAction, which decides from the pressed button's
                    // name whether to log out or push changes.
                    var alertButtons = new List<AlertButton>
                    {
                        new AlertButton()
                        {
                            ButtonName = IxroTraLocalization.SignOut,
                            ButtonAction = async action => await AlertAction(action),
                            ButtonType = AlertButtonType.Positive
                        },
                        new AlertButton()
                        {
                            ButtonName = IxroTraLocalization.Cancel,
                            ButtonAction = async action => await AlertAction(action),
                            ButtonType = AlertButtonType.Cancel
                        }
                    };
                    await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.SignOut_Warning_Title, IxroTraLocalization.SignOut_Warning_Message, alertButtons);
                }
                else
                {
                    if (HideMenu != null)
                        await MainThreadHelper.InvokeOnMainThreadAsync(() => HideMenu());
                    await DoLogout();
                }
            }
            // Reached after every branch, including those that only log.
            CanNavigate = true;
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// Re-declares PropertyChanged so handlers added through either declaration attach to the
        /// same toolkit event.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged
        {
            add => base.PropertyChanged += value;
            remove => base.PropertyChanged -= value;
        }
        /// <summary>
        /// With no argument, CallerMemberName fills in the calling member's name before it is
        /// forwarded to the toolkit.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        public void OpenSyncPercentageSnackbar()
        {
            // Publishes only while the initial sync runs and is below 100 percent; at 100 percent,
            // or with no sync running, nothing is sent.
            if (AppSettingsService.IsInitialSyncInProgress && AppSettingsService.SyncProgressPercentage < 100)
            {
                _eventAggregator.GetEvent<HamburgerMenuClosed>().Publish();
            }
        }

        public void CloseSyncPercentageSnackbar()
        {
            // Publishes with no condition, unlike the method above.
            _eventAggregator.GetEvent<HamburgerMenuOpened>().Publish();
        }
    }
}
