/*
 * Wraps the billing-code repository with three read calls. Each call links the caller's token to
 * the service's Token, so cancelling either one cancels the repository call. Cancellation never
 * reaches the caller as an exception. Each method catches OperationCanceledException and returns a
 * fallback instead: an empty list, an empty BillingCode or null, depending on the method.
 */
using IxroTra.Mobile.Common.Repositories;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using IxroTra.Models;
using Log = IxroTra.Mobile.Common.Services.Interfaces.ILogger;
using IxroTra.Mobile.Common.Helpers;

namespace IxroTra.Mobile.Common.Services
{
    public class BillingCodeService : BaseService, Interfaces.IBillingCodeService
    {
        [Dependency]
        public IBillingCodeRepository BillingCodeRepository { get; set; }

        public async Task<List<BillingCode>> GetAllBillingCodeForCompanyCode(string companyId, CancellationToken token = default)
        {
            // The linked source is disposed when the using block ends, after the awaited
            // repository call has finished or thrown.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {               
                try
                {
                    return await BillingCodeRepository.GetAllBillingCodeForCompanyCodeAsync(companyId, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // An empty list on cancellation means a caller cannot tell a cancelled lookup
                    // from a company that has no billing codes.
                    return new List<BillingCode>();
                }
            }
        }

        public async Task<BillingCode> GetBillingCodeAsync(string itemIdentifier, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await BillingCodeRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    //  return an empty billing code when cancelled
                    return new BillingCode();
                }
            }
        }

        public async Task<string> GetBillingCodeDescriptionAsync(string rateCode, string companyCode, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    // Besides the caller's token, the linked token also cancels this lookup when
                    // the service's Token fires.
                    string result = await BillingCodeRepository.GetBillingCodeDescription(rateCode, companyCode, linkedCts.Token).ConfigureAwait(false);
                    return result;
                }
                catch (OperationCanceledException)
                {
                    // This method's own code returns null only on cancellation; otherwise the
                    // repository's result is passed through unchanged.
                    return null;
                }
            }
        }


    }
}
