using IxroTra.Models;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Commons.Interface.ViewModelServices
{
    /// <summary>
    /// Reads and writes the stored backend version record; upsert means saving replaces any
    /// existing one.
    /// </summary>
    public interface IBackendVersionService
    {
        /// <summary>
        /// saves backend version to db
        /// </summary>
        Task UpsertBackendVersion(BackendVersion version, CancellationToken token = default);
        /// <summary>
        /// gets backend version data
        /// </summary>
        Task<BackendVersion> GetBackendVersion(CancellationToken token = default);
    }
}
