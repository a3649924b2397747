/*
 * Enterprise storage that adds a lookup of the default enterprise, which may be null.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IEnterpriseRepository : IRepository<Enterprise>, ISyncableModelRepository<Enterprise>
{
    Task<Enterprise?> GetDefaultEnterprise(CancellationToken token);
}
