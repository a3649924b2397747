/*
 * Configures a searchable, ungrouped selection list of vendors for a company. It supplies display
 * flags and texts, a case-insensitive search over vendor code and name, and the list items.
 * GetItemSourceAsync loads the vendors for the CompanyCode parameter and checks those that match
 * the initial selections by vendor code. StartInitialPull starts a background vendor pull, and a
 * vendor sync success event with the vendor key refreshes the list on the main thread. Closing the
 * list pushes the add purchase order page with the same parameters.
 */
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
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using System.Threading.Tasks;

namespace IxroTra.SelectionLists.ViewModels
{
    public class SelectionListSettingsVendor : BaseSelectionListSettings, ISelectionListSettings
    {
        public IVendorService VendorService { get; set; }
        public PageMode PageModeForLeftButtonType { get; set; } = PageMode.Derived;
        public string EditListTitle { get; set; } = IxroTraLocalization.SelectVendor;

        public SelectionListSettingsVendor(IConnectionService connectionService, IAppSettingService appSettingService, IVendorService vendorService, INavigationService navigationService, ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IStateRestoreService stateRestoreService, ISyncInfoService syncInfoService) : base(connectionService, appSettingService, navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, stateRestoreService, syncInfoService)
        {
            VendorService = vendorService;
        }

        public SelectionListType SelectionListType => SelectionListType.Vendor;

        public SelectionListType PrimarySelectionListType => SelectionListType.NONE;

        public SelectionListType SecondarySelectionListType => SelectionListType.NONE;

        public DataTemplate ItemTemplate => new DataTemplate(typeof(DetailSelectableListItem));

        public bool ShowSelectedItemSection => false;

        public bool ShowSecondarySelectedItemSection => false;

        public string SecondarySelectedItemSectionHeader => string.Empty;

        public string SelectedItemSectionHeader => string.Empty;

        public string ListHeader => string.Empty;

        public bool ShowExpanded => false;

        public bool IsGrouped => false;

        public bool IsSubSelectionNavigationRequired { get => false; }

        public string EditListSubTitle { get; set; }

        public bool IsSearchVisible => true;

        public string SearchPlaceHolder => IxroTraLocalization.SearchByVendor;

        public string EmptyListPlaceHolder
        {
            get
            {
                // Offline and outside demo mode, if vendors were never synced (checked under the
                // key "/Vendors"), the no-network message is shown. Every other case shows the
                // plain no-values text.
                if (ConnectionService.IsOnline() == false && AppSettingService.AppInDemoMode == false)
                {
                    var entityName = $"{EntityItemType.Vendors}";
                    var isSynced = IsSelectionListSynced($"/{entityName}");
                    if (isSynced == false)
                    {
                        return string.Format(IxroTraLocalization.NoValuesNoNetwork, $"vendors");
                    }

                    return WorkOrderLocalization.No_Values;
                }

                return WorkOrderLocalization.No_Values;
            }
        }

        public double ItemHeight => 50;

        /// <summary>
        /// Does a case-insensitive substring match on vendor code or name, skipping null fields;
        /// objects that are not Vendor always pass. Example: search "ACME" matches code "acme-01".
        /// </summary>
        public Func<object, string, bool> SearchPredicate => (obj, search) =>
        {
            if (obj is Vendor vendor)
            {
                var match = (vendor.VendorCode != null && vendor.VendorCode.ToLower().Contains(search.ToLower()))
                    || (vendor.VendorName != null && vendor.VendorName.ToLower().Contains(search.ToLower()));
                return match;
            }

            return true;
        };

        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null)
        {
            string companyCode = string.Empty;
            // Parameters must be non-null here because ContainsKey is called on them directly. A
            // missing CompanyCode leaves the code empty.
            if (parameters.ContainsKey("CompanyCode"))
            {
                companyCode = parameters["CompanyCode"].ToString();
            }

            // Initial selections are read from the parameters as Vendor objects and compared by
            // VendorCode below.
            var originalSelections = GetInitialSelectionList<Vendor>(parameters);

            var list = await VendorService.GetVendors(companyCode);
            // Items use the untrimmed vendor name and always show the item code. An item is
            // checked only when some initial selection shares its vendor code, so empty or absent
            // selections leave every item unchecked. Unlike the technician list, nothing is
            // excluded.
            return list.Select(v => new SelectableListItemViewModel(v, v.VendorName,
                     originalSelections != null && originalSelections.Count > 0 && originalSelections.Any(s => s.VendorCode == v.VendorCode), null, null, true, null, isSelectable: true)).ToList();
        }

        public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
        {
            // Pulls vendors in the background; isUserRequested is passed straight through to the
            // sync manager.
            syncManager.StartBackgroundPull<Vendor>(isUserRequested, new EntityItemIdentifier
            {
                ItemType = EntityItemType.Vendors,
            });
        }


        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            // Keeps the base subscriptions and adds the vendor sync success handler.
            base.AddEventSubscriptions(subscriber);
            subscriber.Subscribe<VendorSyncSuccessfulEvent, SyncKey>(HandleUpdateEvent);
        }

        void HandleUpdateEvent(SyncKey syncKey)
        {
            // Only the Vendors key triggers a refresh, which is queued on the main thread; a
            // missing UpdateListCommand makes it a no-op.
            if (syncKey == SyncKey.Vendors)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    UpdateListCommand?.Execute(null);
                });
            }
        }

        /// <summary>
        /// The override does not call the base method. It pushes the add purchase order page with
        /// the incoming parameters, and navigateToParentPage has no effect.
        /// </summary>
        protected override async Task PopSelectionList(INavigationParameters parameters, bool navigateToParentPage = false)
        {
            await TeamNavigationService.PushAddPurchaseOrderPage(parameters);
        }
    }
}
