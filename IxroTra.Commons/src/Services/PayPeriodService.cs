/*
 * Supplies pay periods, newest first, and the pre time cards of a period or a payroll date,
 * prepared for display. Card loading reads the cards and the current company's pay types, drops
 * cards whose pay type code is not in the display table, rewrites each remaining code through that
 * table and then attaches the matching pay type detail. A cancellation is logged and turned into
 * an empty list.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

public class PayPeriodService : BaseService, IPayPeriodService
{
    #region Properties

    public IPayPeriodRepository PayPeriodRepository { get; }
    public IPayTypeRepository PayTypeRepository { get; }
    public IPreTimeCardRepository PreTimeCardRepository { get; }
    /// <summary>
    /// A new dictionary is built on each access. Each "E" code maps to the code without the "E"
    /// (for example "EO" to "O"); every other key maps to itself, and codes not listed are dropped
    /// by the card queries.
    /// </summary>
    protected Dictionary<string, string> PayTypesForDisplay =>
        new Dictionary<string, string>
        {
            { "R", "R" },
            { "O", "O" },
            { "D", "D" },
            { "SR", "SR" },
            { "ER", "R" },
            { "EO", "O" },
            { "ED", "D" },
            { "H", "H" },
            { "S", "S" },
            { "V", "V" },

        };

    #endregion

    #region Constructor

    public PayPeriodService(IPayPeriodRepository payPeriodRepository,
        IPayTypeRepository payTypeRepository,
        IPreTimeCardRepository preTimeCardRepository,
        ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
    {
        PayPeriodRepository = payPeriodRepository;
        PayTypeRepository = payTypeRepository;
        PreTimeCardRepository = preTimeCardRepository;
    }

    #endregion

    #region Methods

    public async Task<IEnumerable<PayPeriod>> GetAllPayPeriodsAsync(CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            var payPeriods = await PayPeriodRepository.ReadAll(linkedCts.Token).ConfigureAwait(false);
            // Sorting by StartPayPeriodDateTime descending puts the latest period first.
            return payPeriods.OrderByDescending(p => p.StartPayPeriodDateTime);
        }
        catch (OperationCanceledException ex)
        {
            _logger.Log(ex.Message);
            return new List<PayPeriod>();
        }
    }

    public async Task<IEnumerable<PreTimeCard>> GetPreTimesCardsForPayPeriodAsync(PayPeriod payPeriod, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            var preTimeCards = await PreTimeCardRepository.GetPreTimeCardsForPayPeriod(payPeriod, token);
            
            // Pay types are loaded for the company in _appSettingService.CurrentCompanyCode, so
            // details come only from that company's types.
            var payTypes = await PayTypeRepository.GetAllPayTypesForCompanyCodeAsync(_appSettingService.CurrentCompanyCode, token);
            //Remove line item where paytype is not available for company
            preTimeCards = preTimeCards.Where(ptc => PayTypesForDisplay.ContainsKey(ptc.PayType)).ToList();
            // The code is rewritten before the lookup, so for a card with "ED" the code becomes
            // "D" and PayTypeDetail is the first type with code "D", or null if the company has
            // none.
            Parallel.ForEach(preTimeCards, ptc =>
            {
                ptc.PayType = PayTypesForDisplay[ptc.PayType];
                ptc.PayTypeDetail = payTypes.FirstOrDefault(pt => pt.PayTypeCode == ptc.PayType);
            });

            return preTimeCards;
        }
        catch (OperationCanceledException ex)
        {
            _logger.Log(ex.Message);
            return new List<PreTimeCard>();
        }
    }

    /// <summary>
    /// Same pipeline as the pay period query, but the cards are selected by payroll date.
    /// </summary>
    public async Task<IEnumerable<PreTimeCard>> GetPreTimesCardsForPayrollDateAsync(DateTime payrollDate, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            var preTimeCards = await PreTimeCardRepository.GetPreTimeCardsForPayrollDate(payrollDate, token);

            var payTypes = await PayTypeRepository.GetAllPayTypesForCompanyCodeAsync(_appSettingService.CurrentCompanyCode, token);
            //Remove line item where paytype is not available for company
            preTimeCards = preTimeCards.Where(ptc => PayTypesForDisplay.ContainsKey(ptc.PayType)).ToList();
            // Each card is mapped independently, so the loop needs no shared state beyond the
            // read-only payTypes list.
            Parallel.ForEach(preTimeCards, ptc =>
            {
                ptc.PayType = PayTypesForDisplay[ptc.PayType];
                ptc.PayTypeDetail = payTypes.FirstOrDefault(pt => pt.PayTypeCode == ptc.PayType);
            });
            return preTimeCards;
        }
        catch (OperationCanceledException ex)
        {
            _logger.Log(ex.Message);
            // The filtered list is discarded on cancellation and an empty list is returned
            // instead.
            return new List<PreTimeCard>();
        }
    }

    #endregion
}
