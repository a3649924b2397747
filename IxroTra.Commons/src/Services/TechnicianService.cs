/*
 * Looks up technicians through the technician repository, either all of them for a company code or
 * one by string key. Both calls link the caller's token with the base service's Token and turn
 * cancellation into an empty result instead of an exception.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

public class TechnicianService : BaseService, ITechnicianService
{
    /// <summary>
    /// The public setter lets the repository be replaced after construction. The methods read this
    /// property on every call.
    /// </summary>
    public ITechnicianRepository TechnicianRepository { get; set; }

    public TechnicianService(ITechnicianRepository technicianRepository, ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
    {
        TechnicianRepository = technicianRepository;
    }
    
    public async Task<List<Technician>> GetAllTechnicians(string companyCode, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            return await TechnicianRepository.GetAllTechniciansAsync(companyCode, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return new List<Technician>();
        }
    }
    
    public async Task<Technician> GetTechnicianAsync(string itemIdentifier, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            return await TechnicianRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            // Cancellation yields a new, empty Technician, not null.
            return new Technician();
        }
    }

}
