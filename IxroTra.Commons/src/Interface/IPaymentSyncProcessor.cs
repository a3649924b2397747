/*
 * Extends payment syncing with pushing a payment detail for an identified entity and with querying
 * payment status. The status call accepts an optional last sync time, endpoint and retry count.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IPaymentSyncProcessor : ISyncProcessor<Payment>
{
    Task<PushResult> PushPaymentDetailAsync(PaymentDetail paymentDetailToPush, EntityItemIdentifier entityItemIdentifier, CancellationToken token = default);
    Task GetPaymentStatus(EntityItemIdentifier paymentEntityIdentifier, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, int retryCount = 0);
}
