/*
 * Returns a company's vendors from the vendor repository under a token linked to the caller's
 * token and the base service's Token. Cancellation returns an empty list.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

public class VendorService : BaseService ,IVendorService
{
    public IVendorRepository VendorRepository { get; }

    /// <summary>
    /// Here the repository comes last, after the base-service dependencies, unlike in the other
    /// services.
    /// </summary>
    public VendorService(ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger,
        IVendorRepository vendorRepository) : base(syncManager,appSettingService,logger)
    {
        VendorRepository = vendorRepository;
    }
    
    public async Task<IEnumerable<Vendor>> GetVendors(string companyCode, CancellationToken token = new CancellationToken()) 
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            return await VendorRepository.GetVendors(companyCode,linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return new List<Vendor>();
        }
        
    }
}
