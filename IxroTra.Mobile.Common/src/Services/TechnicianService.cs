/*
 * Wraps the technician repository so that each lookup can be cancelled by either the caller's
 * token or the inherited Token, and turns cancellation into a default result while other
 * exceptions still propagate.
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
    /// <summary>
    /// Cancellation returns an empty list or a new Technician, never null.
    /// </summary>
    public class TechnicianService : BaseService, ITechnicianService
    {
        /// <summary>
        /// Unity sets this through property injection after construction, so an instance created
        /// directly with new has no repository.
        /// </summary>
        [Dependency]
        public ITechnicianRepository TechnicianRepository { get; set; }
        public async Task<List<Technician>> GetAllTechnicians(string companyCode, CancellationToken token = default(CancellationToken))
        {
            // Disposing the linked source when the call ends releases its registrations on both
            // parent tokens.
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var data = await
                        TechnicianRepository.GetAllTechniciansAsync(companyCode, cts.Token)
                            .ConfigureAwait(false);

                    return data;
                }
                catch (System.OperationCanceledException)
                {
                    // Callers cannot tell this empty list from a company with no technicians.
                    return new List<Technician>();
                }
            }
        }

        public async Task<Technician> GetTechnicianAsync(string itemIdentifier, CancellationToken token = default(CancellationToken))
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await TechnicianRepository.Read(itemIdentifier, cts.Token).ConfigureAwait(false);
                }
                catch (System.OperationCanceledException)
                {
                    // This is default-constructed, not read from the repository, so check its
                    // fields before relying on them.
                    return new Technician();
                }
            }
        }
    }
}
