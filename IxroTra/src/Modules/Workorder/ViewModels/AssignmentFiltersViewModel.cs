/*
 * Edits the status and scheduled-date filter for the assignment list and saves it to
 * AppSettingService.AssignmentListFilter. Initialize copies the saved filter into the bindable
 * properties and ends with CanApply false. Every later edit runs UpdateCanApply, which compares
 * the edits with that saved filter to decide whether the right (Apply) button is enabled. Statuses
 * are picked on a separate selection-list modal, and OnNavigatedTo reads the returned selection
 * when the user comes back. Closing with unapplied changes asks whether to save or discard them.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.Models.Enums;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class AssignmentFiltersViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        #region Properties

        /// <summary>
        /// The toolkit generates the SelectedStatuses property from this field, and each change
        /// also raises notices for SelectedStatusesDisplay and IsFilterApplied; the generated
        /// setter does not call UpdateCanApply, so every caller that replaces the list calls it.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(SelectedStatusesDisplay))]
        [NotifyPropertyChangedFor(nameof(IsFilterApplied))]
        public List<Status> selectedStatuses = new List<Status>();

        /// <summary>
        /// A date filter counts as applied only when its type is Date; other types such as
        /// TodaysWork leave this false unless a status is selected.
        /// </summary>
        public bool IsFilterApplied => SelectedStatuses.Count > 0 || SelectedDateFilterType == DateFilterType.Date;

        private bool _canApply;

        public bool CanApply
        {
            get { return _canApply; }
            set
            {
                _canApply = value;
                // The right button's can-execute state is refreshed only when Apply becomes
                // enabled, while the property change notice below is raised in both cases.
                if (_canApply)
                {
                    RightButtonCommand.NotifyCanExecuteChanged();
                }

                OnPropertyChanged(nameof(CanApply));
            }
        }

        /// <summary>
        /// Null-conditional, so a null status list yields a null display list instead of throwing.
        /// </summary>
        public List<string> SelectedStatusesDisplay => SelectedStatuses?.Select(x => x.StatusCodeDescription).ToList();

        /// <summary>
        /// Baseline captured in Initialize from the saved setting; UpdateCanApply compares edits
        /// against it, and it is null when no filter was saved.
        /// </summary>
        private AssignmentListFilter _assignmentListFilter;
        private ICommand _clearFiltersCommand;
        private ICommand _clearStatusSelectionsCommand;
        private ICommand _dateFilterTypeChangedCommand;
        private ICommand _openStatusSelectionCommand;
        private DateFilterType _selectedDateFilterType;
        /// <summary>
        /// Both dates start at today's date with no time part; ClearFilters and
        /// DateFilterTypeChanged reset them to the same value.
        /// </summary>
        private DateTime _scheduledDateFrom = DateTime.Now.Date;
        private DateTime _scheduledDateTo = DateTime.Now.Date;
        /// <summary>
        /// Stops the status picker from opening twice; set in GoToStatusSelection and cleared in
        /// Initialize, OnNavigatedTo and Destroy.
        /// </summary>
        private bool _isStatusListOpened;

        public DateFilterType SelectedDateFilterType
        {
            get => _selectedDateFilterType;
            set
            {
                _selectedDateFilterType = value;
                OnPropertyChanged(nameof(SelectedDateFilterType));
                OnPropertyChanged(nameof(IsFilterApplied));
                UpdateCanApply();
            }
        }

        public DateTime ScheduledDateFrom
        {
            get
            {
                return _scheduledDateFrom;
            }

            set
            {
                _scheduledDateFrom = value;
                OnPropertyChanged(nameof(ScheduledDateFrom));
                UpdateCanApply();
            }
        }

        public DateTime ScheduledDateTo
        {
            get
            {
                return _scheduledDateTo;
            }

            set
            {
                _scheduledDateTo = value;
                OnPropertyChanged(nameof(ScheduledDateTo));
                UpdateCanApply();
            }
        }

        public ICommand OpenStatusSelectionCommand => _openStatusSelectionCommand ??= new Command(async () => await GoToStatusSelection());
        public ICommand ClearStatusSelectionsCommand => _clearStatusSelectionsCommand ??= new Command(ClearStatusSelections);
        public ICommand ClearFiltersCommand => _clearFiltersCommand ??= new Command(ClearFilters);
        public ICommand DateFilterTypeChangedCommand => _dateFilterTypeChangedCommand ??= new Command(DateFilterTypeChanged);

        public IKeyBoardHelper KeyBoardHelper { get; set; }
        #endregion

        #region AssignmentFilterViewModel

        public AssignmentFiltersViewModel(
            IAlertPopupService alertPopupService,
            IAppSettingService appSettingService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            ISyncManager syncManager,
            IKeyBoardHelper keyboardHelper) : base(navigationService, teamNavigationService, eventAggregator,
            navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            KeyBoardHelper = keyboardHelper;
        }
        #endregion

        #region RightButton

        /// <summary>
        /// Right button to apply the filters
        /// </summary>
        /// <returns></returns>
        public override bool CanExecuteRightButton()
        {
            return CanApply;
        }
        #endregion

        #region OnApplyButtonClicked
        /// <summary>
        /// Apply Button clicked
        /// </summary>
        /// <returns></returns>
        public override async Task RightButton()
        {
            await ApplyFilters();
        }
        #endregion

        #region OnViewLoaded
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            try
            {
                // The saved filter is copied in on the main thread and cancels with NavigationToken;
                // the property setters raise their change notices from that thread.
                await Task.Run(() => MainThreadHelper.InvokeOnMainThreadAsync(() =>
                {
                    NavigationParameters navigationParameters = parameters as NavigationParameters;
                    _isStatusListOpened = false;

                    // The statuses below are taken by reference from this filter, so
                    // SelectedStatuses and the baseline share one list until a setter replaces it.
                    _assignmentListFilter = AppSettingService.AssignmentListFilter;

                    if (_assignmentListFilter != null)
                    {
                        if (_assignmentListFilter.Statuses != null)
                        {
                            SelectedStatuses = _assignmentListFilter.Statuses;
                        }
                        // A saved date filter of type None is skipped, leaving type None and
                        // today's dates in place.
                        if (_assignmentListFilter.ScheduledDate != null && _assignmentListFilter.ScheduledDate.FilterType != DateFilterType.None)
                        {
                            SelectedDateFilterType = _assignmentListFilter.ScheduledDate.FilterType;
                            ScheduledDateFrom = _assignmentListFilter.ScheduledDate.FromDate;
                            ScheduledDateTo = _assignmentListFilter.ScheduledDate.ToDate;
                        }
                    }

                    // The copied values equal the baseline, so Apply starts disabled whatever the
                    // setters computed while copying.
                    CanApply = false;
                }), NavigationToken.Token);
            }
            catch (TaskCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(AssignmentFiltersViewModel)} - {nameof(Initialize)} - {ex.Message}");
            }
        }
        #endregion

        #region OnNavigatedTo
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            NavigationParameters navigationParameters = parameters as NavigationParameters;
            _isStatusListOpened = false;

            // A selection is read only when returning to this page, not on first arrival, from the
            // list parameters the status modal passes back.
            if (navigationParameters != null && !IsNewNavigation(parameters))
            {
                navigationParameters.TryGetValue("ListParameter", out SelectionListParameters selectionListParameters);

                if (selectionListParameters?.SelectedListItemsForBack is List<object> selectedItems)
                {
                    // Each returned item is cast to Status, so an item of any other type throws;
                    // the new list replaces the property and raises its change notices.
                    SelectedStatuses = new List<Status>(selectedItems.Select(s => (Status)s));
                    UpdateCanApply();
                }
            }
        }
        #endregion

        #region Apply Filters
        /// <summary>
        /// Apply the filters to the WO list
        /// </summary>
        /// <returns></returns>
        private async Task ApplyFilters()
        {
            // When nothing differs from the baseline, the saved filter is left as it is and the
            // page just closes.
            if (CanApply)
            {
                // The saved filter holds the same list instance as SelectedStatuses.
                AssignmentListFilter assignmentListFilter = new AssignmentListFilter
                {
                    Statuses = SelectedStatuses
                };

                // A None type saves no ScheduledDate, which Initialize later reads as no date
                // filter.
                if (SelectedDateFilterType != DateFilterType.None)
                {
                    assignmentListFilter.ScheduledDate = new DateFilter()
                    {
                        FilterType = SelectedDateFilterType,
                        FromDate = _scheduledDateFrom,
                        ToDate = _scheduledDateTo
                    };
                }

                AppSettingService.AssignmentListFilter = assignmentListFilter;
            }
            await TeamNavigationService.Pop(null, true);
        }
        #endregion

        #region Clear Filters
        /// <summary>
        /// Clear the filters on the WO list
        /// </summary>
        private void ClearFilters()
        {
            // Returns every field to its starting state; UpdateCanApply then enables Apply if the
            // saved filter had anything set, e.g. two saved statuses against an empty selection
            // give counts 2 and 0.
            SelectedStatuses = new();
            SelectedDateFilterType = DateFilterType.None;
            ScheduledDateFrom = DateTime.Now.Date;
            ScheduledDateTo = DateTime.Now.Date;
            UpdateCanApply();
            KeyBoardHelper.HideKeyboard();
        }
        #endregion

        #region Date Filter Type Changed
        private void DateFilterTypeChanged()
        {
            // Dates are reset to today only when the saved filter has a scheduled date whose type
            // is not Date; with no saved date filter, or a saved Date range, the current dates are
            // kept.
            if (AppSettingService.AssignmentListFilter?.ScheduledDate != null &&
                AppSettingService.AssignmentListFilter.ScheduledDate.FilterType != DateFilterType.Date)
            {
                ScheduledDateFrom = DateTime.Now.Date;
                ScheduledDateTo = DateTime.Now.Date;

                UpdateCanApply();
            }
        }
        #endregion

        #region Go To Status Selection
        private async Task GoToStatusSelection()
        {
            // Repeated taps before the modal returns are ignored.
            if (!_isStatusListOpened)
            {
                _isStatusListOpened = true;

                NavigationParameters navigationParameters = new NavigationParameters();

                // The current selection seeds the multi-select list, and the company code is
                // passed alongside it.
                SelectionListParameters listParams = new SelectionListParameters
                {
                    SelectionListType = SelectionListType.Status,
                    InitialSelectedItems = SelectedStatuses,
                    IsMultiSelect = true,
                    ListTitle = WorkOrderLocalization.Select_Status,
                    PageModeForLeftButtonType = PageMode.UpdateIsMultiSelectedValues
                };

                navigationParameters.Add("ListParameter", listParams);
                navigationParameters.Add("CompanyCode", AppSettingService.CurrentCompanyCode);

                await TeamNavigationService.PushSelectionListModal(navigationParameters, false, false);
            }
        }
        #endregion

        #region Clear Status Selections
        private void ClearStatusSelections()
        {
            // The generated setter does not run UpdateCanApply, so it is called here.
            SelectedStatuses = new();
            UpdateCanApply();
        }
        #endregion

        #region Update Can Apply
        /// <summary>
        /// Set CanApply flag
        /// </summary>
        /// <returns></returns>
        private void UpdateCanApply()
        {
            // Apply is enabled when either the statuses or the date filter differ from the
            // baseline.
            bool canApply = false;

            List<Status> existingStatusFilters = _assignmentListFilter?.Statuses ?? new List<Status>();

            // Compared by count and membership through Contains, so it relies on Status equality:
            // saved [A, B] and selected [B, A] count as unchanged, [A, C] as changed; duplicates
            // are not told apart, so [A, A] against [A, B] also counts as unchanged.
            if (existingStatusFilters.Count != SelectedStatuses.Count || !SelectedStatuses.All(x => existingStatusFilters.Contains(x)))
            {
                canApply = true;
            }

            DateFilterType existingDateFilterType = _assignmentListFilter?.ScheduledDate?.FilterType ?? DateFilterType.None;

            // Date changes are compared against a saved filter; with none saved, choosing a date
            // filter type other than None or today's work (the page's starting type) enables Apply.
            if (_assignmentListFilter != null || (SelectedDateFilterType != DateFilterType.None && SelectedDateFilterType != DateFilterType.TodaysWork))
            {
                // The date tests run only when the saved type is not None, which also means a
                // saved filter exists before it is dereferenced; dates compare by day only.
                // Example: saved Date range from the 1st to the 5th with To moved to the 6th and
                // the type unchanged, so the third test sets canApply.
                if (existingDateFilterType != SelectedDateFilterType
                    || (existingDateFilterType != DateFilterType.None && _assignmentListFilter.ScheduledDate?.FromDate.Date != _scheduledDateFrom.Date)
                    || (existingDateFilterType != DateFilterType.None && _assignmentListFilter.ScheduledDate?.ToDate.Date != _scheduledDateTo.Date))
                {
                    canApply = true;
                }
            }


            CanApply = canApply;
        }
        #endregion

        #region Alert Action

        private async Task AlertAction(string action)
        {
            // The action string comes from the alert popup; only a value equal to the localized
            // Save label saves, and any other value leaves without saving.
            if (action == IxroTraLocalization.Save)
            {
                await ApplyFilters();
            }
            else
            {
                await GoBack();
            }
        }

        private async Task ExitFilterPage()
        {
            // Unapplied changes bring up a save-or-discard prompt whose buttons both go through
            // AlertAction; otherwise the page closes directly.
            if (CanApply)
            {
                List<AlertButton> alertButtonParams = new()
                {
                    new AlertButton()
                    {
                        ButtonName = IxroTraLocalization.Save,
                        ButtonAction = async (action) => { await AlertAction(action);},
                        ButtonType = AlertButtonType.Save
                    },
                    new AlertButton()
                    {
                        ButtonName = IxroTraLocalization.Discard,
                        ButtonAction = async (action) => { await AlertAction(action); },
                        ButtonType = AlertButtonType.Discard
                    }
                };

                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes, IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, alertButtonParams);
            }
            else
            {
                await GoBack();
            }
        }
        #endregion

        #region Close
        /// <summary>
        /// The close icon goes through the unsaved-changes check instead of closing at once.
        /// </summary>
        public override async Task CloseImageClicked()
        {
            await ExitFilterPage();
        }
        #endregion

        #region Destroy
        public override void Destroy()
        {
            base.Destroy();

            // Cleared so that a later visit can open the status picker.
            _isStatusListOpened = false;
        }
        #endregion

        #region Dispose
        public override void Dispose()
        {
            base.Dispose();
            // Drops the baseline reference; the filter stored in AppSettingService is not changed.
            _assignmentListFilter = null;
        }
        #endregion
    }
}
