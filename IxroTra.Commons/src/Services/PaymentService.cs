/*
 * Reads the payments initiated for a work order and saves payments through the repository. The
 * read catches every exception, logs it and returns an empty Payment, while the save catches only
 * cancellation, so other save errors reach the caller.
 */
using System;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

public class PaymentService : BaseService, IPaymentService
{
    #region Properties

    public IPaymentRepository PaymentRepository { get; set; }

    #endregion

    #region Constructor

    public PaymentService(IPaymentRepository paymentRepository, ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
    {
        PaymentRepository = paymentRepository;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Gets all the payments initiated for a particular work order.
    /// </summary>
    public async Task<Payment> GetPaymentsInitiatedForWorkOrder(string companyCode, string workOrderCode, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
        try
        {
            // The work order is identified by company code and work order code together, not by a
            // Guid.
            return await PaymentRepository.PaymentsInitiatedForWorkOrder(companyCode, workOrderCode, cancellationToken);
        }
        catch (Exception exception)
        {
            _logger.Log($"Exception in {nameof(PaymentService)} - {nameof(GetPaymentsInitiatedForWorkOrder)} - {exception.Message}");
            // A failure of any kind returns a new, default Payment instead of null, so callers get
            // an object whose fields are unset.
            return new Payment();
        }
    }

    /// <summary>
    /// Adds the payment received to the database.
    /// </summary>
    public async Task AddOrUpdatePaymentAsync(Payment paymentToBeAddedOrUpdated, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
        try
        {
            // The payment is written as passed, with no sync marking or timestamp added here.
            await PaymentRepository.Upsert(paymentToBeAddedOrUpdated, cancellationToken);
        }
        catch (OperationCanceledException exception)
        {
            _logger.Log($"Exception in {nameof(PaymentService)} - {nameof(AddOrUpdatePaymentAsync)} - {exception.Message}");
        }
    }

    #endregion
}
