namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Models;

    /// <summary>
    /// Defines the expose enterprise repository interface.
    /// </summary>
    public interface IEnterpriseService
    {
        /// <summary>
        /// Make async the GetEnterpriseForId.
        /// </summary>
        /// <param name="enterpriseId">The enterprise id.</param>
        /// <param name="token">The token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<Enterprise> GetEnterpriseById(int enterpriseId, CancellationToken token = default);

        /// <summary>
        /// Make async the GetAllEnterprises.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<List<Enterprise>> GetAllEnterprises(CancellationToken token = default);

        /// <summary>
        /// Sets the default enterprise to be the most recent enterprise of the project list.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task SetDefaultEnterprise(CancellationToken token = default);
    }
}
