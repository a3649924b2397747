/*
 * Reads warehouse data from the warehouse repository: a company's warehouses, one warehouse's
 * description, and the items of a warehouse within a company. Each call links the caller's token
 * with the base service's Token, catches only OperationCanceledException, and returns a fallback
 * value instead.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

public class WarehouseService : BaseService ,IWarehouseService
{
    public IWarehouseRepository WarehouseRepository { get; }

    public WarehouseService(IWarehouseRepository warehouseRepository, ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
    {
        WarehouseRepository = warehouseRepository;
    }
    
        /// <summary>
        /// The default new CancellationToken() is the same as default, a token that never cancels,
        /// so only the base Token can stop this call when the caller passes none.
        /// </summary>
        public async Task<IEnumerable<Warehouse>> GetWarehouses(string companyCode, CancellationToken token = new CancellationToken())
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await WarehouseRepository.GetWarehouses(companyCode,linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return new List<Warehouse>();
            }
            
        }

        public async Task<string> GetWareHouseDescription(string warehouseCode, CancellationToken token = new CancellationToken())
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await WarehouseRepository.GetWarehouseDescription(warehouseCode, linkedCts.Token)
                    .ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Unlike the list methods, cancellation here returns null, so callers must handle
                // a null description.
                return null;
            }
            
        }

        /// <summary>
        /// Both codes are passed straight to the repository; this method does no filtering or
        /// sorting of its own.
        /// </summary>
        public async Task<IEnumerable<Item>> GetWarehouseItems(string companyCode, string warehouseCode,  
            CancellationToken token = new CancellationToken())
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await WarehouseRepository.GetWarehouseItems(companyCode,warehouseCode, linkedCts.Token)
                    .ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return new List<Item>();
            }
            
        }
}
