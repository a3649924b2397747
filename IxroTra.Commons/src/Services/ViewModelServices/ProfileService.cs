/*
 * Fetches a technician's cost centers from the profile repository. Either the caller's token or
 * the inherited service Token can cancel the call. On cancellation the method returns an empty
 * list instead of throwing, so callers cannot tell it apart from a technician with no cost
 * centers. Other exceptions reach the caller.
 */
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Interface;
using IxroTra.Models;

namespace IxroTra.Commons.Services.ViewModelServices;
public class ProfileService : BaseService, IProfileService
{
    public IProfileRepository ProfileRepository { get; set; }

    public ProfileService(IProfileRepository profileRepository,
        ISyncManager syncManager,
        IAppSettingService _appSettingService,
        ILogger _logger) : base(syncManager, _appSettingService, _logger)
    {
        ProfileRepository = profileRepository;
    }

    public async Task<List<TechnicianCostCenter>> GetTechnicianCostCentersAsync(string technicianCode, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await ProfileRepository.GetTechnicianCostCentersAsync(technicianCode, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return new List<TechnicianCostCenter>();
        }
    }
}
