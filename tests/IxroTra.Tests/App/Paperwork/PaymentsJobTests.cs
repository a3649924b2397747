using IxroTra.Interfaces;
using IxroTra.Modules.Payments.ViewModels;
using IxroTra.Modules.Payments.Views;
using IxroTra.Modules.Workorder.Views;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Prism.Navigation;

namespace IxroTra.Tests.App.Paperwork;

[Collection(nameof(AppStartCollection))]
public class PaymentsJobTests : IDisposable
{
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-paperwork-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    /// <summary>
    /// The payments page opened by its registered name with the parameters a work order's module
    /// pages get. Payment is billing: the demo's payment service starts a payment for the work
    /// order's total, and nothing marks it as made.
    /// </summary>
    [RetryFact]
    public async Task Make_payment_starts_a_payment_for_the_work_order_that_is_not_made()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var workOrder = session.Detail.WorkOrderData;
        await session.Resolve<ITeamNavigationService>().PushWorkOrderModuleDetailPage("PaymentsLandingPage", new IxroTra.Commons.Models.EntityItemIdentifier(workOrder),
            new NavigationParameters { { "WorkOrderCode", workOrder.WorkOrderCode }, { "WorkorderStatusFlag", workOrder.StatusFlag }, { "WorkOrderId", workOrder.Id } });
        var page = await session.WaitForPageAsync<PaymentsLandingPage>();
        var payments = (PaymentsLandingViewModel)page.BindingContext;
        Assert.Equal("1001", payments.WorkOrderCode);

        payments.ClickMakePaymentButtonCommand.Execute();

        var statusPage = await session.WaitForPageAsync<PaymentStatusPage>();
        var status = (PaymentStatusViewModel)statusPage.BindingContext;
        await Task.Delay(2000);
        Assert.False(status.IsPaymentSuccessful);
    }

    /// <summary>The Payments tile of the work order opens the payments page, which shows the work order's total.</summary>
    [RetryFact]
    public async Task Payments_tile_opens_the_payments_page_showing_the_total()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var detailPage = await session.WaitForPageAsync<WorkOrderDetailPage>();

        detailPage.TapCommand(session.Detail.TileTappedCommand, "PaymentsLandingPage", matchParameter: true);
        var page = await session.WaitForPageAsync<PaymentsLandingPage>();
        var payments = (PaymentsLandingViewModel)page.BindingContext;
        Assert.True(await WorkOrderSession.WaitForAsync(() => payments.TotalPrice, t => t > 0) > 0, "total " + payments.TotalPrice);

        var total = await WorkOrderSession.WaitForAsync(() => page.Descendants().OfType<Label>().FirstOrDefault(l => l.Text == payments.TotalPrice.ToString("C")),
            l => l is not null && l.IsShownAndEnabled());
        Assert.True(total is not null && total.IsShownAndEnabled(), "the total " + payments.TotalPrice.ToString("C") + " is not shown");
    }
}
