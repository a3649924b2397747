/*
 * Declares CustomItemTemplate storage that extends only ISyncableModelRepository, not IRepository,
 * with a read-all query, a bulk upsert over an enumerable of templates and an option lookup.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
  public interface ICustomItemTemplateRepository : ISyncableModelRepository<CustomItemTemplate>
  {
    Task<IEnumerable<CustomItemTemplate>> GetCustomItemTemplates(CancellationToken token = default(CancellationToken));
    Task UpsertCustomItemTemplates(IEnumerable<CustomItemTemplate> remoteCustomItemTemplates, CancellationToken token = default(CancellationToken));
    /// <summary>
    /// The id parameter is typed object, so any value compiles here.
    /// </summary>
    Task<List<CustomItemOption>> GetAllCustomItemOptionForUserDefinedNumberAsync(object id, CancellationToken token = default(CancellationToken));
  }
}
