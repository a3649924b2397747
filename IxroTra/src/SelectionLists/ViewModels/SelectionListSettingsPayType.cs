/*
 * Configures a selectable list of pay types: fixed display settings, a loader that builds item
 * view models, a background pull, a sync-triggered refresh, a search filter and the empty-list
 * text. GetItemSourceAsync reads a company code from the navigation parameters and loads that
 * company's pay types through PayTypeService. It keeps the first initial selection in the list,
 * sorts the list with OrderForDisplay and marks the selected rows. When a
 * BillingCodeSyncSuccessfulEvent arrives with the billing-code key, the base class's
 * UpdateListCommand runs on the main thread so the list is rebuilt.
 */
using CommunityToolkit.Mvvm.Input;
using Prism.Events;
using Prism.Navigation;
using IxroTra.CustomControls;
using IxroTra.Extensions;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Strings;
using Microsoft.Maui.Controls;


namespace IxroTra.SelectionLists.ViewModels
{
    public class SelectionListSettingsPayType : BaseSelectionListSettings, ISelectionListSettings
    {
        public DataTemplate ItemTemplate => new DataTemplate(typeof(DetailSelectableListItem));
        public bool ShowSelectedItemSection { get { return true; } }
        public bool ShowSecondarySelectedItemSection{ get;} = false;
        public string SecondarySelectedItemSectionHeader { get;} = string.Empty;
        public string SelectedItemSectionHeader { get { return WorkOrderLocalization.PayType; } }
        public bool DisplayItemCode { get { return true; } }
        public string EditListTitle { get; set; } = WorkOrderLocalization.Paytype_Plural;
        public PageMode PageModeForLeftButtonType { get; set; } = PageMode.Child;
        public double ItemHeight { get { return 40; } }

        public SelectionListType SelectionListType { get => SelectionListType.Paytype; }

        public SelectionListType PrimarySelectionListType =>
            SelectionListType.None;

        public SelectionListType SecondarySelectionListType =>
            SelectionListType.None;

        public bool ShowExpanded => false;
        public bool IsGrouped => false;
        public string SelectedParamForBack => "SelectedPayTypeCode";

        public string ListHeader => WorkOrderLocalization.Paytype_Plural;

        public bool IsSubSelectionNavigationRequired { get { return false; } }

        public IPayTypeService PayTypeService { get; set; }

        public SelectionListSettingsPayType(
            IConnectionService connectionService, 
            IAppSettingService appSettingService,
            IPayTypeService payTypeService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IStateRestoreService stateRestoreService, 
            ISyncInfoService syncInfoService) : base(connectionService, appSettingService, navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, stateRestoreService, syncInfoService)
        {
            PayTypeService = payTypeService;
        }

        /// <summary>
        /// Selection marks come from selectedItemsInList when it has entries, otherwise from the
        /// initial selection in the parameters; both compare by PayTypeCode only. Without a
        /// CompanyCode parameter the service is asked for an empty company code.
        /// </summary>
        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters,
            List<object> selectedItemsInList = null)
        {
            var CompanyCode = string.Empty;

            if (parameters is not null)
            {
                if (parameters is not null && parameters.ContainsKey(nameof(PayType.CompanyCode)))
                {
                    CompanyCode = parameters[nameof(PayType.CompanyCode)].ToString();
                }
            }

            var originalSelections = GetInitialSelectionList<PayType>(parameters);

            var allPayTypes = await PayTypeService.GetAllPayTypesForCompanyCode(CompanyCode);

            var payTypes = allPayTypes;

            // Only the first initial selection is checked. If the fetched list lacks its code, it
            // is appended so the current choice still appears and can show as selected; for
            // example, initial code "OT" missing from ["REG", "VAC"] gives three entries before
            // sorting.
            if (!(originalSelections.IsNullOrEmpty()))
            {
                if (payTypes.IsNullOrEmpty() ||
                    !payTypes.Any(pt => pt.PayTypeCode == originalSelections[0].PayTypeCode))
                {
                    payTypes.Add(originalSelections[0]);
                }
            }

            // Sorting runs after the append so the added entry is ordered together with the
            // fetched ones.
            payTypes = payTypes.OrderForDisplay().ToList();

            if (selectedItemsInList is not null && selectedItemsInList.Any())
            {
                // Each entry in selectedItemsInList is read through an as-cast to PayType before
                // its code is compared; WoTimeSelectable is passed through for every item.
                var result = payTypes.Select(x => new SelectableListItemViewModel(x, x.PayTypeDescription,
                    selectedItemsInList.Any(s => (s as PayType).PayTypeCode == x.PayTypeCode), null, null, this.DisplayItemCode, null, 16, x.WoTimeSelectable)).ToList();

                return result;
            }
            else
            {
                var result = payTypes.Select(x => new SelectableListItemViewModel(x, x.PayTypeDescription,
                originalSelections !=null && originalSelections.Count > 0 && originalSelections.Any(s => s.PayTypeCode == x.PayTypeCode), null, null, this.DisplayItemCode, null, 16, x.WoTimeSelectable)).ToList();

                return result;
            }
        }

        public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
        {
            syncManager.StartBackgroundPull<PayType>(isUserRequested, new EntityItemIdentifier { ItemType = EntityItemType.PayType });
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            subscriber.Subscribe<BillingCodeSyncSuccessfulEvent, SyncKey>(HandleUpdateEvent);
        }
        /// <summary>
        /// Only the BillingCodeInformation key triggers a refresh; the command is marshalled to the
        /// main thread, and the null-conditional call does nothing while UpdateListCommand is
        /// unset.
        /// </summary>
        public void HandleUpdateEvent(SyncKey syncKey)
        {
            if (syncKey == SyncKey.BillingCodeInformation)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    UpdateListCommand?.Execute(null);
                });
            }
        }

        /// <summary>
        /// Non-PayType objects always pass. A pay type passes when its description contains the
        /// search text ignoring case, so "Overtime" matches "TIME"; a null description never
        /// matches. Search is hidden for this list because IsSearchVisible is false.
        /// </summary>
        public Func<object, string, bool> SearchPredicate => (obj, search) =>
        {
            if (!(obj is PayType payType))
            {
                return true;
            }
            return payType.PayTypeDescription != null &&
                payType.PayTypeDescription.ToLower().Contains(search.ToLower());
        };
        public string EditListSubTitle { get ; set ; }
        public bool IsSearchVisible { get { return false; } }
        public string SearchPlaceHolder { get { return WorkOrderLocalization.SelectionListSearchPlaceHolder; } }

        /// <summary>
        /// Offline outside demo mode, the text depends on whether the "/PayType" list has synced:
        /// unsynced gives the no-network message filled with "pay types", and synced gives the
        /// plain no-values text, the same as online.
        /// </summary>
        public string EmptyListPlaceHolder
        {
            get
            {
                if (ConnectionService.IsOnline() is false && AppSettingService.AppInDemoMode is false)
                {
                    if (!IsSelectionListSynced("/" + nameof(EntityItemType.PayType)))
                        return string.Format(IxroTraLocalization.NoValuesNoNetwork, "pay types");
                    else
                        return WorkOrderLocalization.No_Values;
                }
                return WorkOrderLocalization.No_Values;
            }
        }
    }
}
