namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Models;

    /// <summary>
    /// Defines the expose pay type repository interface.
    /// </summary>
    public interface IPayTypeService
    {
        /// <summary>
        /// Gets all currently saved pay types for profile company code
        /// </summary>
        /// <param name="itemIdentifier">The profile company code.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<List<PayType>> GetAllPayTypesForCompanyCode(string itemIdentifier, CancellationToken token = default);

        /// <summary>
        /// Gets the exact match of a pay type description.
        /// </summary>
        /// <param name="payTypeCode">The pay type code to look for.</param>
        /// <param name="companyCode">The company to match description for.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<string> GetPayTypeDescriptionAsync(string payTypeCode, string companyCode, CancellationToken token = default);
    }
}
