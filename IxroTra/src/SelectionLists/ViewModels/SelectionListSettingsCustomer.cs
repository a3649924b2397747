/*
 * Configures the customer selection list: display settings, a multi-field search filter, and the
 * code that builds rows from a company's customers. GetItemSourceAsync reads the company and
 * work-order cost center codes from the navigation parameters and loads that company's customers.
 * It keeps an already-chosen customer in the list even if the service does not return it, then
 * narrows the list by cost center. StartInitialPull starts a background pull of Customer records.
 * When a CustomerSync success event arrives, HandleUpdateEvent runs UpdateListCommand on the main
 * thread to rebuild the list.
 */
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.CustomControls;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;
using Prism.Events;
using Prism.Navigation;


namespace IxroTra.SelectionLists.ViewModels
{
    public class SelectionListSettingsCustomer :
        BaseSelectionListSettings,
        ISelectionListSettings
    {
        public ICustomerService CustomerService { get; set; }
        public DataTemplate ItemTemplate => new DataTemplate(typeof(CustomerSelectableListItem));

        public bool ShowSelectedItemSection => false;
        public bool ShowSecondarySelectedItemSection => false;

        public string SecondarySelectedItemSectionHeader => string.Empty;
        public string SelectedItemSectionHeader => string.Empty;
        public string ListHeader => string.Empty;

        public double ItemHeight => 85;

        public SelectionListType SelectionListType => SelectionListType.CustomerListType;
        public string EditListTitle { get; set; } = WorkOrderLocalization.ChangeCustomer;
        public PageMode PageModeForLeftButtonType { get; set; } = PageMode.BackToSelections;

        public bool ShowExpanded => false;
        public bool IsGrouped => false;
        public string SelectedParamForBack => "SelectedCustomerCode";
        public bool IsSubSelectionNavigationRequired { get; } = false;

        public SelectionListSettingsCustomer(
           IConnectionService connectionService,
            IAppSettingService appSettingService,
            ICustomerService customerService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IStateRestoreService stateRestoreService,
            ISyncInfoService syncInfoService)
            : base(
                connectionService,
                appSettingService,
                navigationService,
                teamNavigationService,
                eventAggregator,
                navigationMenuViewModel,
                logger,
                stateRestoreService,
                syncInfoService)
        {
            CustomerService = customerService;
        }

        /// <summary>
        /// A row is marked selected by CustomerCode, compared against the on-screen selections when
        /// any are passed, otherwise against the initial selections.
        /// </summary>
        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters? parameters, List<object>? selectedItemsInList = null)
        {
            var companyCode = string.Empty;
            var woCostCenterCode = string.Empty;
            // Both codes are optional. A missing company code queries with an empty string, and a
            // missing or empty cost center code turns off the cost-center filter below.
            if (parameters is not null)
            {
                if (parameters.ContainsKey(IxroTra.Commons.Constants.SelectionListNavParams.CompanyCode))
                {
                    companyCode = parameters[IxroTra.Commons.Constants.SelectionListNavParams.CompanyCode]?.ToString();
                }
                if (parameters.ContainsKey("WOCostCenterCode"))
                {
                    woCostCenterCode = parameters["WOCostCenterCode"]?.ToString();
                }
            }

            IList<Customer> originalSelections = this.GetInitialSelectionList<Customer>(parameters);
            var results = new List<Customer>();
            var customers=await CustomerService.GetAllCustomersForCompanyCode(companyCode)
                ;
                results = customers;

            if (!originalSelections.IsNullOrEmpty())
            {
                var currentSelection = originalSelections[0];
                //currentSelection is doesn't belong to Customer list but has been already selected by the user. Add to itemsource.
                if (results.IsNullOrEmpty() || !results.Any(c => c.CustomerCode == currentSelection.CustomerCode))
                {
                    // Re-sorting by name happens only when the earlier selection is appended;
                    // otherwise the service's order is kept.
                    results.Add(currentSelection);

                    results = results
                        .OrderBy(c => c.CustomerName)
                        .ToList();
                }
            }

            // The filter runs after the earlier selection was appended, so that customer is
            // dropped too unless it allows all cost centers or lists this one. Example: with
            // "CC1", a customer with AllCostCenterFlag false and cost centers {"CC2"} is removed,
            // while one with {"CC1","CC2"} stays.
            if (!string.IsNullOrEmpty(woCostCenterCode))
            {
                results = results.Where(c => c.AllCostCenterFlag || (c.CostCenters != null && c.CostCenters.Any(cc => cc.CostCenterCode == woCostCenterCode))).ToList();
            }

            if (selectedItemsInList is not null && selectedItemsInList.Any())
            {
                return results.Select(x => new SelectableListItemViewModel(x, x.CustomerName, selectedItemsInList.Any(s => ((Customer)s)?.CustomerCode == x.CustomerCode))).ToList();
            }

            return results.Select(x => new SelectableListItemViewModel(x, x.CustomerName, originalSelections != null && originalSelections.Count > 0 && originalSelections.Any(s => s.CustomerCode == x.CustomerCode))).ToList();
        }

        public void StartInitialPull(
            INavigationParameters parameters,
            ISyncManager syncManager,
            bool isUserRequested = false)
        {
            // Pulls Customer records with no parent type and no request body, flagged as
            // user-requested; the parameters are not read.
            syncManager.StartBackgroundPull<Customer>(
                userRequested: true,
                new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.Customer
                });
        }

        public void HandleUpdateEvent(SyncKey syncKey)
        {
            // Other sync keys are ignored. The refresh runs through the main-thread helper and
            // does nothing if UpdateListCommand is not set.
            if (syncKey == SyncKey.CustomerSync)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    UpdateListCommand?.Execute(null);
                });
            }
        }

        /// <summary>
        /// The customer sync event is added on top of the base subscriptions, so HandleUpdateEvent
        /// runs after each successful customer sync.
        /// </summary>
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            subscriber.Subscribe<CustomerSyncSuccessfulEvent, SyncKey>(HandleUpdateEvent);
        }
        public string EditListSubTitle { get; set; }
        public bool IsSearchVisible => true;
        public string SearchPlaceHolder => WorkOrderLocalization.CustomerListSearchPlaceHolder;

        /// <summary>
        /// Non-Customer objects always pass. A customer passes when the search text appears,
        /// ignoring case, in its name, phone, either address line, city or state, with null fields
        /// skipped; for example "spring" matches a city "Springfield".
        /// </summary>
        public Func<object, string, bool> SearchPredicate => (obj, search) =>
        {
            if (obj is not Customer model
            || ((model.CustomerName is not null && model.CustomerName.ToLower().Contains(search.ToLower()))
            || (model.Phone is not null && model.Phone.ToLower().Contains(search.ToLower()))
            || (model.Address1 is not null && model.Address1.ToLower().Contains(search.ToLower()))
            || (model.Address2 is not null && model.Address2.ToLower().Contains(search.ToLower()))
            || (model.City is not null && model.City.ToLower().Contains(search.ToLower()))
            || (model.State is not null && model.State.ToLower().Contains(search.ToLower()))))
            {
                return true;
            }
            else
            {
                return false;
            }
        };

        public string EmptyListPlaceHolder
        {
            get
            {
                // The no-network text appears only when offline, not in demo mode, and
                // IsSelectionListSynced reports false for "/Customer". Otherwise the generic
                // no-values text is used.
                if (!ConnectionService.IsOnline() && !AppSettingService.AppInDemoMode)
                {
                    if (!IsSelectionListSynced("/" + EntityItemType.Customer.ToString()))
                    {
                        return string.Format(IxroTraLocalization.NoValuesNoNetwork, "customers");
                    }
                    else
                    {
                        return WorkOrderLocalization.No_Values;
                    }
                }
                else
                {
                    return WorkOrderLocalization.No_Values;
                }
            }
        }
        public SelectionListType PrimarySelectionListType => SelectionListType.PhaseCodeListType;
        public SelectionListType SecondarySelectionListType => SelectionListType.PhaseCodeListType;

    }
}
