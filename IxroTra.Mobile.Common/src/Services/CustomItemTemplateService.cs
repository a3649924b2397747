/*
 * Fetches the custom item options for one item identifier from the template repository. The call
 * is cancelled when either the caller's token or the service's Token fires. Cancellation is caught
 * and turned into an empty list.
 */
using IxroTra.Mobile.Common.Repositories;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using IxroTra.Models;
using Log = IxroTra.Mobile.Common.Services.Interfaces.ILogger;

namespace IxroTra.Mobile.Common.Services
{
    public class CustomItemTemplateService : BaseService, Interfaces.ICustomItemTemplateService
    {
        [Dependency]
        public ICustomItemTemplateRepository CustomItemTemplateRepository { get; set; }

        public async Task<List<CustomItemOption>> GetAllCustomItemOptionForUserDefinedNumber(string itemIdentifier, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {               
                try
                {
                    // ConfigureAwait(false) lets the continuation resume off the caller's context,
                    // so nothing placed after this await may touch UI state.
                    return await CustomItemTemplateRepository.GetAllCustomItemOptionForUserDefinedNumberAsync(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    //  when we get cancelled, we return ht edefault value.
                    return new List<CustomItemOption>();
                }
            }
        }
    }
}
