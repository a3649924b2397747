/*
 * Drives a modal picker page that shows a list of selectable rows for one SelectionListType and
 * returns the user's choice to the page that opened it. On navigation the list type is read from
 * the "ListParameter" entry. Matching settings come from SelectionListResolver and are copied onto
 * bindable properties before rows are loaded and initial selections applied. Closing builds
 * navigation parameters from either the single chosen row or the set of ticked rows. It then pops
 * the modal on back navigation, runs the settings' CustomItemSelectionCommand on a normal pick, or
 * pushes a secondary list when the settings require one. The navParameters field, ListParameters
 * and originalSelections are shared by nearly every method, so Initialize or a back-navigation
 * OnNavigatedTo must run before the commands are used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.Models.Interfaces;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;
using IxroTra.Extensions;

namespace IxroTra.SelectionLists.ViewModels;

public partial class SelectionListViewModel(
    SelectionListResolver selectionListTypeResolver,
    IStateRestoreService stateRestoreService,
    INavigationService navigationService,
    ITeamNavigationService teamNavigationService,
    IEventAggregator eventAggregator,
    INavigationMenuViewModel navigationMenuViewModel,
    ILogger logger,
    IAppSettingService appSettingService,
    IAlertPopupService alertPopupService,
    ISyncManager syncManager,
    IKeyBoardHelper keyBoardHelper
    )
    : BaseNavigationAwareViewModel<ITeamNavigationService>(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
{
    /// <summary>
    /// Replacing this list, not mutating it, is what raises change notifications for IsEmptySource
    /// and ShowSelectableItems. Every loader assigns a new list for that reason.
    /// </summary>
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(IsEmptySource))] [NotifyPropertyChangedFor(nameof(ShowSelectableItems))]
    public List<SelectableListItemViewModel> itemSource = new();

    [ObservableProperty] public string selectionListTitle;

    [ObservableProperty] public string selectionListSubtitle;

    /// <summary>
    /// Set externally, since nothing in this class assigns it. It suppresses IsEmptySource, so a
    /// search with no hits is not shown as an empty source.
    /// </summary>
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(ShowSelectableItems))] [NotifyPropertyChangedFor(nameof(IsEmptySource))]
    public bool isEmptySearchResults;

    [ObservableProperty] public bool isMultiSelect;

    [ObservableProperty] public bool isGrouped;

    [ObservableProperty] public bool isSearchVisible = true;

    [ObservableProperty] public string searchPlaceHolder;

    [ObservableProperty] public string emptyListPlaceHolder;

    [ObservableProperty] public double itemHeight;

    [ObservableProperty] public DataTemplate itemTemplate;

    [ObservableProperty] public double itemSpacing = 2;

    [ObservableProperty] public PageMode pageModeForLeftButtonType;

    [ObservableProperty] [NotifyPropertyChangedFor(nameof(ShowSelectableItems))] public bool showSelectedItemSection;

    [ObservableProperty] public bool showSecondarySelectedItemSection;

    [ObservableProperty] public string secondarySelectedItemSectionHeader;

    [ObservableProperty] public string selectedItemSectionHeader;

    [ObservableProperty] public string listHeader;

    [ObservableProperty] public bool isFooterButtonVisibile;

    [ObservableProperty] public bool isRefreshing;

    [ObservableProperty] public DataTemplate headerTemplate;

    [ObservableProperty] public int headerHeight;

    [ObservableProperty] public string footerButtonName;

    /// <summary>
    /// Backing field for the current single-select choice. Several methods write it directly to
    /// skip the filtering done in the SelectedItem setter.
    /// </summary>
    SelectableListItemViewModel selectedItem;

    /// <summary>
    /// The items selected when the list opened, taken from ListParameters.InitialSelectedItems.
    /// They are compared against current picks and are returned unchanged when a multi-select list
    /// is cancelled.
    /// </summary>
    private IList? originalSelections;
    private bool isLeaving;
    /// <summary>
    /// The settings stored by ConfigureSelectionListSettings. They are null when the resolver found
    /// nothing for the list type, and they are the source of PrimarySelectionListType and
    /// SecondarySelectionListType.
    /// </summary>
    private ISelectionListSettings selectionListSettings;
    private bool isLoaded;
    /// <summary>
    /// The list type actually being shown, taken from ListParameters, or from the
    /// PrimarySelectionListType parameter on back navigation.
    /// </summary>
    private SelectionListType listType;

    public SelectableListItemViewModel SelectedItem
    {
        get => selectedItem;

        set
        {
            // A null value is ignored, so a failed FirstOrDefault lookup leaves the previous
            // selection in place. An expander row keeps the stored selection but still raises the
            // change notification.
            if (value != null)
            {
                selectedItem = value.IsExpander ? selectedItem : value;

                OnPropertyChanged(nameof(SelectedItem));
            }
        }
    }

    /// <summary>
    /// Example: ItemSource empty and IsEmptySearchResults false gives true. Once a search has
    /// produced no hits, it gives false whatever the list holds.
    /// </summary>
    public bool IsEmptySource => !IsEmptySearchResults && (ItemSource == null || ItemSource.Count == 0);

    public bool ListHasItems => !IsEmptySource && !IsEmptySearchResults;

    /// <summary>
    /// The selected-item section only appears when the settings enable it and the list has rows.
    /// </summary>
    public bool ShowSelectableItems => ShowSelectedItemSection && ListHasItems;
    
    [ObservableProperty] public bool isRightButtonVisible;

    /// <summary>
    /// The right button's command is always enabled. Its visibility is what IsRightButtonVisible
    /// controls instead.
    /// </summary>
    public override bool CanExecuteRightButton() => true;

    public SelectionListParameters? ListParameters;

    public Func<object, string, bool>? SearchPredicate { get; set; }

    public ISelectionListSettings listSettings { get; set; }

    public readonly SelectionListResolver SelectionListTypeResolver = selectionListTypeResolver;

    public SelectionListType PrimarySelectionListType { get; set; }

    public string PrimaryColumnName { get; set; }

    public string SecondaryColumnName { get; set; }

    public IKeyBoardHelper KeyBoardHelper { get; set; } = keyBoardHelper;

    /// <summary>
    /// The right button confirms the current picks rather than cancelling.
    /// </summary>
    public override async Task RightButton()
    {
        await CloseSelectionList(canceled: false);
    }

    #region Commands

    private RelayCommand<object>? multiSelectItemSelectedCommand;
    private RelayCommand<object>? itemSelectedCommand;
    private RelayCommand? completeCommand;
    private RelayCommand? updateListCommand;
    private RelayCommand<object>? _secondarySelectionNavigationCommand;
    /// <summary>
    /// When true, confirming a single pick opens a secondary list instead of returning. It is
    /// forced to false for multi-select lists.
    /// </summary>
    public bool IsSubSelectionNavigationRequired { get; set; }
    public bool ShowExpanded { get; set; }
    /// <summary>
    /// Read from the "IsNonMandatorySelectionList" parameter. It also makes the right button
    /// visible, so a secondary list can be confirmed with nothing picked.
    /// </summary>
    private bool isNonMandatorySelectionList { get; set; }

    #endregion    
    #region Back Button

    protected override async Task GoBack()
    {
        await CloseSelectionList(canceled: true, isBackNavigation: true);
    }
    #endregion


    #region State Restore

    public IStateRestoreService StateRestoreService { get; set; } = stateRestoreService;

        #endregion
        #region Command Actions

        /// <summary>
        /// Commands are created once and cached in their backing fields, so bindings always see the
        /// same instance.
        /// </summary>
        public RelayCommand<object> MultiSelectItemSelectedCommand =>
        multiSelectItemSelectedCommand ??= new RelayCommand<object>(OnMutliSelectItemSelected);

    public RelayCommand<object> ItemSelectedCommand =>
        itemSelectedCommand ??= new RelayCommand<object>(async item => await OnSingleItemSelected(item));

    public RelayCommand CompleteCommand =>
        completeCommand ??= new RelayCommand(async () => await CloseSelectionList(canceled: false));

    /// <summary>
    /// Handed to the settings object in ConfigureSelectionListSettings so the settings can ask this
    /// view model to reload its rows.
    /// </summary>
    public RelayCommand UpdateListCommand =>
        updateListCommand ??= new RelayCommand(async () => await PopulateItemSource(listSettings));

    /// <summary>
    /// The argument becomes the item used for Phases lists. CloseSelectionList passes null here,
    /// and the equipment make is then read from the selectedItem field.
    /// </summary>
    public RelayCommand<object> SecondarySelectionNavigationCommand =>
        _secondarySelectionNavigationCommand ??=
            new RelayCommand<object>(async (selectedItem) => await NavigateToSelectionList(selectedItem));

    public RelayCommand FooterButtonCommand =>
        new RelayCommand(async () => await OnFooterButtonClicked());

    Prism.Navigation.INavigationParameters? navParameters;

    /// <summary>
    /// Runs as async void, so callers cannot await it. isLoaded stays false until the settings and
    /// rows are loaded, which keeps taps from closing the list mid-load.
    /// </summary>
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);

        navParameters = parameters;
        // Because this is reset to None before it is read at the listType assignment below,
        // listType there always comes from ListParameters.SelectionListType.
        PrimarySelectionListType = SelectionListType.None;

        // A navigation that IsNewNavigation does not count as new, carrying a
        // PrimarySelectionListType of None, leaves the page as it is and loads nothing.
        if (!IsNewNavigation(navParameters))
        {
            if (navParameters!.ContainsKey("PrimarySelectionListType"))
            {
                navParameters.TryGetValue("PrimarySelectionListType", out SelectionListType type);
                if (type == SelectionListType.None)
                {
                    return;
                }
            }
        }

        isLoaded = false;

        // The incoming parameter is kept as the same object, so later changes to ListParameters
        // are seen by anyone else holding it.
        if (navParameters!.ContainsKey("ListParameter"))
        {
            ListParameters = navParameters["ListParameter"] as SelectionListParameters;
            if (ListParameters != null)
            {
                IsMultiSelect = ListParameters.IsMultiSelect;
                listType = PrimarySelectionListType == SelectionListType.None ? ListParameters.SelectionListType : PrimarySelectionListType;
            }
        }

        if (navParameters.ContainsKey("IsNonMandatorySelectionList"))
        {
            isNonMandatorySelectionList = (bool)navParameters["IsNonMandatorySelectionList"];
            IsRightButtonVisible = isNonMandatorySelectionList;
        }

        //Setting ItemSpacing for each of the SelectionLists according to their units
        if (listType == SelectionListType.ShiftRevBasedTime || listType == SelectionListType.EquipmentModel)
        { ItemSpacing = 0; }
        if(listType== SelectionListType.EquipmentMake)
        { ItemSpacing = 1.9; }
        if(listType== SelectionListType.UTCOffset)
        { ItemSpacing = -0.7; }

        // ConfigureSelectionListSettings reads IsMultiSelect, ListParameters and navParameters, so
        // they must be set before this call.
        selectionListSettings = await ConfigureSelectionListSettings(listType);

        isLoaded = true;
    }

    /// <summary>
    /// Resolves settings for the list type, copies them onto the bindable properties, starts the
    /// settings' initial pull and loads the rows. It returns null and changes nothing when the
    /// resolver has no settings for the type.
    /// </summary>
    private async Task<ISelectionListSettings?> ConfigureSelectionListSettings(SelectionListType listType)
    {
        listSettings = SelectionListTypeResolver.Resolve(listType);
        if (listSettings != null)
        {
            PrimaryColumnName = listSettings.PrimaryColumnName;
            SecondaryColumnName = listSettings.SecondaryColumnName;
            HeaderTemplate = listSettings.HeaderTemplate;
            HeaderHeight = listSettings.HeaderHeight;

            ShowExpanded = listSettings.ShowExpanded;
            IsGrouped = listSettings.IsGrouped;
            IsSearchVisible = listSettings.IsSearchVisible;
            SearchPlaceHolder = listSettings.SearchPlaceHolder;
            EmptyListPlaceHolder = listSettings.EmptyListPlaceHolder;

            SearchPredicate = listSettings.SearchPredicate;

            // Lets the settings trigger PopulateItemSource again, for example after their data
            // pull completes.
            listSettings.UpdateListCommand = UpdateListCommand;

            if (ListParameters != null)
            {
                // Titles passed by the caller win over the defaults from the settings, but only
                // when they are not null or empty.
                listSettings.EditListSubTitle = string.IsNullOrEmpty(ListParameters.ListSubTitle)
                    ? listSettings.EditListSubTitle
                    : ListParameters.ListSubTitle;
                listSettings.EditListTitle = string.IsNullOrEmpty(ListParameters.ListTitle)
                    ? listSettings.EditListTitle
                    : ListParameters.ListTitle;
                
                // The caller's left-button mode is used only when the settings leave it as None.
                if (listSettings.PageModeForLeftButtonType.Equals(PageMode.None))
                {
                    listSettings.PageModeForLeftButtonType = ListParameters.PageModeForLeftButtonType;
                }
            }

            SelectionListTitle = listSettings.EditListTitle;

            // In multi-select these three evaluate to false, because `!IsMultiSelect` is false
            // there. The selected-item sections and sub-selection navigation are single-select
            // features.
            ShowSelectedItemSection = IsMultiSelect? !IsMultiSelect : listSettings.ShowSelectedItemSection;
            ShowSecondarySelectedItemSection = IsMultiSelect? !IsMultiSelect : listSettings.ShowSecondarySelectedItemSection;
            IsSubSelectionNavigationRequired = IsMultiSelect? !IsMultiSelect : listSettings.IsSubSelectionNavigationRequired;

            SelectedItemSectionHeader = listSettings.SelectedItemSectionHeader;
            SecondarySelectedItemSectionHeader = listSettings.SecondarySelectedItemSectionHeader;
            ListHeader = listSettings.ListHeader;
            PageModeForLeftButtonType = listSettings.PageModeForLeftButtonType;

            SelectionListSubtitle = listSettings.EditListSubTitle;

            // The pull is started before the rows are read. The final false argument is the same
            // flag that DoRefreshList passes as true.
            listSettings.StartInitialPull(navParameters, SyncManager, false);

            ItemHeight = listSettings.ItemHeight;
            ItemTemplate = listSettings.ItemTemplate;

            // Rows are loaded last, after every display property is in place.
            await PopulateItemSource(listSettings);
        }

        return listSettings;
    }
    #endregion

    /// <summary>
    /// Also async void. It always sends "UpdateEmptySearchResults" so subscribers can reset their
    /// empty-search rendering, then reloads only when returning from another page.
    /// </summary>
    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);

        // Clear Render Empty Results 
        MessagingCenter.Send(this, "UpdateEmptySearchResults");

        // On return from a secondary list, the parameters sent back by
        // PopulateNavigationParameters replace navParameters. The list is configured again from
        // them.
        if (IsBackNavigation(parameters))
        {
            navParameters = parameters;
            var type = SelectionListType.None;

            // Unlike Initialize, this keeps the PrimarySelectionListType value read here. It wins
            // over ListParameters.SelectionListType when it is not None.
            if (!IsNewNavigation(navParameters))
            {
                if (navParameters!.ContainsKey("PrimarySelectionListType"))
                {
                    navParameters.TryGetValue("PrimarySelectionListType", out type);
                    if (type == SelectionListType.None)
                    {
                        return;
                    }
                }
            }

            isLoaded = false;

            if (navParameters!.ContainsKey("ListParameter"))
            {
                navParameters.TryGetValue<SelectionListParameters>("ListParameter", out ListParameters);
                if (ListParameters != null)
                {
                    IsMultiSelect = ListParameters.IsMultiSelect;
                    listType = type == SelectionListType.None ? ListParameters.SelectionListType : type;
                }
            }
            selectionListSettings = await ConfigureSelectionListSettings(listType);
            isLoaded = true;
        }
    }

    /// <summary>
    /// Before the app sleeps, the underlying items of ticked rows are saved under
    /// "CreateEditListSelectedItem". Nothing is saved when no row is ticked.
    /// </summary>
    public override void OnSleep()
    {
        base.OnSleep();

        var selectedItems = ItemSource.Where(x => x.IsSelected).ToList();

        if (selectedItems.Any())
        {
            StateRestoreService.SaveData("CreateEditListSelectedItem", selectedItems.Select(x => x?.Item));
            Logger.Log($"[CreateEditList]: Saving data for state restoration: {selectedItems.Count} selected items");
        }
    }

    protected override async void OnSyncChanged(SyncStateChanged syncStateChange)
    {
        base.OnSyncChanged(syncStateChange);
    }
    /// <summary>
    /// Toggles the tapped row. Tapped objects that are not SelectableListItemViewModel are ignored.
    /// </summary>
    private void OnMutliSelectItemSelected(object item)
    {
        if (item is SelectableListItemViewModel itemVm)
        {
            itemVm.IsSelected = !itemVm.IsSelected;
            // In multi-select the right button appears only when the picks differ from the
            // original selection.
            IsRightButtonVisible = IsItemSelectionUpdated();
        }

    }

    /// <summary>
    /// Handles the footer button for the two list types that show one. Both pop the modal with the
    /// updated ListParameter and re-enable navigation afterwards.
    /// </summary>
    private async Task OnFooterButtonClicked()
    {
        // Marks the hold as released and stores the list type before returning the parameters to
        // the caller.
        if (ListParameters?.SelectionListType == SelectionListType.ReleaseFromHold)
        {
            if (ListParameters != null)
            {
                ListParameters.SetReleaseFromHold = true;
                ListParameters.SelectionListType = listType;
            }

            await TeamNavigationService.PopCreateEditListModal(new NavigationParameters
            {
                {"ListParameter", ListParameters},
            });
            CanNavigate = true;
            return;
        }

        // Reset Filters returns with no picked item. UserDefinedNumber is forwarded, or an empty
        // string is sent when the page was opened without one.
        if (ListParameters?.SelectionListType == SelectionListType.ResetFilters)
        {
            if (ListParameters != null)
            {
                ListParameters.SelectionListType = listType;
                ListParameters.SelectedListItemsForBack = null;
            }

            await TeamNavigationService.PopCreateEditListModal(new NavigationParameters
            {
                {"ListParameter", ListParameters},
                {"UserDefinedNumber", navParameters != null && navParameters.ContainsKey("UserDefinedNumber") ? navParameters["UserDefinedNumber"] : string.Empty},
            });

            CanNavigate = true;
        }
    }

    /// <summary>
    /// In single-select, tapping an expander row expands the list and reloads it in place. Tapping
    /// any other row closes the list with that row, but only after loading has finished.
    /// </summary>
    private async Task OnSingleItemSelected(object item)
    {
        if (item is SelectableListItemViewModel itemVm)
        {
            SelectedItem = itemVm;

            if (itemVm.IsExpander)
            {
                ShowExpanded = true;
                await SetViewPropertiesForType();
                return;
            }
            else if (isLoaded)
            {
                await CloseSelectionList(canceled: false);
            }
        }
    }

    /// <summary>
    /// True when some selected item is missing from originalSelections, when anything is
    /// selected and there were no original selections, or when fewer items are selected than
    /// there were originals: original {A,B} and now {A} or nothing gives true.
    /// </summary>
    private bool IsItemSelectionUpdated()
    {
        // ToList never returns null, so list is at most empty. With an empty list and null
        // originals the result is false.
        var list = ItemSource
            .Where(x => x.IsSelected)
            .Select(x => x.Item)
            .ToList();

        if (list is not null && list.Count > 0)
        {
            if (originalSelections is not null && originalSelections.Count > 0)
            {
                foreach (var item in list)
                {
                    if (item is not null && !originalSelections.Contains(item))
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

        // Example: originals {A,B} with {A,B} ticked passes the loop and the counts match, so
        // false. Originals {A,B} with nothing ticked gives 2 != 0, so true.
        return originalSelections is not null && originalSelections.Count != list.Count;
    }

    /// <summary>
    /// Hides the keyboard and returns the result. canceled only matters for multi-select.
    /// isBackNavigation pops the modal, while otherwise the settings' own selection command decides
    /// where to go.
    /// </summary>
    private async Task CloseSelectionList(bool canceled = false, bool isBackNavigation = false)
    {
        KeyBoardHelper?.HideKeyboard();
        // CanNavigate guards against a second tap starting another close while one is in progress.
        if (CanNavigate)
        {
            isLoaded = false;
            isLeaving = true;

            object? item;
            
            if (IsMultiSelect)
            {
                // A cancelled multi-select hands back originalSelections unchanged. A confirmed
                // one hands back the items of all ticked rows.
                item = canceled ? originalSelections : ItemSource.Where(x => x.IsSelected).Select(x => x.Item).ToList();
            }
            else
            {
                // Single-select clears every tick, then marks only the chosen row. With
                // sub-selection navigation required, null is returned because the real result
                // comes from the secondary list.
                ItemSource.ForEach(x => x.IsSelected = false);
                if (selectedItem != null && !IsSubSelectionNavigationRequired)
                {
                    selectedItem.IsSelected = true;
                    item = selectedItem?.Item; ;
                }
                else
                {
                    item = null;
                }
            }

            // CanNavigate is still true here, which lets NavigateToSelectionList pass its own
            // CanNavigate check.
            if (!isBackNavigation && IsSubSelectionNavigationRequired)
            {
                SecondarySelectionNavigationCommand.Execute(null);
                return;
            }

            // Blocks further navigation while the result is delivered. It is restored once
            // delivery completes.
            CanNavigate = false;

            var navParams = new NavigationParameters();
            PopulateNavigationParameters(navParams, item, isBackNavigation);

            // Back navigation pops without an animation flag set. This is the path taken by GoBack
            // with canceled true.
            if (isBackNavigation)
            {
                await TeamNavigationService.PopCreateEditListModal(navParams, false);
            }
            else
            {
                // These context keys from the incoming parameters are copied through so the
                // selection command can use them.
                if (navParameters!.ContainsKey("WorkOrderId"))
                {
                    navParams.Add("WorkOrderId", navParameters["WorkOrderId"]);
                }

                if (navParameters!.ContainsKey("CompanyCode"))
                {
                    navParams.Add("CompanyCode", navParameters["CompanyCode"]);
                }

                if (navParameters!.ContainsKey("WorkOrderCode"))
                {
                    navParams.Add("WorkOrderCode", navParameters["WorkOrderCode"]);
                }
                
                // PopulateNavigationParameters already adds UserDefinedNumber when present, so the
                // check keeps the key from being added twice.
                if(navParameters!.ContainsKey("UserDefinedNumber") && !navParams.ContainsKey("UserDefinedNumber"))
                {
                    navParams.Add("UserDefinedNumber", navParameters["UserDefinedNumber"]);
                }

                // The settings for the list type decide where the chosen item goes next.
                listSettings.CustomItemSelectionCommand.Execute(navParams);
            }

            CanNavigate = true;
        }
    }

    /// <summary>
    /// Fills the outgoing parameters. The incoming ListParameter object is updated in place with
    /// the selected result and list type and then re-sent. A secondary list going back also
    /// forwards every other incoming parameter.
    /// </summary>
    private void PopulateNavigationParameters(NavigationParameters navigationParameter, object selected, bool isBackNavigation)
    {
        SelectionListParameters? selectionListParameter = null;
        // True when the settings name a primary list, meaning this page is a secondary list opened
        // from another one.
        bool isSubSelectionNavigationRequired = selectionListSettings != null && selectionListSettings?.PrimarySelectionListType != SelectionListType.None;

        if (this.navParameters != null && this.navParameters.ContainsKey("ListParameter"))
        {
            selectionListParameter = this.navParameters["ListParameter"] as SelectionListParameters;
            if (selectionListParameter != null)
            {
                // selected may be null, a single item or a list, depending on the branch taken in
                // CloseSelectionList.
                selectionListParameter.SelectedListItemsForBack = selected;
                selectionListParameter.SelectionListType = listType;

                if (isBackNavigation && isSubSelectionNavigationRequired)
                {
                    if (this.navParameters.ContainsKey("InitalPrimarySelectedItem"))
                    {                       
                        selectionListParameter.InitialSelectedItems = this.navParameters["InitalPrimarySelectedItem"] as IList;
                    }
                }

                navigationParameter.Add("ListParameter", selectionListParameter);
            }
        }

        // Going back from a secondary list tells the primary list which type to restore, and
        // returns all its original context except ListParameter.
        if (isBackNavigation && isSubSelectionNavigationRequired)
        {
            navigationParameter.Add("PrimarySelectionListType", selectionListSettings?.PrimarySelectionListType);

            // The key read from the incoming parameters matches the one NavigateToSelectionList
            // writes: "InitalPrimarySelectedItem".
            for (int i = 0; i < this.navParameters?.Count; i++)
            {
                if (this.navParameters?.ElementAt(i).Key != "ListParameter")
                {
                    navigationParameter.Add(this.navParameters.ElementAt(i).Key, this.navParameters[this.navParameters.ElementAt(i).Key]);
                }
            }
        }
        if (this.navParameters != null && this.navParameters.ContainsKey("UserDefinedNumber"))
        {
            string userNumber = this.navParameters["UserDefinedNumber"] as string;
            navigationParameter.Add("UserDefinedNumber", userNumber);
        }
        // On a non-mandatory secondary list confirmed with nothing picked, the make-only item
        // prepared by NavigateToSelectionList is returned as the result.
        if (isSubSelectionNavigationRequired && (selected == null) && (isNonMandatorySelectionList) && IsRightButtonVisible)
        {
            if (this.navParameters != null && this.navParameters.ContainsKey("PrimarySelectedItemForNonMandatorySelectionList"))
            {
                selectionListParameter.SelectedListItemsForBack= this.navParameters["PrimarySelectedItemForNonMandatorySelectionList"] as SiteEquipmentMake;
            }
        }
    }
    /// <summary>
    /// Reloads rows from the stored settings and ticks those whose item is in originalSelections.
    /// In single-select the match is written to the selectedItem field directly, so no SelectedItem
    /// notification is raised.
    /// </summary>
    private async Task UpdateList()
    {
        var itemSource = await selectionListSettings?.GetItemSourceAsync(navParameters);

        ItemSource = itemSource;

        if (originalSelections != null && ItemSource != null)
        {
            foreach(var item in ItemSource)
            {
                if(item.Item != null) item.IsSelected = originalSelections.Contains(item.Item);
            }

            // The right button only shows for multi-select, and only when the ticks differ from
            // the originals.
            IsRightButtonVisible = IsMultiSelect && IsItemSelectionUpdated();

            if (!IsMultiSelect)
            {
                selectedItem = ItemSource.FirstOrDefault(x => x.Item != null && originalSelections.Contains(x.Item));
            }
        }
    }

    /// <summary>
    /// Opens the secondary list as a single-select modal. It passes the primary list's initial
    /// items plus type-specific context taken from the currently selected row.
    /// </summary>
    private async Task NavigateToSelectionList(object selectedListItem)
    {
        var primaryParameter = this.navParameters;
        bool isNewRecordForSelectionList = false;
        string defaultCostType = string.Empty;
        // Both values are optional, and the defaults set above remain when the keys are missing.
        this.navParameters.TryGetValue("isNewRecordForSelectionList", out isNewRecordForSelectionList);
        this.navParameters.TryGetValue("DefaultCostType", out defaultCostType);


        if (CanNavigate)
        {
            CanNavigate = false;

            NavigationParameters navigationParameters = new NavigationParameters();

            var secondaryParameters = new SelectionListParameters
            {
                SelectionListType = selectionListSettings.SecondarySelectionListType,
                InitialSelectedItems = PopulateSelectedItem(selectedListItem, primaryParameter),
                IsMultiSelect = false
            };

            navigationParameters.Add("ListParameter", secondaryParameters);
            if (primaryParameter != null)
            {
                if (primaryParameter.ContainsKey("ListParameter"))
                {
                    var selectionListParameters = primaryParameter["ListParameter"] as SelectionListParameters;
                    // Kept so the secondary list can give it back when it navigates back (see
                    // PopulateNavigationParameters).
                    navigationParameters.Add("InitalPrimarySelectedItem", selectionListParameters!.InitialSelectedItems);
                }
            }

            // Equipment models depend on the chosen make, which is read from the selectedItem
            // field rather than from the command argument.
            if (selectionListSettings.SecondarySelectionListType == SelectionListType.EquipmentModel)
            {

                var primarySelectedItem = (SiteEquipmentMake)selectedItem.Item;
                navigationParameters.Add("CompanyCode", primarySelectedItem?.CompanyCode);
                navigationParameters.Add("Make", primarySelectedItem?.Make);
                navigationParameters.Add("isNewRecordForSelectionList", isNewRecordForSelectionList);
                navigationParameters.Add("IsNonMandatorySelectionList", true);
                // Sent so that a non-mandatory model list confirmed with no model can return just
                // the company and make, with an empty Model.
                navigationParameters.Add("PrimarySelectedItemForNonMandatorySelectionList", new SiteEquipmentMake()
                {
                    CompanyCode = primarySelectedItem?.CompanyCode,
                    Make = primarySelectedItem?.Make,
                    Model = string.Empty
                });
            }

            // Phase lists are scoped by the chosen phase's job and cost type. WorkOrderId is
            // forwarded only when the primary parameters carry it.
            if (selectionListSettings.SecondarySelectionListType == SelectionListType.Phases)
            {
                var primarySelectedItem = (Phase)selectedItem.Item;
                navigationParameters.Add("JobCode", primarySelectedItem?.JobCode);
                navigationParameters.Add("CostType", primarySelectedItem?.CostTypeCode);
                navigationParameters.Add("isNewRecordForSelectionList", isNewRecordForSelectionList);
                navigationParameters.Add("DefaultCostType", defaultCostType);

                if (primaryParameter != null)
                {
                    if (primaryParameter.Any(p => p.Key == "WorkOrderId"))
                    {
                        primaryParameter.TryGetValue("WorkOrderId", out Guid workOrderId);
                        navigationParameters.Add("WorkOrderId", workOrderId);
                    }
                }
            }

            await TeamNavigationService.PushSelectionListModal(navigationParameters, false, false);
            CanNavigate = true;
        }
    }

    /// <summary>
    /// Picks what the secondary list opens with: the primary list's own initial items for equipment
    /// models, a one-item list for phases, and null otherwise.
    /// </summary>
    private IList? PopulateSelectedItem(object currentSelectedListItem, INavigationParameters primaryParameter)
    {
        if (selectionListSettings.SecondarySelectionListType == SelectionListType.EquipmentModel)
        {
            if (primaryParameter != null)
            {
                if (primaryParameter.Any(p => p.Key == "ListParameter"))
                {
                    this.navParameters.TryGetValue("ListParameter", out SelectionListParameters selectedItems);
                    return selectedItems.InitialSelectedItems;
                }
            }
        }
        else if(selectionListSettings.SecondarySelectionListType == SelectionListType.Phases)
        {
            // The check compares exact runtime types, so an instance of a type derived from Phase
            // is not wrapped.
            if (currentSelectedListItem != null && !string.IsNullOrEmpty(currentSelectedListItem.ToString()))
            {
                var type = currentSelectedListItem.GetType();
                 if(type == typeof(Phase))
                 {
                    return new List<Phase> { (Phase)currentSelectedListItem };
                 }
            }
        }

        return null;
    }
    /// <summary>
    /// Loads rows from the given settings. If the user's ticks differ from the originals, the
    /// current picks are passed to GetItemSourceAsync so the source can take them into account.
    /// </summary>
    private async Task PopulateItemSource(ISelectionListSettings listSettings)
    {
        if (listSettings != null)
        {
            if (IsItemSelectionUpdated())
            {
                var existingSelectionList = ItemSource
                        .Where(i => i.IsSelected)
                        .Select(i => i.Item)
                        .ToList();

                var item = await listSettings.GetItemSourceAsync(navParameters, existingSelectionList);
                ItemSource = OmitItemsByParameter(item, navParameters);
            }
            else
            {
                var item = await listSettings.GetItemSourceAsync(navParameters);
               ItemSource = OmitItemsByParameter(item, navParameters);
            }
            // Clear Render Empty Results 
            MessagingCenter.Send(this, "UpdateEmptySearchResults");

            // Runs after every reload, so originalSelections and the selected-row state always
            // follow the latest ListParameters.
            SelectInitialItems(listSettings);
        }
    }

    /// <summary>
    /// Used when an expander row is tapped. It reloads the same list type with fresh settings, but
    /// does not replace listSettings or selectionListSettings.
    /// </summary>
    private async Task SetViewPropertiesForType()
    {
        var listSettings = SelectionListTypeResolver.Resolve(listType);

        // Once ShowExpanded is set by the expander tap it stays true, whatever the settings say.
        ShowExpanded = ShowExpanded || listSettings.ShowExpanded;
        IsGrouped = listSettings.IsGrouped;

        var itemSource = await listSettings.GetItemSourceAsync(navParameters);

        SelectionListTitle = listSettings.EditListTitle;
        SelectionListSubtitle = listSettings.EditListSubTitle;

        IsSearchVisible = listSettings.IsSearchVisible;
        SearchPlaceHolder = listSettings.SearchPlaceHolder;
        EmptyListPlaceHolder = listSettings.EmptyListPlaceHolder;

        SearchPredicate = listSettings.SearchPredicate;

        ItemSource = OmitItemsByParameter(itemSource, navParameters);

        SelectInitialItems(listSettings);
    }

    /// <summary>
    /// Drops each row whose Item matches an entry in sourceToOmit, using GroupJoin and
    /// null-marking, and returns a new list. A null source yields an empty list.
    /// </summary>
    private static List<SelectableListItemViewModel> OmitItemsByParameter(IEnumerable<SelectableListItemViewModel> itemSource, INavigationParameters navParameters)
    {
        var sourceToOmit = Enumerable.Empty<object>();

        if (itemSource != null)
        {
            return itemSource
                .GroupJoin(
                    sourceToOmit,
                    vm => vm.Item,
                    o => o,
                    (vm, os) => os.Any() ? null : vm)
                .Where(vm => vm != null)
                .ToList();
        }

        return new();
    }

    /// <summary>
    /// Sets originalSelections from ListParameters. For single-select it also chooses the selected
    /// row, filters the rows and configures the footer button; for multi-select it only adjusts
    /// search visibility.
    /// </summary>
    private void SelectInitialItems(ISelectionListSettings listSettings)
    {
        bool isNewRecordForSelectionList = false;
        this.navParameters.TryGetValue("isNewRecordForSelectionList", out isNewRecordForSelectionList);

        // A new record with an empty Phase cost type list starts with no originals and an empty
        // initial list instead of the caller's.
        if ((ListParameters != null && ListParameters.SelectionListType == SelectionListType.PhaseCostType && ItemSource.Count == 0) && isNewRecordForSelectionList)
        {
            originalSelections = null;
            ListParameters.InitialSelectedItems = new List<Phase>();
        }
        else if (ListParameters != null)
        {
            // This may be null when the caller gave no initial items. IsItemSelectionUpdated
            // treats that as having no originals.
            originalSelections = ListParameters.InitialSelectedItems;
        }

        if (!IsMultiSelect)
        {
            //For release from hold, based on the data source, find which row was the item that we are on
            if (ListParameters?.SelectionListType == SelectionListType.ReleaseFromHold)
            {
                //If Release From Hold origialSelections is null, there was no Hold on the Workorder and thus nothing to be selected
                //Thus, display a first option to inform the users and provide them an option to cancel the list
                if (originalSelections == null)
                {
                    // This placeholder row has a null Item, so it survives the null-ignoring
                    // SelectedItem setter while RemoveItemsFromList drops any null-item rows.
                    SelectedItem = new SelectableListItemViewModel(null, WorkOrderLocalization.Release_FromHold, true);

                    ItemSource = RemoveItemsFromList(ItemSource);
                }
                else
                {
                    // The selected-item sections are hidden whenever there are no originals.
                    // Otherwise they follow the settings.
                    ShowSelectedItemSection =  originalSelections == null || originalSelections.Count == 0 ? false : listSettings.ShowSelectedItemSection;

                    ShowSecondarySelectedItemSection = originalSelections == null || originalSelections.Count == 0 ? false : listSettings.ShowSecondarySelectedItemSection;
                    IsSubSelectionNavigationRequired = listSettings.IsSubSelectionNavigationRequired;
                    // Only a ticked row with a real item is taken. If none exists the setter
                    // ignores the null and the previous selection stays.
                    SelectedItem = ItemSource.FirstOrDefault(x => x.Item != null && x.IsSelected);

                    ItemSource = RemoveItemsFromList(ItemSource);
                    IsSearchVisible = ItemSource == null || ItemSource.Count == 0 ? false : listSettings.IsSearchVisible;
                }
            }
            else
            {
                // The same null rule applies here, so an unticked list keeps any earlier
                // SelectedItem.
                SelectedItem = ItemSource.FirstOrDefault(x => x.IsSelected);
            }

            //To disable Select option until a Reset option is selected in Reset Filters
            if (ListParameters?.SelectionListType == SelectionListType.ResetFilters && ItemSource != null && ItemSource.Count != 0)
            {
                // The footer button shows only when there are rows to reset.
                IsFooterButtonVisibile = true;
                FooterButtonName = WorkOrderLocalization.Reset_Selection;
            }
            else if (ListParameters?.SelectionListType == SelectionListType.ReleaseFromHold)
            {
                // The release button shows only when the selected item is a Status whose
                // StatusFlag is "Hold". Without a selected item it stays hidden.
                IsFooterButtonVisibile = (selectedItem?.Item) is not null && (((Status)SelectedItem.Item).StatusFlag == "Hold");
                FooterButtonName = WorkOrderLocalization.Release_FromHold;
            }
            else
            {
                IsFooterButtonVisibile = false;
            }
        }
        else
        {
            // For this multi-select type, search is hidden when there are no rows.
            if (ListParameters?.SelectionListType == SelectionListType.ResetCountries)
            {
                IsSearchVisible = ItemSource == null || ItemSource.Count == 0 ? false : listSettings.IsSearchVisible;
            }
        }
    }

    /// <summary>
    /// Keeps selectable rows whose Item is either a ModelBase not marked deleted or any
    /// ISyncableModel, so rows with a null Item are dropped. While the selected section is shown,
    /// ticked rows are removed as well because that section already displays them.
    /// </summary>
    private List<SelectableListItemViewModel> RemoveItemsFromList(List<SelectableListItemViewModel> itemSource)
    {
        if (itemSource != null)
        {
            if (!ShowSelectedItemSection)
            {
                // The pattern `ModelBase { IsDeleted: false } or ISyncableModel` is matched as one
                // test before the `&&` is applied.
                return itemSource.Where(x => x.Item is ModelBase { IsDeleted: false } or ISyncableModel && x.IsSelectableItem).ToList();
            }
            else
            {
                return itemSource.Where(x => !x.IsSelected && x.Item is ModelBase { IsDeleted: false } or ISyncableModel && x.IsSelectableItem).ToList();
            }
        }

        return new();
    }

    #region DeepLinking
    /// <summary>
    /// Always reports that deep-link navigation to this page is not allowed.
    /// </summary>
    public Task<bool>   CanDeepLinkNavigateAsync()
    {
        return Task.FromResult(result: false);
    }
    #endregion DeepLinking

    #region Pull to Refresh

    /// <summary>
    /// The toolkit generates a DoRefreshListCommand for the pull-to-refresh gesture.
    /// </summary>
    [RelayCommand]
    private void DoRefreshList()
    {
        IsRefreshing = true;
        Logger.Log($"Pull to refresh initiated for {listType}");

        // Passing true marks this as a user refresh. IsRefreshing is reset as soon as the call
        // returns, because the call is not awaited.
        listSettings.StartInitialPull(navParameters,SyncManager,true);

        IsRefreshing = false;
    }

    #endregion
}
