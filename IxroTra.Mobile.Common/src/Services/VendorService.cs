/*
 * Fetches the vendors for a company code from the repository, under a token linked to the caller's
 * token and the service's Token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Services
{
    public class VendorService : BaseService, IVendorService
    {
        [Dependency]
        public IVendorRepository VendorRepository { get; set; }
        public async Task<IEnumerable<Vendor>> GetVendors(string companyCode, CancellationToken token = default(CancellationToken))
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var data = await
                        VendorRepository.GetVendors(companyCode, cts.Token)
                            .ConfigureAwait(false);

                    return data;
                }
                catch (System.OperationCanceledException)
                {
                    // Cancellation by either token returns an empty list, the same result as a
                    // company with no vendors. Other errors pass through to the caller.
                    return new List<Vendor>();
                }
            }
        }
    }
}
