/*
 * Looks up pay types for a company through the repository, linking the caller's token with the
 * service Token. Cancellation is caught without logging and gives an empty list or null.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

public class PayTypeService : BaseService, IPayTypeService
{
    #region Properties

    public IPayTypeRepository PayTypeRepository { get; set; }

    #endregion

    #region Constructor

    public PayTypeService(IPayTypeRepository payTypeRepository, ISyncManager syncManager, IAppSettingService _appSettingService, ILogger _logger) : base(syncManager, _appSettingService, _logger)
    {
        PayTypeRepository = payTypeRepository;
    }

    #endregion
    
    #region Methods

    /// <summary>
    /// The itemIdentifier argument is passed as the company code parameter of the repository query.
    /// </summary>
    public async Task<List<PayType>> GetAllPayTypesForCompanyCode(string itemIdentifier, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            return await PayTypeRepository.GetAllPayTypesForCompanyCodeAsync(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            // Cancellation returns an empty list, never null.
            return new List<PayType>();
        }
    }

    public async Task<string?> GetPayTypeDescriptionAsync(string payTypeCode, string companyCode, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            // Null can come from the repository itself or from a cancelled read, so callers cannot
            // tell which happened.
            return await PayTypeRepository.GetPayTypeDescription(payTypeCode, companyCode, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return null;
        }
    }
    #endregion
}
