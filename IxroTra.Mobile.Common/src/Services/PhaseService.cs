/*
 * Passes phase and cost-type lookups through to the injected repository. Each call uses a token
 * linked from the caller's token and the Token inherited from BaseService, so cancelling either
 * one stops the query. On cancellation the list methods return a new empty list and
 * GetPhaseForLabor returns null. An empty result can therefore also mean the call was cancelled.
 * Exceptions other than cancellation reach the caller.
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
    public class PhaseService : BaseService, IPhaseService
    {
        [Dependency]
        public IPhaseRepository PhaseRepository { get; set; }

        public async Task<Phase> GetPhaseForLabor(Labor labor, CancellationToken cancellationToken = default)
        {
            // The repository call is awaited inside the using block. Returning its task unawaited
            // would dispose the linked source while the query still depends on it.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await PhaseRepository.GetPhaseForLabor(labor, linkedCts.Token).ConfigureAwait(false);
                }
                catch (System.OperationCanceledException)
                {
                    // OperationCanceledException also catches TaskCanceledException, so both ways
                    // of signalling cancellation end with null here.
                    return null;
                }
            }
        }

        public async Task<List<Phase>> GetCostTypesForJob(string jobCode, CancellationToken cancellationToken = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await PhaseRepository.GetCostTypesForJob(jobCode, linkedCts.Token).ConfigureAwait(false);
                }
                catch (System.OperationCanceledException)
                {
                    //This was cancelled. Don't do anything here, then we just return an empty model below.
                    return new List<Phase>();
                }
            }
        }

        public async Task<List<Phase>> GetCostTypesForPhase(Phase phase, CancellationToken cancellationToken = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await PhaseRepository.GetCostTypesForPhase(phase, linkedCts.Token).ConfigureAwait(false);
                }
                catch (System.OperationCanceledException)
                {
                    //This was cancelled. Don't do anything here, then we just return an empty model below.
                    return new List<Phase>();
                }
            }
        }

        /// <summary>
        /// The parameters are passed straight through to the repository's job-and-cost-type query,
        /// so this returns only phases matching both codes.
        /// </summary>
        public async Task<List<Phase>> GetPhasesForJob(string jobCode, string costTypeCode, CancellationToken cancellationToken = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await PhaseRepository.GetPhasesForJobAndCostType(jobCode, costTypeCode, linkedCts.Token).ConfigureAwait(false);
                }
                catch (System.OperationCanceledException)
                {
                    //This was cancelled. Don't do anything here, then we just return an empty model below.
                    return new List<Phase>();
                }
            }
        }
    }
}
