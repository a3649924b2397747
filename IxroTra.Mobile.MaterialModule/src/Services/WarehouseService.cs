/*
 * Passes three warehouse queries through to the injected repository, each under a token linked
 * from the caller's token and the service's own Token, so cancelling either stops the query. Only
 * OperationCanceledException is caught and turned into a fallback value; any other exception
 * reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.MaterialModule.Services.Interfaces;
using IxroTra.Models;
using Unity.Attributes;

namespace IxroTra.Mobile.MaterialModule.Services
{
    /// <summary>
    /// Reads warehouse data from local storage. A cancelled read returns an empty or null result
    /// instead of throwing.
    /// </summary>
    public class WarehouseService : BaseService, IWarehouseService
    {
        /// <summary>
        /// Set by the Unity container through property injection, so it must be injected before any
        /// method runs, or each call throws a NullReferenceException, which is not caught.
        /// </summary>
        [Dependency]
        public IWarehouseRepository WarehouseRepository { get; set; }

        public async Task<IEnumerable<Warehouse>> GetWarehouses(string companyCode, CancellationToken token = default)
        {
            // The using block disposes the linked source only after the awaited query completes,
            // so its token stays valid for the whole call.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await WarehouseRepository.GetWarehouses(companyCode, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // A new empty list lets callers enumerate the result without a null check.
                    return new List<Warehouse>();
                }
            }
        }

        public async Task<string> GetWareHouseDescription(string warehouseCode, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await WarehouseRepository.GetWarehouseDescription(warehouseCode, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // A cancelled lookup yields null, so callers should treat null as having no
                    // description.
                    return null;
                }
            }
        }

        public async Task<IEnumerable<Item>> GetWarehouseItems(string companyCode,string warehouseCode, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    // Both codes go to the repository unchanged; this method does not check them
                    // for null or empty.
                    return await WarehouseRepository.GetWarehouseItems(companyCode,warehouseCode, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // Same empty-list fallback as GetWarehouses, so both collection reads behave
                    // alike when cancelled.
                    return new List<Item>();
                }
            }
        }
    }
}
