/*
 * Reads a purchase order id and a line item code from navigation, loads the order and takes the
 * first line whose ItemCode matches. It then copies the order and line fields into bindable
 * properties. A missing order or line leaves the text fields null and the quantities 0 instead of
 * failing. Only a new navigation loads data.
 */
using System.Globalization;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Extensions;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;

namespace IxroTra.Modules.PurchaseOrders.ViewModels;

/// <summary>
/// Read-only details of one purchase order line (ViewPurchaseOrderItemDetailsPage), opened from
/// the purchase order list with the order id and the line's item code.
/// </summary>
public partial class ViewPurchaseOrderItemDetailsViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    [ObservableProperty]
    private string _pOCode;

    [ObservableProperty]
    private string _vendorName;

    [ObservableProperty]
    private string _itemDescription;

    [ObservableProperty]
    private string _uOM;

    [ObservableProperty]
    private decimal _quantityOrdered;

    [ObservableProperty]
    private decimal _quantityReceived;

    [ObservableProperty]
    private string _latestReceiptDate;

    public IPurchaseOrderService PurchaseOrderService { get; }

    /// <summary>
    /// Used only to format the latest receipt date.
    /// </summary>
    public ISystemDateTimeService SystemDateTimeService { get; }

    /// <summary>
    /// Reuses the base BackCommand, so closing simply navigates back.
    /// </summary>
    public ICommand CloseCommand => BackCommand;

    public ViewPurchaseOrderItemDetailsViewModel(INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager,
        IPurchaseOrderService purchaseOrderService,
        ISystemDateTimeService systemDateTimeService)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        PurchaseOrderService = purchaseOrderService;
        SystemDateTimeService = systemDateTimeService;
    }

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        // Back navigation or missing parameters keep whatever was shown before.
        if (!IsNewNavigation(parameters) || parameters is null)
            return;

        var purchaseOrderId = parameters.GetParameter<Guid>("PurchaseOrderId");
        var itemCode = parameters.GetParameter<string>("PurchaseOrderItemCode");
        // A null order leaves item null too, through the null-conditional chain.
        var purchaseOrder = await PurchaseOrderService.GetPurchaseOrderAsync(purchaseOrderId);
        // Case-sensitive exact match on the item code. With duplicate codes, the first line in the
        // order's list wins.
        var item = purchaseOrder?.Items?.FirstOrDefault(i => i.ItemCode == itemCode);

        POCode = purchaseOrder?.PurchaseOrderCode;
        VendorName = purchaseOrder?.Vendor;
        ItemDescription = item?.ItemDescription;
        UOM = item?.UnitOfMeasure;
        // Quantities fall back to 0 when the line was not found.
        QuantityOrdered = item?.QuantityOrdered ?? 0;
        QuantityReceived = item?.QuantityReceived ?? 0;
        // A line never received shows no date.
        LatestReceiptDate = item?.LastReceiptDate is DateTime received
            ? SystemDateTimeService.ConvertToDeviceShortDateFormat(received)
            : string.Empty;
    }
}
