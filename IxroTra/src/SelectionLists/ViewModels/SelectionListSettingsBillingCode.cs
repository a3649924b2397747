/*
 * Configures the billing-code selection list. It supplies fixed display options, a search filter
 * on rate code and description, and an empty-list text that depends on connectivity and sync
 * state. GetItemSourceAsync loads the codes for the company code taken from the navigation
 * parameters, makes sure the first initial selection is present, and wraps each code in a row
 * marked selected by RateCode match. StartInitialPull requests a background pull of billing codes.
 * A billing-code sync event, subscribed during base construction, executes UpdateListCommand on
 * the main thread when that command has been assigned.
 */
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.CustomControls;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;

namespace IxroTra.SelectionLists.ViewModels;

public class SelectionListSettingsBillingCode : BaseSelectionListSettings, ISelectionListSettings
{
    public SelectionListType SelectionListType => SelectionListType.BillingCode;
    /// <summary>
    /// A new DataTemplate is created on every read of this property.
    /// </summary>
    public DataTemplate ItemTemplate => new DataTemplate(() => new DetailSelectableListItem());
    public bool ShowSelectedItemSection => true;
    public bool ShowSecondarySelectedItemSection => false;
    public string SecondarySelectedItemSectionHeader => string.Empty;
    public string SelectedItemSectionHeader => WorkOrderLocalization.Billing_codes;
    public string ListHeader => WorkOrderLocalization.BillingCode_PageTitle;
    public bool DisplayItemCode => true;
    public bool ShowExpanded => false;
    public bool IsGrouped => false;
    public string EditListSubTitle { get; set; }
    public bool IsSearchVisible => true;
    public double ItemHeight => 40;
    public string SelectedParamForBack => "SelectedBillingCode";
    /// <summary>
    /// Matching is a case-insensitive substring test on both fields; for example, a search of "ab"
    /// matches RateCode "AB12". A null field counts as no match, and objects that are not
    /// BillingCode always pass.
    /// </summary>
    public Func<object, string, bool> SearchPredicate => (obj, search) =>
    {
        if (obj is BillingCode billingCode)
        {
            return (billingCode.RateCode?.ToLower().Contains(search.ToLower()) == true) ||
                   (billingCode.RateDescription?.ToLower().Contains(search.ToLower()) == true);
        }
        return true;
    };
    public string SearchPlaceHolder => WorkOrderLocalization.SelectionListSearchPlaceHolder;
    public string EmptyListPlaceHolder
    {
        get
        {
            // The no-network text appears only when the device is offline, the app is not in demo
            // mode, and nothing has been synced under the key "/BillingCode"; every other case
            // falls through to the generic no-values text.
            if (!ConnectionService.IsOnline() && !AppSettingService.AppInDemoMode)
            {
                if (!IsSelectionListSynced("/" + EntityItemType.BillingCode.ToString()))
                {
                    return string.Format(IxroTra.Strings.IxroTraLocalization.NoValuesNoNetwork, "billing codes");
                }
            }
            return WorkOrderLocalization.No_Values;
        }
    }
    public PageMode PageModeForLeftButtonType { get; set; } = PageMode.Back;

    public string EditListTitle { get; set; } = WorkOrderLocalization.BillingCode_PageTitle;
    public SelectionListType PrimarySelectionListType => SelectionListType.MasterSelection;
    public SelectionListType SecondarySelectionListType => SelectionListType.MasterSelection;
    public bool IsSubSelectionNavigationRequired => false;

    public IBillingCodeService BillingCodeService { get; set; }

    public SelectionListSettingsBillingCode(
        IConnectionService connectionService,
        IAppSettingService appSettingService,
        IBillingCodeService billingCodeService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IStateRestoreService stateRestoreService,
        ISyncInfoService syncInfoService
        ) : base(connectionService, appSettingService, navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, stateRestoreService, syncInfoService)
    {
        BillingCodeService = billingCodeService;
    }


    public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(Prism.Navigation.INavigationParameters parameters, List<object> selectedItemsInList = null)
    {
        // The code stays empty when parameters are null or lack CompanyCode, and that empty value
        // is still passed to the service.
        string woCompanyCode = string.Empty;
        if (parameters != null)
        {
            if (parameters.Any(p => p.Key == "CompanyCode"))
            {
                parameters.TryGetValue("CompanyCode", out woCompanyCode);
            }
        }

        var originalSelections = GetInitialSelectionList<BillingCode>(parameters);

        List<BillingCode> myBillingCodes;

        var billingCodeFromDB = await BillingCodeService.GetAllBillingCodeForCompanyCode(woCompanyCode);

        myBillingCodes = billingCodeFromDB;
        // if originalSelections has one item in it, need to check whether that item exists in the myBillingCodes list.
        // If not, should be added to the list of myBillingCodes and SelectableListItemViewModel is created by setting IsSelected to true.
        if (!originalSelections.IsNullOrEmpty())
        {
            // Only the first initial selection is considered, and the comparison is by RateCode
            // alone.
            if (myBillingCodes.IsNullOrEmpty() || !myBillingCodes.Any(bc => bc.RateCode == originalSelections[0].RateCode))
            {
                myBillingCodes.Add(originalSelections[0]);
            }
        }

        // Selections already made in the open list decide IsSelected instead of the initial
        // selection; each element is cast to BillingCode, so any other non-null type throws
        // InvalidCastException.
        if (selectedItemsInList != null && selectedItemsInList.Any())
        {
            return myBillingCodes.Select(x => new SelectableListItemViewModel(x, x.RateDescription, selectedItemsInList.Any(bc => ((BillingCode)bc)?.RateCode == x.RateCode), displayItemCode: DisplayItemCode)).ToList();
        }

        // Example: an initial selection R1 and database codes R1 and R2 give two rows with only R1
        // selected; with no initial selection, every row starts unselected.
        return myBillingCodes.Select(x => new SelectableListItemViewModel(x, x.RateDescription, originalSelections != null && originalSelections.Count > 0 && originalSelections.Any(bc => bc.RateCode == x.RateCode), displayItemCode: DisplayItemCode)).ToList();
    }

    public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
    {
        var billingCodesIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.BillingCode };
        // Only the BillingCode entity type is pulled; isUserRequested is forwarded unchanged and
        // parameters are not read.
        syncManager.StartBackgroundPull<BillingCode>(isUserRequested, billingCodesIdentifier, false, null);
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        // This is reached from the base constructor, so the subscription token is stored in the
        // base token list and disposed by Destroy.
        subscriber.Subscribe<BillingCodeSyncSuccessfulEvent, SyncKey>(HandleUpdateEvent);
    }

    public void HandleUpdateEvent(SyncKey syncKey)
    {
        if (syncKey == SyncKey.BillingCode)
        {
            // Sync keys other than BillingCode are ignored; the command runs on the main thread,
            // and nothing happens when UpdateListCommand is unset.
            MainThreadHelper.BeginInvokeOnMainThread(() => UpdateListCommand?.Execute(null));
        }
    }

}
