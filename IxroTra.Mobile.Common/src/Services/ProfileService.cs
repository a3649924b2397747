/*
 * Fetches a technician's cost centres from the injected repository. The call runs under a token
 * linked from the caller's token and the Token inherited from BaseService, and returns a new empty
 * list when either one cancels. Other exceptions reach the caller.
 */
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Services
{
    public class ProfileService : BaseService, IProfileService
    {
        [Dependency]
        public IProfileRepository ProfileRepository { get; set; }

        public async Task<List<TechnicianCostCenter>> GetTechnicianCostCentersAsync(string technicianCode, CancellationToken token = default)
        {
            // The parameter named token and the inherited Token property are different tokens, and
            // both are linked here.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await ProfileRepository.GetTechnicianCostCentersAsync(technicianCode, linkedCts.Token).ConfigureAwait(false);
                }
                catch (System.OperationCanceledException)
                {
                    //This was cancelled. Don't do anything here, then we just return an empty model below.
                    return new List<TechnicianCostCenter>();
                }
            }
        }
    }
}
