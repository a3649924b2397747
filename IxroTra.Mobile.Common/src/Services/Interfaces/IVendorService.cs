namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Models;

    /// <summary>
    /// Defines the interface for saving, read and pull all Vendor records.
    /// </summary>
    public interface IVendorService
    {
        /// <summary>
        /// Gets all the Vendor records filtering with its company code.
        /// </summary>
        /// <param name="companyCode">The company code.</param>
        /// <param name="token">The token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<IEnumerable<Vendor>> GetVendors(string companyCode, CancellationToken token = default);
    }
}
