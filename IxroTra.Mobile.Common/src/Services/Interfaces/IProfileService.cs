namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Models;

    /// <summary>
    /// Defines the expose profile repository interface.
    /// </summary>
    public interface IProfileService
    {
        /// <summary>
        /// Gets all currently saved technician cost centers for technician
        /// </summary>
        /// <param name="technicianCode">The technician code.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<List<TechnicianCostCenter>> GetTechnicianCostCentersAsync(string technicianCode, CancellationToken token = default);
    }
}
