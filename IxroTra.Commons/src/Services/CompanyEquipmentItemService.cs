/*
 * Reads company equipment items from the repository, linking the caller's token with the
 * service-wide Token. It returns either the full list for a company, ordered by item code with
 * StringsAsNumbersComparer, or a single item by company and equipment code. Cancellation is
 * swallowed and replaced by an empty list or a new CompanyEquipmentItem.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;
using Viewpoint.Mobile.MAUI.Storage;

namespace IxroTra.Commons.Services;

public class CompanyEquipmentItemService : BaseService, ICompanyEquipmentItemService
{
    public ICompanyEquipmentItemRepository CompanyEquipmentItemRepository { get; set; }

    public CompanyEquipmentItemService(ICompanyEquipmentItemRepository companyEquipmentItemRepository, ISyncManager syncManager, IAppSettingService appSettingService,
        ILogger logger) : base(syncManager, appSettingService, logger)
    {
        CompanyEquipmentItemRepository = companyEquipmentItemRepository;
    }

    public async Task<IEnumerable<CompanyEquipmentItem>> GetCompanyEquipmentItemsAsync(string companyCode, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            var compEquipList = await CompanyEquipmentItemRepository.GetAllCompanyEquipmentItemsAsync(companyCode, linkedCts.Token).ConfigureAwait(false);
            // OrderBy is deferred, so the sort actually runs when the caller enumerates the
            // result, outside this try block.
            return compEquipList.OrderBy(cei => cei.CompanyEquipmentItemCode, new StringsAsNumbersComparer());
        }
        catch (OperationCanceledException)
        {
            return new List<CompanyEquipmentItem>();
        }
    }

    /// <summary>
    /// The repository result is returned as is. Only cancellation is mapped to a new default
    /// CompanyEquipmentItem.
    /// </summary>
    public async Task<CompanyEquipmentItem> GetCompanyEquipmentsForItemCodeAsync(string companyCode, string equipmentCode, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            var companyEquipment = await CompanyEquipmentItemRepository.GetCompanyEquipmentAsync(companyCode, equipmentCode, linkedCts.Token).ConfigureAwait(false);
            return companyEquipment;
        }
        catch (OperationCanceledException)
        {
            return new CompanyEquipmentItem();
        }
    }
}
