/*
 * Builds a new purchase order for a work order from the vendor, company and work-order values
 * passed in by navigation, then stores it and returns. Initialize reads the company, work order
 * and any vendor picked on a selection list, and OnNavigatedTo applies a vendor picked on a later
 * return. Save is reached either from the right navigation-bar button or from the unsaved-changes
 * popup that GoBack always shows. Saving upserts the order, starts a background push and navigates
 * back with the relative path "../../". The navigation parameters received on arrival are kept and
 * reused for that back navigation, with the new order id added.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.Services;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Models;
using IxroTra.Services;
using IxroTra.Strings;
using Prism.Events;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using System.Runtime;
using Mopups.Interfaces;

namespace IxroTra.Modules.PurchaseOrders.ViewModels
{
    public partial class AddPurchaseOrderViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        #region Properties

        [ObservableProperty]
        public string vendorCode;

        [ObservableProperty]
        public string vendorName;

        [ObservableProperty]
        public string companyCode;

        [ObservableProperty]
        public Guid workOrderId;

        [ObservableProperty]
        public string workOrderCode;

        [ObservableProperty]
        public string workOrderNumber;

        /// <inheritdoc cref="IPurchaseOrderService"/>
        public IPurchaseOrderService PurchaseOrderService { get; set; }
        
        /// <inheritdoc cref="IKeyBoardHelper"/>
        public IKeyBoardHelper KeyBoardHelper { get; set; }

        /// <summary>
        /// Parameters from the most recent arrival, either first navigation or a return. They are
        /// reused as the parameters for the back navigation, so whatever the caller put in them
        /// travels back along with the added order id.
        /// </summary>
        private INavigationParameters _navigationParameters;

        /// <summary>
        /// Plain auto-property with no change notification, so its value is read only when the
        /// order is built. It starts as an empty string, so the newline replacement never runs on
        /// null unless a binding sets it to null.
        /// </summary>
        public string PurchaseOrderNote { get; set; } = string.Empty;

        #endregion Properties

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="purchaseOrderService"></param>
        /// <param name="navigationService"></param>
        /// <param name="teamNavigationService"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="navigationMenuViewModel"></param>
        /// <param name="logger"></param>
        /// <param name="appSettingService"></param>
        /// <param name="alertPopupService"></param>
        /// <param name="syncManager"></param>
        /// <param name="keyBoardHelper"></param>
        public AddPurchaseOrderViewModel(IPurchaseOrderService purchaseOrderService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAppSettingService appSettingService,
            IAlertPopupService alertPopupService,
            ISyncManager syncManager,
            IKeyBoardHelper keyBoardHelper) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            PurchaseOrderService = purchaseOrderService;
            KeyBoardHelper = keyBoardHelper;
        }

        public override async void Initialize(INavigationParameters parameters)
        {
            _navigationParameters = parameters;

            base.Initialize(parameters);
            // Cleared by AddPurchaseOrder as soon as a save starts and set again here and on a
            // return, so each arrival allows one save.
            CanNavigate = true;

            // The filter is evaluated when each event is raised, so it compares against the
            // WorkOrderId read from parameters a few lines below even though the subscription
            // comes first. Passing true for keepSubscriberReferenceAlive keeps a strong reference,
            // and the handler stays registered until OnNavigatedFrom unsubscribes.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder =>
            deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

            if (parameters is not null)
            {
                CompanyCode = parameters.GetParameter<string>("CompanyCode");
                WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
                WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");

                // The display title is built only when a code arrived. For example, a localized
                // title T and the code "WO-17" give "T WO-17".
                if (WorkOrderCode != null)
                {
                    WorkOrderNumber = string.Format("{0} {1}", WorkOrderLocalization.Workorder_NavigationBar_Title, WorkOrderCode);
                }

                // Logic to handle the current vendor code and the selected vendor from the back navigation
                if (parameters.TryGetValue<SelectionListParameters>("ListParameter", out var selectionListParameters))
                {
                    // A selection list can hand back any item type, and only a Vendor updates the
                    // vendor code and name. Anything else leaves the current vendor unchanged.
                    if (selectionListParameters.SelectedListItemsForBack is Vendor selectVendor)
                    {
                        VendorCode = selectVendor.VendorCode;
                        VendorName = selectVendor.VendorName;
                    }
                }
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);


            // Only returns are handled here, because first arrival is handled by Initialize. On a
            // return the kept parameters are replaced, saving is re-enabled and the
            // work-order-deleted subscription is made again, since OnNavigatedFrom removed it.
            if (parameters is not null && IsBackNavigation(parameters))
            {
                _navigationParameters = parameters;
                CanNavigate = true;

                if (parameters.TryGetValue<SelectionListParameters>("ListParameter", out var selectionListParameters)
                    && selectionListParameters.SelectedListItemsForBack is Vendor selectVendor)
                {
                    VendorCode = selectVendor.VendorCode;
                    VendorName = selectVendor.VendorName;
                }

                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder =>
                deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Pairs with the subscriptions made in Initialize and OnNavigatedTo, so the
            // deleted-work-order popup is not raised while another page is showing.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        }

        #region Add Purchase order

        /// <summary>
        /// Add purchase order
        /// </summary>
        /// <returns></returns>
        private async Task AddPurchaseOrder()
        {
            // Guards against a second save, for example when the button is tapped twice while the
            // first save is still awaiting the store.
            if (CanNavigate)
            {
                CanNavigate = false;

                // Notes go through the newline conversion before they reach the model, so the
                // stored note holds "<br>" where the user typed line breaks.
                var purchaseOrder = PurchaseOrder.CreatePurchaseOrder(CompanyCode,
                                                                      WorkOrderId,
                                                                      WorkOrderCode,
                                                                      VendorCode,
                                                                      VendorName,
                                                                      ConvertNotesToHTMLDecodeFormat(PurchaseOrderNote));

                // The push starts only after the upsert completes, so the background sync sees the
                // new order.
                await PurchaseOrderService.UpsertPurchaseOrder(purchaseOrder);
                SyncManager.StartBackgroundPush();
                // The new order's id is returned to the page two levels back under
                // AddedPurchaseOrder.
                _navigationParameters.Add(NavigationParamsKeys.AddedPurchaseOrder, purchaseOrder.Id);
                await TeamNavigationService.RelativeBackNavigate("../../", parameters: _navigationParameters).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Turns line breaks into HTML breaks. For example, "a\nb" becomes "a&lt;br&gt;b", and text
        /// without "\n" is returned unchanged.
        /// </summary>
        private string ConvertNotesToHTMLDecodeFormat(string notesContent)
        {
            return notesContent.Replace("\n", "<br>");
        }

        /// <summary>
        ///  performs action on popup alert button click
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        private async Task AlertAction(string action)
        {
            // Any action other than the localized Save label is treated as discard and goes
            // straight back without storing anything.
            if (action == IxroTraLocalization.Save)
            {
                await AddPurchaseOrder();
            }
            else
            {
                await TeamNavigationService.RelativeBackNavigate("../../", parameters: _navigationParameters).ConfigureAwait(false);
            }
        }
        #endregion Add Purchase order

        /// <summary>
        /// Shows the unsaved-changes popup on every back request, whatever was entered. Both
        /// buttons route through AlertAction, so Save stores the order and Discard only navigates
        /// back.
        /// </summary>
        protected override async Task GoBack()
        {

            #region raise unsaved changes popup

            List<AlertButton> discardAlertButtons = new()
                    {
                        new AlertButton()
                        {
                            ButtonName =IxroTraLocalization.Save,
                            ButtonAction = async (action) =>
                            {
                                await AlertAction(action);
                            },
                            ButtonType = AlertButtonType.IsPreferred
                        },
                        new AlertButton()
                        {
                            ButtonName = IxroTraLocalization.Discard,
                            ButtonAction = async (action) =>
                            {
                                await AlertAction(action);
                            },
                            ButtonType = AlertButtonType.NotPreferred
                        }
                    };

            await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes,
                                                        IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message,
                                                        discardAlertButtons);

            #endregion raise unsaved changes popup
        }

        /// <summary>
        /// The navigation-bar right button saves directly, without the popup.
        /// </summary>
        public override async Task RightButton()
        {
            await AddPurchaseOrder();
        }

        /// <summary>
        /// Drops the service references after base cleanup.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            PurchaseOrderService = null;
            KeyBoardHelper = null;
        }
    }
}
