/*
 * Drives a pick-list page where a user chooses one or several items while creating or editing a
 * record. Each SelectionListType gets a settings object from ISelectionListSettingsFactory.
 * OnNavigatingTo reads the incoming SelectionListParameters and resolves those settings. It then
 * copies the settings' display options onto bindable properties, asks the settings for rows and
 * marks the initial selection. Taps arrive through ItemSelectedCommand or
 * MultiSelectItemSelectedCommand, and CloseSelectionList then pops the modal with the result, runs
 * the settings' own selection command, or pushes a secondary list. CanNavigate guards each
 * navigation against a second concurrent one, and isLoaded blocks single-select closing until
 * configuration has finished.
 */
namespace IxroTra.Mobile.Common.ViewModels
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Prism.Commands;
    using Prism.Events;
    using Prism.Navigation;
    using IxroTra.Mobile.Common.Events;
    using IxroTra.Mobile.Common.Models;
    using IxroTra.Mobile.Common.Services;
    using IxroTra.Mobile.Common.Services.Interfaces;
    using IxroTra.Mobile.Common.Services.Navigation;
    using IxroTra.Mobile.Common.Views.Controls.TeamNavigationBar;
    using IxroTra.Models;
    using IxroTra.Strings;
    using Xamarin.Forms;

    /// <summary>
    /// Selection list used when creating or editing items.
    /// </summary>
    public class SelectionListViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>, IConfirmDeepLinkNavigationAsync
    {
        private DelegateCommand _refreshingCommand;
        /// <summary>
        /// Settings resolved for the current listType. The update and refresh commands read this
        /// field when they run, and ConfigureSelectionListSettings returns the same object, which
        /// is then stored in selectionListSettings.
        /// </summary>
        private ISelectionListSettings listSettings;
        private ISelectionListSettingsFactory selectionListSettingsFactory;
        private DelegateCommand backCommand;
        private DelegateCommand<object> multiSelectItemSelectedCommand;
        private DelegateCommand<object> itemSelectedCommand;
        private DelegateCommand completeCommand;
        private DelegateCommand updateListCommand;
        private DelegateCommand<object> _secondarySelectionNavigationCommand;
        private string selectionListTitle;
        private string selectionListSubtitle;
        private Func<object, string, bool> searchPredicate;
        private bool isEmptySearchResults;
        private bool isMultiSelect;
        private bool isGrouped;
        private bool showExpanded;
        /// <summary>
        /// Search starts visible; ConfigureSelectionListSettings and SelectInitialItems overwrite
        /// it from the settings and from whether rows remain.
        /// </summary>
        private bool isSearchVisible = true;
        private string searchPlaceHolder;
        private string emptyListPlaceHolder;
        private double itemHeight;
        private DataTemplate itemTemplate;
        private bool isRightButtonVisible;
        private LeftButtonType leftButtonType;
        private bool showSelectedItemSection;
        private bool showSecondarySelectedItemSection;
        private bool isSubSelectionNaviagationRequired;
        private string secondarySelectedItemSectionHeader;
        private string selectedItemSectionHeader;
        private string listHeader;
        private bool isFooterButtonVisibile;
        private bool isRefreshing;
        private string primaryColumnName;
        private string secondaryColumnName;
        private DataTemplate headerTemplate;
        private int headerHeight;
        private string footerButtonName;
        /// <summary>
        /// Backing field for SelectedItem. CloseSelectionList and NavigateToSelectionList read and
        /// write it directly, so those paths skip the setter's null and expander checks and raise
        /// no change notification.
        /// </summary>
        private SelectableListItemViewModel selectedItem;
        private string selectedParamForBack;
        /// <summary>
        /// Starts as an empty list so IsItemSelectionUpdated, OnSleep and CloseSelectionList can
        /// enumerate it before the first load completes.
        /// </summary>
        private List<SelectableListItemViewModel> itemSource = new List<SelectableListItemViewModel>();
        /// <summary>
        /// Type used to resolve settings. It is taken from the list parameters, or from
        /// PrimarySelectionListType when a back navigation returns to this page; it keeps its
        /// previous value when neither is supplied.
        /// </summary>
        private SelectionListType listType;
        /// <summary>
        /// False while OnNavigatingTo is configuring and after a close starts; OnSingleItemSelected
        /// closes the page only when it is true.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Items selected when the page opened, taken from InitialSelectedItems. The multi-select
        /// confirm button compares against it, and a cancelled multi-select returns it unchanged.
        /// </summary>
        private IList originalSelections;
        private IList visibleItems;
        /// <summary>
        /// Set once a close begins and never reset here; OnSyncChanged checks it.
        /// </summary>
        private bool isLeaving;
        /// <summary>
        /// Parameters of the latest OnNavigatingTo. Every close and push reads from them, so they
        /// must be set before any command runs.
        /// </summary>
        private INavigationParameters navParameters;
        /// <summary>
        /// Result of ConfigureSelectionListSettings. It supplies PrimarySelectionListType and
        /// SecondarySelectionListType for navigation and is destroyed in Destroy.
        /// </summary>
        private ISelectionListSettings selectionListSettings;
        /// <summary>
        /// Incoming list parameters. SelectInitialItems and the footer logic read their
        /// SelectionListType, which can differ from listType after a back navigation.
        /// </summary>
        private SelectionListParameters listParameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectionListViewModel" /> class.
        /// </summary>
        /// <param name="navigationService">The application navigation service.</param>
        /// <param name="teamNavigationService">The team navigation service.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="navigationMenuViewModel">The navigation menu for the application.</param>
        /// <param name="logger">Instance of an ILogger service implementation.</param>
        /// <param name="selectionListSettingsFactory">SelectionList Settings Factory.</param>
        public SelectionListViewModel(
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            ISelectionListSettingsFactory selectionListSettingsFactory)
            : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger)
        {
            this.SelectionListSettingsFactory = selectionListSettingsFactory;
        }

        public DelegateCommand RefreshingCommand
        {
            get
            {
                // Built on first read and reused afterwards, so every binding shares one command
                // instance.
                return this._refreshingCommand ?? (this._refreshingCommand = new DelegateCommand(() => this.DoRefreshList()));
            }
        }

        /// <summary>
        /// Gets or sets the selection list settings factory.
        /// </summary>
        public ISelectionListSettingsFactory SelectionListSettingsFactory
        {
            get
            {
                return this.selectionListSettingsFactory;
            }

            set
            {
                // Same guard as the other setters in this class: assigning an equal value raises
                // no notification.
                if (Equals(this.selectionListSettingsFactory, value))
                {
                    return;
                }

                this.selectionListSettingsFactory = value;
                this.RaisePropertyChanged(nameof(this.SelectionListSettingsFactory));
            }
        }

        /// <summary>
        /// Gets the back command.
        /// </summary>
        public ICommand BackCommand => this.backCommand ?? (this.backCommand =
            new DelegateCommand(async () => await this.CloseSelectionList(true, true)));

        /// <summary>
        /// Gets the multiselect item selected command.
        /// </summary>
        public ICommand MultiSelectItemSelectedCommand => this.multiSelectItemSelectedCommand ??
            (this.multiSelectItemSelectedCommand = new DelegateCommand<object>(this.OnMutliSelectItemSelected));

        /// <summary>
        /// Gets the item selected command.
        /// </summary>
        public ICommand ItemSelectedCommand => this.itemSelectedCommand ??
            (this.itemSelectedCommand = new DelegateCommand<object>(
               async item => await this.OnSingleItemSelected(item)));

        /// <summary>
        /// Gets the complete command.
        /// </summary>
        public ICommand CompleteCommand => this.completeCommand ?? (this.completeCommand =
            new DelegateCommand(async () => await this.CloseSelectionList(false, false)));

        /// <summary>
        /// Gets the update list command.
        /// </summary>
        public ICommand UpdateListCommand => this.updateListCommand ?? (this.updateListCommand =
            new DelegateCommand(async () =>
            {
                  // Reads listSettings when the command runs, not when it is created, so it
                  // reloads with the settings resolved last. PopulateItemSource does nothing when
                  // that field is null.
                  await this.PopulateItemSource(this.listSettings);
            }));

        /// <summary>
        /// Gets the secondary selection navigation command.
        /// </summary>
        public ICommand SecondarySelectionNavigationCommand => this._secondarySelectionNavigationCommand ?? (this._secondarySelectionNavigationCommand = new DelegateCommand<object>(async (object selectedItem) => await this.NavigateToSelectionList(selectedItem)));

        /// <summary>
        /// Gets a command that is executed when the user selects the footer button.
        /// </summary>
        public ICommand FooterButtonCommand => new DelegateCommand(async () => await this.OnFooterButtonClicked());

        /// <summary>
        /// Gets the item source.
        /// </summary>
        public List<SelectableListItemViewModel> ItemSource
        {
            get
            {
                return this.itemSource;
            }

            private set
            {
                if (Equals(this.itemSource, value))
                {
                    return;
                }

                this.itemSource = value;
                // IsEmptySource, ListHasItems and ShowSelectableItems are computed from ItemSource
                // and have no setters, so they are raised here or bound views would not refresh.
                // The command name is raised as well so its binding is re-read.
                this.RaisePropertyChanged(nameof(this.MultiSelectItemSelectedCommand));
                this.RaisePropertyChanged(nameof(this.IsEmptySource));
                this.RaisePropertyChanged(nameof(this.ListHasItems));
                this.RaisePropertyChanged(nameof(this.ShowSelectableItems));
                this.RaisePropertyChanged(nameof(this.ItemSource));
            }
        }

        /// <summary>
        /// Gets or sets the selection list title.
        /// </summary>
        public string SelectionListTitle
        {
            get
            {
                return this.selectionListTitle;
            }

            set
            {
                // Ordinal comparison, so a change that only alters letter case still counts as a
                // new value and notifies.
                if (string.Equals(this.selectionListTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.selectionListTitle = value;
                this.RaisePropertyChanged(nameof(this.SelectionListTitle));
            }
        }

        /// <summary>
        /// Gets or sets the selection list subtitle.
        /// </summary>
        public string SelectionListSubtitle
        {
            get
            {
                return this.selectionListSubtitle;
            }

            set
            {
                if (string.Equals(this.selectionListSubtitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.selectionListSubtitle = value;
                this.RaisePropertyChanged(nameof(this.SelectionListSubtitle));
            }
        }

        /// <summary>
        /// Gets or sets the search predicate.
        /// </summary>
        public Func<object, string, bool> SearchPredicate
        {
            get
            {
                return this.searchPredicate;
            }

            set
            {
                if (Equals(this.searchPredicate, value))
                {
                    return;
                }

                this.searchPredicate = value;
                this.RaisePropertyChanged(nameof(this.SearchPredicate));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the search results are empty.
        /// </summary>
        public bool IsEmptySearchResults
        {
            get
            {
                return this.isEmptySearchResults;
            }

            set
            {
                if (this.isEmptySearchResults == value)
                {
                    return;
                }

                this.isEmptySearchResults = value;
                // The three derived flags depend on this value. For example, an empty ItemSource
                // gives IsEmptySource true while this is false, and false once it becomes true.
                this.RaisePropertyChanged(nameof(this.IsEmptySource));
                this.RaisePropertyChanged(nameof(this.ListHasItems));
                this.RaisePropertyChanged(nameof(this.ShowSelectableItems));
                this.RaisePropertyChanged(nameof(this.IsEmptySearchResults));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the source is empty.
        /// </summary>
        public bool IsEmptySource => !this.IsEmptySearchResults && (this.ItemSource == null || this.ItemSource.Count == 0);

        /// <summary>
        /// Gets a value indicating whether the list has items.
        /// </summary>
        public bool ListHasItems => !this.IsEmptySource && !this.IsEmptySearchResults;

        /// <summary>
        /// Gets a value indicating whether the selectable items should be shown.
        /// </summary>
        public bool ShowSelectableItems => this.ShowSelectedItemSection && this.ListHasItems;

        /// <summary>
        /// Gets or sets a value indicating whether the list allows multi selects.
        /// </summary>
        public bool IsMultiSelect
        {
            get
            {
                return this.isMultiSelect;
            }

            set
            {
                if (this.isMultiSelect == value)
                {
                    return;
                }

                this.isMultiSelect = value;
                this.RaisePropertyChanged(nameof(this.IsMultiSelect));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the listview is grouped.
        /// </summary>
        public bool IsGrouped
        {
            get
            {
                return this.isGrouped;
            }

            set
            {
                if (this.isGrouped == value)
                {
                    return;
                }

                this.isGrouped = value;
                this.RaisePropertyChanged(nameof(this.IsGrouped));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the list groups are expanded on load.
        /// </summary>
        public bool ShowExpanded
        {
            get
            {
                return this.showExpanded;
            }

            set
            {
                if (this.showExpanded == value)
                {
                    return;
                }

                this.showExpanded = value;
                this.RaisePropertyChanged(nameof(this.ShowExpanded));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the search is visible for this list.
        /// </summary>
        public bool IsSearchVisible
        {
            get
            {
                return this.isSearchVisible;
            }

            set
            {
                if (this.isSearchVisible == value)
                {
                    return;
                }

                this.isSearchVisible = value;
                this.RaisePropertyChanged(nameof(this.IsSearchVisible));
            }
        }

        /// <summary>
        /// Gets or sets the search placeholder.
        /// </summary>
        public string SearchPlaceHolder
        {
            get
            {
                return this.searchPlaceHolder;
            }

            set
            {
                if (string.Equals(this.searchPlaceHolder, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.searchPlaceHolder = value;
                this.RaisePropertyChanged(nameof(this.SearchPlaceHolder));
            }
        }

        /// <summary>
        /// Gets or sets the empty list placeholder.
        /// </summary>
        public string EmptyListPlaceHolder
        {
            get
            {
                return this.emptyListPlaceHolder;
            }

            set
            {
                if (string.Equals(this.emptyListPlaceHolder, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.emptyListPlaceHolder = value;
                this.RaisePropertyChanged(nameof(this.EmptyListPlaceHolder));
            }
        }

        /// <summary>
        /// Gets or sets the height of the items in the ListView.
        /// </summary>
        public double ItemHeight
        {
            get
            {
                return this.itemHeight;
            }

            set
            {
                // Exact double comparison; any numeric difference counts as a change.
                if (this.itemHeight == value)
                {
                    return;
                }

                this.itemHeight = value;
                this.RaisePropertyChanged(nameof(this.ItemHeight));
            }
        }

        /// <summary>
        /// Gets or sets the item template.
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get
            {
                return this.itemTemplate;
            }

            set
            {
                if (Equals(this.itemTemplate, value))
                {
                    return;
                }

                this.itemTemplate = value;
                this.RaisePropertyChanged(nameof(this.ItemTemplate));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the right button (used for multiselects) should be shown.
        /// </summary>
        public bool IsRightButtonVisible
        {
            get
            {
                return this.isRightButtonVisible;
            }

            set
            {
                if (this.isRightButtonVisible == value)
                {
                    return;
                }

                this.isRightButtonVisible = value;
                this.RaisePropertyChanged(nameof(this.IsRightButtonVisible));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the location of the back button, if one is present.
        /// </summary>
        public LeftButtonType LeftButtonType
        {
            get
            {
                return this.leftButtonType;
            }

            set
            {
                if (this.leftButtonType == value)
                {
                    return;
                }

                this.leftButtonType = value;
                this.RaisePropertyChanged(nameof(this.LeftButtonType));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the selected item section should be shown.
        /// </summary>
        public bool ShowSelectedItemSection
        {
            get
            {
                return this.showSelectedItemSection;
            }

            set
            {
                if (this.showSelectedItemSection == value)
                {
                    return;
                }

                this.showSelectedItemSection = value;
                // ShowSelectableItems is derived from this flag and has no setter, so it is raised
                // here as well.
                this.RaisePropertyChanged(nameof(this.ShowSelectableItems));
                this.RaisePropertyChanged(nameof(this.ShowSelectedItemSection));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the selected secondary item section should be shown.
        /// </summary>
        public bool ShowSecondarySelectedItemSection
        {
            get
            {
                return this.showSecondarySelectedItemSection;
            }

            set
            {
                if (this.showSecondarySelectedItemSection == value)
                {
                    return;
                }

                this.showSecondarySelectedItemSection = value;
                this.RaisePropertyChanged(nameof(this.ShowSecondarySelectedItemSection));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the item has subselection that requires navigation.
        /// </summary>
        public bool IsSubSelectionNavigationRequired
        {
            get
            {
                return this.isSubSelectionNaviagationRequired;
            }

            set
            {
                if (this.isSubSelectionNaviagationRequired == value)
                {
                    return;
                }

                this.isSubSelectionNaviagationRequired = value;
                this.RaisePropertyChanged(nameof(this.IsSubSelectionNavigationRequired));
            }
        }

        /// <summary>
        /// Gets or sets the header for the secondary selected item section header.
        /// </summary>
        public string SecondarySelectedItemSectionHeader
        {
            get
            {
                return this.secondarySelectedItemSectionHeader;
            }

            set
            {
                if (string.Equals(this.secondarySelectedItemSectionHeader, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.secondarySelectedItemSectionHeader = value;
                this.RaisePropertyChanged(nameof(this.SecondarySelectedItemSectionHeader));
            }
        }

        /// <summary>
        /// Gets or sets the header for the selected item section.
        /// </summary>
        public string SelectedItemSectionHeader
        {
            get
            {
                return this.selectedItemSectionHeader;
            }

            set
            {
                if (string.Equals(this.selectedItemSectionHeader, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.selectedItemSectionHeader = value;
                this.RaisePropertyChanged(nameof(this.SelectedItemSectionHeader));
            }
        }

        public string ListHeader
        {
            get
            {
                return this.listHeader;
            }

            set
            {
                if (string.Equals(this.listHeader, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.listHeader = value;
                this.RaisePropertyChanged(nameof(this.ListHeader));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the footer button is visible.
        /// </summary>
        public bool IsFooterButtonVisibile
        {
            get
            {
                return this.isFooterButtonVisibile;
            }

            set
            {
                if (this.isFooterButtonVisibile == value)
                {
                    return;
                }

                this.isFooterButtonVisibile = value;
                this.RaisePropertyChanged(nameof(this.IsFooterButtonVisibile));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the pull to refresh action is currenty refreshing.
        /// </summary>
        public bool IsRefreshing
        {
            get
            {
                return this.isRefreshing;
            }

            set
            {
                if (this.isRefreshing == value)
                {
                    return;
                }

                this.isRefreshing = value;
                this.RaisePropertyChanged(nameof(this.IsRefreshing));
            }
        }

        /// <summary>
        /// Gets or sets the name of the primary column in the group list.
        /// </summary>
        public string PrimaryColumnName
        {
            get
            {
                return this.primaryColumnName;
            }

            set
            {
                if (string.Equals(this.primaryColumnName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.primaryColumnName = value;
                this.RaisePropertyChanged(nameof(this.PrimaryColumnName));
            }
        }

        /// <summary>
        /// Gets or sets the name of the secondary column in the group list.
        /// </summary>
        public string SecondaryColumnName
        {
            get
            {
                return this.secondaryColumnName;
            }

            set
            {
                if (string.Equals(this.secondaryColumnName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.secondaryColumnName = value;
                this.RaisePropertyChanged(nameof(this.SecondaryColumnName));
            }
        }

        /// <summary>
        /// Gets or sets the template for the list header.
        /// </summary>
        public DataTemplate HeaderTemplate
        {
            get
            {
                return this.headerTemplate;
            }

            set
            {
                if (Equals(this.headerTemplate, value))
                {
                    return;
                }

                this.headerTemplate = value;
                this.RaisePropertyChanged(nameof(this.HeaderTemplate));
            }
        }

        /// <summary>
        /// Gets or sets the height of the list header.
        /// </summary>
        public int HeaderHeight
        {
            get
            {
                return this.headerHeight;
            }

            set
            {
                if (this.headerHeight == value)
                {
                    return;
                }

                this.headerHeight = value;
                this.RaisePropertyChanged(nameof(this.HeaderHeight));
            }
        }

        /// <summary>
        /// Gets or sets the name of the footer button.
        /// </summary>
        public string FooterButtonName
        {
            get
            {
                return this.footerButtonName;
            }

            set
            {
                if (string.Equals(this.footerButtonName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.footerButtonName = value;
                this.RaisePropertyChanged(nameof(this.FooterButtonName));
            }
        }

        /// <summary>
        /// Gets or sets the selected item if its SelectionList type is single select.
        /// </summary>
        public SelectableListItemViewModel SelectedItem
        {
            get
            {
                return this.selectedItem;
            }

            set
            {
                if (Equals(this.selectedItem, value))
                {
                    return;
                }

                // Null is ignored, so this setter cannot clear the selection; the previous item
                // stays.
                if (value != null)
                {
                    // An expander row never becomes the selection. The old value is kept, but a
                    // change is still raised. For example, with A selected, assigning an expander
                    // leaves A in place and notifies, while assigning B replaces A.
                    this.selectedItem = value.IsExpander ? this.selectedItem : value;
                    this.RaisePropertyChanged(nameof(this.SelectedItem));
                }
            }
        }

        /// <summary>
        /// Gets or sets the Selected parameter for this view if it is navigated back from the previous view.
        /// </summary>
        private string SelectedParamForBack
        {
            get
            {
                return this.selectedParamForBack;
            }

            set
            {
                if (string.Equals(this.selectedParamForBack, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.selectedParamForBack = value;
                this.RaisePropertyChanged(nameof(this.SelectedParamForBack));
            }
        }

        /// <summary>
        /// async void override, so Prism does not wait for the settings load; isLoaded stays false
        /// until the load finishes.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            this.navParameters = parameters;

            // A back navigation from a secondary list carries PrimarySelectionListType, and that
            // type then overrides the one from the list parameters below.
            var isnewnavigation = this.IsNewNavigation(this.navParameters);

            var secListType = SelectionListType.None;
            if (!isnewnavigation && this.navParameters.ContainsKey(SelectionListNavParams.PrimarySelectionListType))
            {
                this.navParameters.TryGetValue(SelectionListNavParams.PrimarySelectionListType, out secListType);

                // A returning navigation whose type is None leaves the current list exactly as it
                // was and skips reconfiguration.
                if (secListType == SelectionListType.None)
                {
                    return;
                }
            }

            // Cleared before configuring so that a row tap during the asynchronous load only
            // updates SelectedItem and cannot close the page.
            this.isLoaded = false;
            if (this.navParameters.ContainsKey(SelectionListNavParams.ListParameter))
            {
                this.navParameters.TryGetValue(SelectionListNavParams.ListParameter, out this.listParameters);
                // When the stored value is null, IsMultiSelect and listType keep their earlier
                // values.
                if (this.listParameters != null)
                {
                    this.IsMultiSelect = this.listParameters.IsMultiSelect;
                    // For example, on a first open secListType is None, so listType comes from the
                    // parameters; when returning with PrimarySelectionListType set, that type
                    // wins.
                    this.listType = secListType == SelectionListType.None ? this.listParameters.SelectionListType : secListType;
                }
            }
            
            // The returned settings are kept for navigation and for Destroy; listSettings already
            // holds the same object.
            this.selectionListSettings = await this.ConfigureSelectionListSettings(this.listType);
            this.isLoaded = true;
        }

        public override void OnSleep()
        {
            base.OnSleep();
            // Only the underlying Items of checked rows are saved, under a fixed key. When no row
            // is checked, nothing is written.
            var selectedItems = this.ItemSource.Where(x => x.IsSelected).ToList();
            if (selectedItems.Any())
            {
                StateRestoreService.SaveData("CreateEditListSelectedItem", selectedItems.Select(x => x?.Item));
                this.Logger.Log($"[CreateEditList]: Saving data for state restoration: {selectedItems.Count} selected items");
            }
        }

        protected override async void OnSyncChanged(SyncStateChanged syncStateChange)
        {
            base.OnSyncChanged(syncStateChange);

            if (this.isLeaving)
            {
                return;
            }
        }
                
        /// <summary>
        /// Toggles the row; the confirm button shows only while the selection differs from the
        /// original one.
        /// </summary>
        private void OnMutliSelectItemSelected(object item)
        {
            // Arguments that are not row view models are ignored.
            var vm = item as SelectableListItemViewModel;
            if (vm != null)
            {
                vm.IsSelected = !vm.IsSelected;
                // Recomputed after every toggle, so checking a row and unchecking it again hides
                // the confirm button once more.
                this.IsRightButtonVisible = this.IsItemSelectionUpdated();
            }
        }

        private async Task OnFooterButtonClicked()
        {
                // Only StatusCode and CustomItemOption lists react to the footer; for any other
                // type the tap does nothing. Both branches hand the incoming
                // SelectionListParameters object, modified in place, back through the popped
                // modal.
                if (this.listParameters?.SelectionListType == SelectionListType.StatusCode)
                {
                    SelectionListParameters readyToEditSelectionListParams = null;
                    if (this.navParameters != null)
                    {
                        if (this.navParameters.Any(p => p.Key == SelectionListNavParams.ListParameter))
                        {
                            readyToEditSelectionListParams = this.navParameters[SelectionListNavParams.ListParameter] as SelectionListParameters;
                            // The caller gets the same parameter object with SetReleaseFromHold
                            // set and the current listType; no new selection is attached in this
                            // branch.
                            readyToEditSelectionListParams.SetReleaseFromHold = true;
                            readyToEditSelectionListParams.SelectionListType = this.listType;
                        }
                    }

                    await this.TeamNavigationService.PopCreateEditListModal(new NavigationParameters
                    {
                        { SelectionListNavParams.ListParameter, readyToEditSelectionListParams },
                    }, false);

                    this.CanNavigate = true;
                }
                else if (this.listParameters?.SelectionListType == SelectionListType.CustomItemOption)
                {
                    SelectionListParameters readyToEditSelectionListParams = null;
                    if (this.navParameters != null)
                    {
                        if (this.navParameters.Any(p => p.Key == SelectionListNavParams.ListParameter))
                        {
                            readyToEditSelectionListParams = this.navParameters[SelectionListNavParams.ListParameter] as SelectionListParameters;
                            readyToEditSelectionListParams.SelectionListType = this.listType;
                            // SelectedListItemsForBack is cleared, so the caller receives no
                            // selected items from this list.
                            readyToEditSelectionListParams.SelectedListItemsForBack = null;
                        }
                    }

                    // UserDefinedNumber is forwarded as stored, or as an empty string when there
                    // are no incoming parameters.
                    await this.TeamNavigationService.PopCreateEditListModal(new NavigationParameters
                    {
                        { SelectionListNavParams.ListParameter, readyToEditSelectionListParams },
                        { SelectionListNavParams.UserDefinedNumber, this.navParameters != null ? this.navParameters[SelectionListNavParams.UserDefinedNumber] : string.Empty },
                    }, false);

                    this.CanNavigate = true;
                }
        }

        private async Task OnSingleItemSelected(object item)
        {
            // An expander row expands the list in place and reloads it. Any other row closes the
            // page, but only after loading has finished.
            var vm = item as SelectableListItemViewModel;
            if (vm != null)
            {
                // For an expander row the setter keeps the previous selection, so SelectedItem
                // does not change here.
                this.SelectedItem = vm;
                if (vm.IsExpander)
                {
                    this.ShowExpanded = true;
                    // Reloads rows for the same listType. ShowExpanded was set just before, and
                    // SetViewPropertiesForType keeps it true.
                    await this.SetViewPropertiesForType();
                }
                else if (this.isLoaded)
                {
                    // Closes as a completion: canceled is false and isBackNavigation is false.
                    await this.CloseSelectionList();
                }
            }
        }

        /// <summary>
        /// True when at least one selected item is new or an original was removed. New means it is
        /// absent from originalSelections, or there are selections and no originals. Example:
        /// originals {A,B} with selected {A} gives true, selected {A,C} gives true, originals empty
        /// with selected {A} gives true, and nothing selected with no originals gives false.
        /// </summary>
        private bool IsItemSelectionUpdated()
        {
            var selectedItems = this.ItemSource.Where(x => x.IsSelected)
                                               .Select(x => x.Item)
                                               .ToList();
            if (selectedItems != null && selectedItems.Count > 0)
            {
                if (this.originalSelections != null && this.originalSelections.Count > 0)
                {
                    foreach (var item in selectedItems)
                    {
                        if (item != null && !this.originalSelections.Contains(item))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }

            // Reached only when no selected item is new, so a count mismatch means fewer
            // selections than originals. For example, originals {A,B,C} with {B} checked give 3 !=
            // 1, and originals {A} with nothing checked give true.
            return this.originalSelections != null && this.originalSelections.Count != selectedItems.Count;
        }

        /// <summary>
        /// Back navigation pops the modal with the parameters. Completion runs the settings'
        /// CustomItemSelectionCommand instead. A single-select list that needs a sub-selection
        /// pushes the secondary list rather than closing.
        /// </summary>
        private async Task CloseSelectionList(bool canceled = false, bool isBackNavigation = false)
        {
            // Nothing happens while another navigation has CanNavigate set to false.
            if (this.CanNavigate)
            {
                this.isLoaded = false;
                // Set before any await so OnSyncChanged sees the page as leaving even while the
                // pop is still running.
                this.isLeaving = true;  // On return to previous views, we need to know we've left this control because OnNavigatingTo isn't called on return.

                object selectedValues;
                if (this.IsMultiSelect)
                {
                    // In multi-select, cancel returns originalSelections unchanged and otherwise
                    // returns the Items of all checked rows. For example, with originals {A} and
                    // checked {A,B}, Back returns {A} and Complete returns {A,B}.
                    selectedValues = canceled ? this.originalSelections : this.ItemSource.Where(x => x.IsSelected).Select(x => x.Item).ToList();
                }
                else
                {
                    // Single select clears every row first so that at most the chosen row ends up
                    // marked.
                    this.ItemSource.ForEach(x => { x.IsSelected = false; });

                    // Set IsSelected property to true on selected item only if its NOT a secondary selection navigation item.
                    if (this.selectedItem != null && !this.IsSubSelectionNavigationRequired)
                    {
                        // When a sub-selection is required, the primary row is not returned, and
                        // selectedValues is null.
                        this.selectedItem.IsSelected = true;
                        selectedValues = this.selectedItem?.Item;
                    }
                    else
                    {
                        selectedValues = null;
                    }
                }

                if (!isBackNavigation && this.IsSubSelectionNavigationRequired)
                {
                    // Runs NavigateToSelectionList with a null argument, so PopulateSelectedItem
                    // gives no initial items. The Phase lookup there reads selectedItem rather
                    // than the argument.
                    this.SecondarySelectionNavigationCommand.Execute(null);
                }
                else
                {
                    // Cleared before the awaited pop or command so that a repeated tap during it
                    // is ignored, and restored afterwards.
                    this.CanNavigate = false;
                    var navigationParameter = new NavigationParameters();
                    this.PopulateNavigationParameters(navigationParameter, selectedValues, isBackNavigation);

                    if (isBackNavigation)
                    {
                        await this.TeamNavigationService.PopCreateEditListModal(navigationParameter, false);
                    }
                    else
                    {
                        // Forwards optional context values from the incoming parameters under
                        // literal keys. Each value is added only when it is present.
                        if (this.navParameters.TryGetValue(SelectionListNavParams.WorkOrderId, out Guid workId))
                        {
                            navigationParameter.Add("WorkOrderId", workId);
                        }

                        if (this.navParameters.TryGetValue(SelectionListNavParams.CompanyCode, out string compCode))
                        {
                            navigationParameter.Add("CompanyCode", compCode);
                        }

                        if (this.navParameters.TryGetValue(SelectionListNavParams.WorkOrderCode, out string workCode))
                        {
                            navigationParameter.Add("WorkOrderCode", workCode);
                        }

                        if (this.navParameters.TryGetValue(SelectionListNavParams.UserDefinedNumber, out string userDefinedNumber))
                        {
                            navigationParameter.Add("UserDefinedNumber", userDefinedNumber);
                        }

                        // A completion does not pop this page itself; what happens next is up to
                        // the settings' command.
                        this.listSettings.CustomItemSelectionCommand.Execute(navigationParameter);
                    }

                    this.CanNavigate = true;
                }
            }
        }

        /// <summary>
        /// Reuses the incoming SelectionListParameters object and updates it in place with the
        /// selection and listType. On a back navigation with a primary list type, it also restores
        /// the primary list's initial items and copies the other incoming parameters.
        /// </summary>
        private void PopulateNavigationParameters(NavigationParameters navigationParameter, object selected, bool isBackNavigation)
        {
            SelectionListParameters readyToEditSelectionListParams = null;

            // True only when settings exist and name a primary list type other than None. The
            // back-navigation extras below depend on it.
            var sameSelectionListType = this.selectionListSettings != null
                && this.selectionListSettings?.PrimarySelectionListType != SelectionListType.None;

            if (this.navParameters != null)
            {
                if (this.navParameters.Any(p => p.Key == SelectionListNavParams.ListParameter))
                {
                    readyToEditSelectionListParams = this.navParameters[SelectionListNavParams.ListParameter] as SelectionListParameters;
                    if (readyToEditSelectionListParams != null)
                    {
                        readyToEditSelectionListParams.SelectedListItemsForBack = selected;
                        readyToEditSelectionListParams.SelectionListType = this.listType;

                        if (isBackNavigation && sameSelectionListType)
                        {
                            if (this.navParameters.Any(p => p.Key == SelectionListNavParams.InitalPrimarySelectedItem))
                            {
                                this.navParameters.TryGetValue(SelectionListNavParams.InitalPrimarySelectedItem, out IList primarySelectedItem);
                                // NavigateToSelectionList on the primary page stored these items
                                // under InitalPrimarySelectedItem. Putting them back as
                                // InitialSelectedItems lets the primary list reselect what it had
                                // before it pushed this page.
                                readyToEditSelectionListParams.InitialSelectedItems = primarySelectedItem;
                            }
                        }

                        navigationParameter.Add(SelectionListNavParams.ListParameter, readyToEditSelectionListParams);
                    }
                }
            }

            if (isBackNavigation && sameSelectionListType)
            {
                // The primary type is sent so that OnNavigatingTo on the receiving page resolves
                // that type instead of the type of this list.
                navigationParameter.Add(SelectionListNavParams.PrimarySelectionListType, this.selectionListSettings?.PrimarySelectionListType);

                // Copies every other incoming key; ListParameter is skipped because its updated
                // form was added above.
                for (int i = 0; i < this.navParameters?.Count; i++)
                {
                    if (this.navParameters?.Keys.ElementAt(i) != SelectionListNavParams.ListParameter)
                    {
                        navigationParameter.Add(this.navParameters?.Keys.ElementAt(i), this.navParameters?[this.navParameters?.Keys.ElementAt(i)]);
                    }
                }
            }

            if (this.navParameters != null)
            {
                if (this.navParameters.Any(p => p.Key == SelectionListNavParams.UserDefinedNumber))
                {
                    // UserDefinedNumber is added whenever the incoming parameters contain it, for
                    // back navigation and completion alike.
                    string userDefinedNumber = this.navParameters[SelectionListNavParams.UserDefinedNumber] as string;
                    navigationParameter.Add(SelectionListNavParams.UserDefinedNumber, userDefinedNumber);
                }
            }
        }

        private async Task UpdateList()
        {
            var itemSource = await this.selectionListSettings?.GetItemSourceAsync(this.navParameters, null);
            this.ItemSource = itemSource;

            if (this.originalSelections != null && this.ItemSource != null)
            {
                foreach (var item in this.ItemSource)
                {
                    if (item.Item != null)
                    {
                        item.IsSelected = this.originalSelections.Contains(item.Item);
                    }
                }

                this.IsRightButtonVisible = this.IsMultiSelect && this.IsItemSelectionUpdated();
                if (!this.IsMultiSelect)
                {
                    this.selectedItem = this.ItemSource.FirstOrDefault(x => x.Item != null && this.originalSelections.Contains(x.Item));
                }
            }
        }

        /// <summary>
        /// Resolves settings for the type, mirrors them onto the bindable properties, then loads
        /// rows. If the factory returns null, no property changes and null is returned.
        /// </summary>
        private async Task<ISelectionListSettings> ConfigureSelectionListSettings(SelectionListType listType)
        {
            this.listSettings = this.SelectionListSettingsFactory.Resolve(listType);

            if (this.listSettings != null)
            {
                // The settings navigate with this page's team navigation service, so their
                // commands can push or pop from here.
                this.listSettings.TeamNavigationService = this.TeamNavigationService;

                this.PrimaryColumnName = this.listSettings.PrimaryColumnName;
                this.SecondaryColumnName = this.listSettings.SecondaryColumnName;
                this.HeaderTemplate = this.listSettings.HeaderTemplate;
                this.HeaderHeight = this.listSettings.HeaderHeight;
                this.ShowExpanded = this.listSettings.ShowExpanded;
                this.IsGrouped = this.listSettings.IsGrouped;
                this.IsSearchVisible = this.listSettings.IsSearchVisible;
                this.SearchPlaceHolder = this.listSettings.SearchPlaceHolder;
                this.EmptyListPlaceHolder = this.listSettings.EmptyListPlaceHolder;
                this.SearchPredicate = this.listSettings.SearchPredicate;
                // Lets the settings request a reload. The command reads listSettings, which is
                // assigned at the start of this method.
                this.listSettings.UpdateListCommand = this.UpdateListCommand;

                if (this.navParameters != null)
                {
                    if (this.navParameters.Any(p => p.Key == SelectionListNavParams.ListParameter))
                    {
                        this.navParameters.TryGetValue(SelectionListNavParams.ListParameter, out SelectionListParameters readyToEditSelectionListParams);
                        if (readyToEditSelectionListParams != null)
                        {
                            // Titles from the list parameters override the settings' titles only
                            // when they are non-empty, and the chosen values are written back onto
                            // the settings object itself.
                            this.listSettings.EditListSubTitle = string.IsNullOrEmpty(readyToEditSelectionListParams.ListSubTitle) ? this.listSettings.EditListSubTitle : readyToEditSelectionListParams.ListSubTitle;
                            this.listSettings.EditListTitle = string.IsNullOrEmpty(readyToEditSelectionListParams.ListTitle) ? this.listSettings.EditListTitle : readyToEditSelectionListParams.ListTitle;
                            // The parameters supply the left button only when the settings leave
                            // it as None.
                            if (this.listSettings.LeftButtonType.Equals(LeftButtonType.None))
                            {
                                this.listSettings.LeftButtonType = readyToEditSelectionListParams.LeftButtonType;
                            }
                        }
                    }
                }

                this.SelectionListTitle = this.listSettings.EditListTitle;
                // Multi-select forces these three flags off, since true ? !true gives false;
                // single select takes the settings' values. SelectInitialItems may recompute them
                // after rows load.
                this.ShowSelectedItemSection = this.IsMultiSelect ? !this.IsMultiSelect : this.listSettings.ShowSelectedItemSection;
                this.ShowSecondarySelectedItemSection = this.IsMultiSelect ? !this.IsMultiSelect : this.listSettings.ShowSecondarySelectedItemSection;
                this.IsSubSelectionNavigationRequired = this.IsMultiSelect ? !this.IsMultiSelect : this.listSettings.IsSubSelectionNavigationRequired;
                this.SelectedItemSectionHeader = this.listSettings.SelectedItemSectionHeader;
                this.SecondarySelectedItemSectionHeader = this.listSettings.SecondarySelectedItemSectionHeader;
                this.ListHeader = this.listSettings.ListHeader;
                this.LeftButtonType = this.listSettings.LeftButtonType;
                this.SelectionListSubtitle = this.listSettings.EditListSubTitle;

                // The pull starts before PopulateItemSource asks the settings for rows.
                this.listSettings.StartInitialPull(this.navParameters, this.SyncManager);
                // Row height and template are set before the rows arrive so the first render uses
                // them.
                this.ItemHeight = this.listSettings.ItemHeight;
                this.ItemTemplate = this.listSettings.ItemTemplate;
                await this.PopulateItemSource(this.listSettings);
            }

            return this.listSettings;
        }

        /// <summary>
        /// Pushes a single-select list of the settings' SecondarySelectionListType on top of this
        /// one. It passes along the current initial items so PopulateNavigationParameters on that
        /// page can return them on going back.
        /// </summary>
        private async Task NavigateToSelectionList(object selectedListItem)
        {
           var externalNavParams = this.navParameters;
            // Read before the CanNavigate check, so selectionListSettings must be non-null even
            // when the push is then skipped.
            var newListType = this.selectionListSettings.SecondarySelectionListType;
            if (this.CanNavigate)
            {
                this.CanNavigate = false;
                var navigationParameter = new NavigationParameters();

                var newListParameter = new SelectionListParameters
                {
                    SelectionListType = newListType,
                    InitialSelectedItems = this.PopulateSelectedItem(selectedListItem),
                    IsMultiSelect = false,
                };

                navigationParameter.Add(SelectionListNavParams.ListParameter, newListParameter);

                // Adding in a a few Params that have a high potential to be utilized by some settings.
                if (externalNavParams != null)
                {
                    if (externalNavParams.Any(p => p.Key == SelectionListNavParams.ListParameter))
                    {
                        externalNavParams.TryGetValue(SelectionListNavParams.ListParameter, out SelectionListParameters currentListParameter);
                        // Precondition: the incoming ListParameter holds a
                        // SelectionListParameters, since its InitialSelectedItems is read
                        // directly.
                        navigationParameter.Add(SelectionListNavParams.InitalPrimarySelectedItem, currentListParameter.InitialSelectedItems);
                    }
                }

                if (newListType == SelectionListType.PhaseCode)
                {
                    // Precondition: selectedItem is set and its Item is a Phase or null, because
                    // the cast is direct. The phase's job code and cost type go to the secondary
                    // list as filters.
                    Phase selectedPhase = (Phase)this.selectedItem.Item;
                    navigationParameter.Add(SelectionListNavParams.JobCode, selectedPhase?.JobCode);
                    navigationParameter.Add(SelectionListNavParams.CostType, selectedPhase?.CostTypeCode);
                    if (externalNavParams != null)
                    {
                        if (externalNavParams.Any(p => p.Key == SelectionListNavParams.WorkOrderId))
                        {
                            externalNavParams.TryGetValue(SelectionListNavParams.WorkOrderId, out Guid phaseWorkOrderId);
                            // The work order id is forwarded only for phase lists and only when
                            // the incoming parameters have one.
                            navigationParameter.Add(SelectionListNavParams.WorkOrderId, phaseWorkOrderId);
                        }
                    }
                }

                await this.TeamNavigationService.PushSelectionListModal(navigationParameter, false, false);
                // Restored after the push completes, so taps are blocked for the whole push.
                this.CanNavigate = true;
            }
        }

        private IList PopulateSelectedItem(object currentSelectedListItem)
        {
            // Returns a one-element list only for a Phase whose ToString is non-empty. Any other
            // type, or null, yields null.
            if (currentSelectedListItem != null && !string.IsNullOrEmpty(currentSelectedListItem.ToString()))
            {
                var selectedType = currentSelectedListItem.GetType();
                if (selectedType == typeof(Phase))
                {
                    return new List<Phase> { (Phase)currentSelectedListItem };
                }
            }

            return null;
        }

        private async Task PopulateItemSource(ISelectionListSettings listSettings)
        {
            if (listSettings != null)
            {
                // When the user has changed the selection, the checked Items go to
                // GetItemSourceAsync so the reloaded rows can reflect them; otherwise null is
                // passed. On a first load ItemSource is empty and originalSelections is unset, so
                // this check is false.
                if (this.IsItemSelectionUpdated())
                {
                    var selectedItems = this.ItemSource.Where(i => i.IsSelected)
                                                       .Select(i => i.Item)
                                                       .ToList();
                    var itemSource = await listSettings.GetItemSourceAsync(this.navParameters, selectedItems);
                    this.ItemSource = OmitItemsByParameter(itemSource, this.navParameters);
                }
                else
                {
                    var itemSource = await listSettings.GetItemSourceAsync(this.navParameters, null);
                    this.ItemSource = OmitItemsByParameter(itemSource, this.navParameters);
                }

                // Runs after every load because it works on the ItemSource that was just replaced.
                this.SelectInitialItems(listSettings);
            }
        }

        /// <summary>
        /// Update selection list title, subtitle, and data type based on selected picker item.
        /// </summary>
        /// <returns>A task.</returns>
        private async Task SetViewPropertiesForType()
        {
            // Settings are resolved again for listType; this instance stays local and is not
            // stored in listSettings or selectionListSettings.
            var listSettings = this.SelectionListSettingsFactory.Resolve(this.listType);
            // Once expanded, the list stays expanded: the OR keeps true even when the settings say
            // false.
            this.ShowExpanded = this.ShowExpanded || listSettings.ShowExpanded;
            this.IsGrouped = listSettings.IsGrouped;

            var itemSource = await listSettings.GetItemSourceAsync(this.navParameters, null);

            this.SelectionListTitle = listSettings.EditListTitle;
            this.SelectionListSubtitle = listSettings.EditListSubTitle;
            this.IsSearchVisible = listSettings.IsSearchVisible;
            this.SearchPlaceHolder = listSettings.SearchPlaceHolder;
            this.EmptyListPlaceHolder = listSettings.EmptyListPlaceHolder;
            this.SearchPredicate = listSettings.SearchPredicate;
            // The row filter and the initial selection run in the same order as in
            // PopulateItemSource.
            this.ItemSource = OmitItemsByParameter(itemSource, this.navParameters);
            this.SelectInitialItems(listSettings);
        }

        private static List<SelectableListItemViewModel> OmitItemsByParameter(IEnumerable<SelectableListItemViewModel> itemSource, INavigationParameters navParameters)
        {
            // Rows whose Item equals any value in this sequence are excluded. Because the sequence
            // is empty, every row passes.
            var omitSource = Enumerable.Empty<object>();

            if (itemSource != null)
            {
                // Only return elements in the itemSource that don't exist in the OmitSource
                return itemSource
                    .GroupJoin(omitSource, vm => vm.Item, o => o, (vm, os) => !os.Any() ? vm : null)
                    .Where(vm => vm != null)
                    .ToList();
            }
            else
            {
                // A null source becomes an empty list, so this helper never hands ItemSource a
                // null.
                return new List<SelectableListItemViewModel>();
            }
        }

        private void SelectInitialItems(ISelectionListSettings listSettings)
        {
            // Records the initial items. For single select it also picks SelectedItem, trims
            // ItemSource and sets the sections and the footer; multi-select only records
            // originalSelections.
            if (this.listParameters != null)
            {
                // originalSelections keeps its old value when there are no list parameters.
                this.originalSelections = this.listParameters.InitialSelectedItems;
            }

            if (!this.IsMultiSelect)
            {
                if (this.listParameters?.SelectionListType == SelectionListType.StatusCode && this.originalSelections == null)
                {
                    // A StatusCode list without initial items shows a placeholder selection whose
                    // Item is null.
                    this.SelectedItem = new SelectableListItemViewModel(null, WorkOrderLocalization.Release_FromHold, true);
                    this.ItemSource = this.RemoveItemsFromList(this.ItemSource);
                }
                else
                {
                    // The sections appear only when there are initial items and the settings allow
                    // them. For example, an empty InitialSelectedItems gives false even if the
                    // settings ask for the section.
                    this.ShowSelectedItemSection = this.originalSelections != null && this.originalSelections.Count != 0 && listSettings.ShowSelectedItemSection;
                    this.ShowSecondarySelectedItemSection = this.originalSelections != null && this.originalSelections.Count != 0 && listSettings.ShowSecondarySelectedItemSection;
                    this.IsSubSelectionNavigationRequired = listSettings.IsSubSelectionNavigationRequired;
                    // Takes the first row that the settings already flagged IsSelected. If there
                    // is none, the setter ignores the null and the earlier selection remains.
                    this.SelectedItem = this.ItemSource.FirstOrDefault(x => x.Item != null && x.IsSelected);
                    // Must run after ShowSelectedItemSection is set, because RemoveItemsFromList
                    // reads that flag to decide whether selected rows are dropped.
                    this.ItemSource = this.RemoveItemsFromList(this.ItemSource);
                    // Search is hidden when no rows remain after trimming.
                    this.IsSearchVisible = this.ItemSource != null && this.ItemSource.Count != 0 && listSettings.IsSearchVisible;
                }

                // This logic is done to ui sections after the above ItemSource and SelectedItem list configuration
                if (this.listParameters?.SelectionListType == SelectionListType.CustomItemOption && this.ItemSource != null && this.ItemSource.Count != 0)
                {
                    // The reset footer appears only for a non-empty CustomItemOption list; an
                    // empty one falls to the branches below and hides it.
                    this.IsFooterButtonVisibile = true;
                    this.FooterButtonName = WorkOrderLocalization.Reset_Selection;
                }
                else if (this.listParameters?.SelectionListType == SelectionListType.StatusCode)
                {
                    // The footer shows only when the selected Item is a Status whose StatusFlag is
                    // exactly "Hold"; a null Item hides it. Precondition: any non-null Item here
                    // is a Status, since the cast is direct.
                    this.IsFooterButtonVisibile = this.selectedItem?.Item == null ||
                                                  ((Status)this.SelectedItem.Item).StatusFlag != "Hold" ? false : true;
                    this.FooterButtonName = WorkOrderLocalization.Release_FromHold;
                }
                else
                {
                    this.IsFooterButtonVisibile = false;
                }
            }
        }

        private List<SelectableListItemViewModel> RemoveItemsFromList(List<SelectableListItemViewModel> itemSource)
        {
            if (itemSource != null)
            {
                return
                    new List<SelectableListItemViewModel>(itemSource.Where(x =>
                    {
                        // Without the selected-item section, the selection stays among the rows
                        // and only the type and deletion filter applies.
                        if (this.ShowSelectedItemSection == false)
                        {
                            // && binds before ||, so a row passes when its Item is a non-deleted
                            // ModelBase or any ISyncableModel, and the row itself is selectable. A
                            // deleted ModelBase that also implements ISyncableModel is kept, and a
                            // null Item is dropped.
                            return (x.Item is ModelBase item && !item.IsDeleted || x.Item is ISyncableModel) && x.IsSelectableItem;
                        }

                        // With the selected-item section shown, selected rows are also removed
                        // from the list, on top of the same filter.
                        return !x.IsSelected &&
                            (x.Item is ModelBase model && !model.IsDeleted || x.Item is ISyncableModel)
                            && x.IsSelectableItem;
                    }));
            }

            // A null source yields an empty list.
            return new List<SelectableListItemViewModel>();
        }

        public Task<bool> CanDeepLinkNavigateAsync()
        {
            // Answers false to every deep-link request while this page is the active one.
            return Task.FromResult(false);
        }

        public override void Destroy()
        {
            base.Destroy();
            // Destroys the settings that ConfigureSelectionListSettings returned after the base
            // teardown.
            this.selectionListSettings?.Destroy();
        }

        private void DoRefreshList()
        {
            // IsRefreshing is cleared as soon as StartInitialPull returns. Unlike the call in
            // ConfigureSelectionListSettings, this one passes true as its third argument.
            // Precondition: listSettings is set.
            this.IsRefreshing = true;
            this.Logger.Log($"Pull to refresh initiated for {this.listType}");
            this.listSettings.StartInitialPull(this.navParameters, this.SyncManager, true);
            this.IsRefreshing = false;
        }
    }
}
