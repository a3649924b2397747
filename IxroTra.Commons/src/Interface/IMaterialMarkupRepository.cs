/*
 * Sync-capable store for material markups, offering a batch upsert of markups fetched remotely and
 * a lookup by markup code.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IMaterialMarkupRepository : ISyncableModelRepository<MaterialMarkup>
{
    Task UpsertMaterialMarkups(IEnumerable<MaterialMarkup> remoteMaterialMarkups, CancellationToken token = default);
    Task<MaterialMarkup> GetMaterialMarkup(string materialMarupCode, CancellationToken token = default);
}
