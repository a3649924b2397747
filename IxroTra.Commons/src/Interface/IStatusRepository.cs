/*
 * Status store with generic and sync operations.
 */
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface IStatusRepository : IRepository<Status>, ISyncableModelRepository<Status>
{
    /// <summary>
    /// Both queries take their key as object rather than string, so the compiler cannot check the
    /// key's type.
    /// </summary>
    Task<List<Status>> GetAllStatusForCompanyCodeAsync(object id, CancellationToken token = default);
    Task<Status> ReadByDescription(object id, CancellationToken token = default);
}
