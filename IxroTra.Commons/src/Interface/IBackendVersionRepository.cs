/*
 * Stores a backend version record. The upsert writes it, and the getter may return null.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IBackendVersionRepository : ISyncableModelRepository<BackendVersion>
{
    Task UpsertBackendVersion(BackendVersion version, CancellationToken token = default);
    Task<BackendVersion?> GetBackendVersion(CancellationToken token = default);
}
