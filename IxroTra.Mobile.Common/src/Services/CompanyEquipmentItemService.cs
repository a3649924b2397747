/*
 * Loads a company's equipment items through the repository under a token linked to both the
 * caller's token and the service's Token. It returns the items ordered by CompanyEquipmentItemCode
 * using StringsAsNumbersComparer. A cancelled load yields an empty list rather than an exception.
 */
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using Log = IxroTra.Mobile.Common.Services.Interfaces.ILogger;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using System.Linq;

namespace IxroTra.Mobile.Common.Services
{
    public class CompanyEquipmentItemService: BaseService, ICompanyEquipmentItemService
    {
        [Dependency]
        public ICompanyEquipmentItemRepository CompanyEquipmentItemRepository { get; set; }

        public async Task<IEnumerable<CompanyEquipmentItem>> GetCompanyEquipmentItemsAsync(string companyCode, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var items = await CompanyEquipmentItemRepository.GetAllCompanyEquipmentItemsAsync(companyCode, linkedCts.Token).ConfigureAwait(false);
                    // OrderBy is deferred, so the comparer runs each time the caller enumerates
                    // the result, after this method and its linked token source are finished.
                    return items.OrderBy(cei => cei.CompanyEquipmentItemCode, new Helpers.StringsAsNumbersComparer());
                }
                catch (OperationCanceledException)
                {
                    //  return an empty list of equipment items
                    return new List<CompanyEquipmentItem>();
                }
            }            
        }
    }
}
