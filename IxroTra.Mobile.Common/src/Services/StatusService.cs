using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Services
{
    /// <summary>
    /// Cancellation returns an empty list or a new Status instead of null. Callers cannot tell a
    /// cancelled call from a real empty result.
    /// </summary>
    public class StatusService : BaseService, IStatusService
    {
        [Dependency]
        public IStatusRepository StatusRepository { get; set; }

        /// <summary>
        /// Gets the status for companycode.
        /// </summary>
        /// <returns>The status for companycode.</returns>
        /// <param name="itemIdentifier">Company code.</param>
        /// <param name="token">Cancellation token.</param>
        public async Task<List<Status>> GetAllStatusForCompanyCode(string itemIdentifier, CancellationToken token = default(CancellationToken))
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var data = await StatusRepository.GetAllStatusForCompanyCodeAsync(itemIdentifier, cts.Token).ConfigureAwait(false);

                    return data;
                }
                catch (System.OperationCanceledException)
                {
                    return new List<Status>();
                }
            }
        }

        /// <summary>
        /// Gets the status by clear wait reason code.
        /// </summary>
        /// <returns>The status by clear wait reason code.</returns>
        /// <param name="itemIdentifier">Clear Wait Reason code.</param>
        /// <param name="token">Cancellation token.</param>
        public async Task<Status> GetStatusAsync(char itemIdentifier, CancellationToken token = default(CancellationToken))
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await StatusRepository.Read(itemIdentifier, cts.Token).ConfigureAwait(false);
                }
                catch (System.OperationCanceledException)
                {
                    // This is a default-constructed Status, not a looked-up one. Check its fields
                    // before trusting it.
                    return new Status();
                }
            }
        }

        /// <summary>
        /// Gets the status by description.
        /// </summary>
        /// <returns>The status by description.</returns>
        /// <param name="statusDescription">Clear Wait Reason Description.</param>
        /// <param name="token">Cancellation token.</param>
        public async Task<Status> GetStatusByDescriptionAsync(string statusDescription, CancellationToken token = default(CancellationToken))
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var data = await StatusRepository.ReadByDescription(statusDescription, cts.Token).ConfigureAwait(false);

                    return data;
                }
                catch (System.OperationCanceledException)
                {
                    return new Status();
                }
            }
        }
    }
}
