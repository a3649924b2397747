namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Models;

    /// <summary>
    /// Defines the interface for saving, read and pull all technicians records.
    /// </summary>
    public interface ITechnicianService
    {
        /// <summary>
        /// Gets all the technician records filtering with its company code.
        /// </summary>
        /// <param name="companyCode">The company code of the technician.</param>
        /// <param name="token">The token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<List<Technician>> GetAllTechnicians(string companyCode, CancellationToken token = default);

        /// <summary>
        /// Gets a technician by its identifier asynchronously.
        /// </summary>
        /// <param name="itemIdentifier">The item identifier.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<Technician> GetTechnicianAsync(string itemIdentifier, CancellationToken token = default);
    }
}
