/*
 * Template storage that lists templates, upserts a batch from remote data, and lists the options
 * for a user-defined number whose id is passed as object.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;
using System;

namespace IxroTra.Commons.Interface;

public interface ICustomItemTemplateRepository : ISyncableModelRepository<CustomItemTemplate>
{
    Task<IEnumerable<CustomItemTemplate>> GetCustomItemTemplates(CancellationToken token = default);
    Task UpsertCustomItemTemplates(IEnumerable<CustomItemTemplate> remoteCustomItemTemplates, CancellationToken token = default);
    Task<List<CustomItemOption>> GetAllCustomItemOptionForUserDefinedNumberAsync(Object id, CancellationToken token = default);
}
