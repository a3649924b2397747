/*
 * Typed status lookups: all statuses for a company code, one status by a single char identifier,
 * or one by its description.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IStatusService
{
    Task<List<Status>> GetAllStatusForCompanyCode(string itemIdentifier, CancellationToken token = default);
    Task<Status> GetStatusAsync(char itemIdentifier, CancellationToken token = default);
    Task<Status> GetStatusByDescriptionAsync(string statusDescription, CancellationToken token = default);
}
