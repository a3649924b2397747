/*
 * Fetches the pay types for a company, and the description of one pay type, through an injected
 * repository. The caller's token is linked with the service's Token. On cancellation the list
 * query returns an empty list and the description lookup returns null, instead of throwing. Other
 * exceptions still reach the caller.
 */
using IxroTra.Models;
using IxroTra.Mobile.Common.Repositories;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
    public class PayTypeService : BaseService, IPayTypeService
    {
        /// <summary>
        /// Unity sets this by property injection, so the service cannot run before the container
        /// has built it.
        /// </summary>
        [Dependency]
        public IPayTypeRepository PayTypeRepository { get; set; }

        public async Task<List<PayType>> GetAllPayTypesForCompanyCode(string itemIdentifier, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await PayTypeRepository.GetAllPayTypesForCompanyCodeAsync(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // A new empty list is returned, so callers see no pay types rather than a
                    // cancellation error.
                    return new List<PayType>();
                }
            }
        }

        public async Task<string> GetPayTypeDescriptionAsync(string payTypeCode, string companyCode, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await PayTypeRepository.GetPayTypeDescription(payTypeCode, companyCode, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // A cancelled lookup returns null, the same as a description the repository
                    // could not find.
                    return null;
                }
            }
        }
    }
}
