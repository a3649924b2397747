/*
 * Reads and upserts the backend version through a repository that Unity injects. Each call links
 * the caller's token with the service's Token, so either one can cancel the repository call.
 * Cancellation is logged and swallowed: a read returns null and an upsert returns normally. Only
 * OperationCanceledException is caught, so other repository errors reach the caller.
 */
using IxroTra.Models;
using IxroTra.Mobile.Common.Repositories;
using System;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
    public class BackendVersionService : BaseService, IBackendVersionService
    {
        /// <summary>
        /// Unity sets this by property injection, so it stays null if the service is built with
        /// new.
        /// </summary>
        [Dependency]
        public IBackendVersionRepository BackendVersionRepository { get; set; }

        public async Task<BackendVersion> GetBackendVersion(CancellationToken token = default(CancellationToken))
        {
            // The using block disposes the linked source only after the awaited repository call
            // has finished.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await BackendVersionRepository.GetBackendVersion(linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException e)
                {
                    Logger.Log("Error in fetching backend version \n Message: " + e.Message);
                    // A null result means either the call was cancelled or the repository itself
                    // returned null.
                    return null;
                }
            }
        }

        public async Task UpsertBackendVersion(BackendVersion version, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    await BackendVersionRepository.UpsertBackendVersion(version, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException e)
                {
                    // After cancellation the task still completes normally, so the caller cannot
                    // tell whether the write happened.
                    Logger.Log("Error in upserting backend version \n Message: " + e.Message);
                }
            }
        }
    }
}
