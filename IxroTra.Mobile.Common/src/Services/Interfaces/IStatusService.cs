namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Models;

    /// <summary>
    /// Defines the expose statuses repository interface.
    /// </summary>
    public interface IStatusService
    {
        /// <summary>
        /// Gets all currently saved statuses for a profile company code
        /// </summary>
        /// <param name="itemIdentifier">The profile company code.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<List<Status>> GetAllStatusForCompanyCode(string itemIdentifier, CancellationToken token = default);

        /// <summary>
        /// Gets a status by its identifier asynchronously.
        /// </summary>
        /// <param name="itemIdentifier">The item identifier.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<Status> GetStatusAsync(char itemIdentifier, CancellationToken token = default);

        /// <summary>
        /// Gets a status by its description.
        /// </summary>
        /// <param name="statusDescription">The status description.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<Status> GetStatusByDescriptionAsync(string statusDescription, CancellationToken token = default);
    }
}
