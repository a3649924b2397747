namespace IxroTra.Commons.Interface;

/// <summary>
/// Merge side of a repository: stores what a pull brought from the back office. Each call returns
/// a short summary message that the sync processors log.
/// </summary>
public interface ISyncableModelRepository<TModel>
{
    /// <summary>
    /// Compares the remote records with the given local ones: remote records missing locally are
    /// created, changed ones updated, remote records marked deleted are removed. Local records not in
    /// the remote list are left alone, so callers pass only the local set the pull covers.
    /// </summary>
    Task<string> DeltaMerge(List<TModel> remoteItems, List<TModel> localItems, CancellationToken token = default);

    /// <summary>
    /// Replaces the stored reference list with the remote one: records not in the remote list are
    /// removed, the others created or updated.
    /// </summary>
    Task<string> SimpleMerge(List<TModel> remoteItems, CancellationToken token = default);

    /// <summary>
    /// Replaces the given local records with the remote ones: local records not in the remote list are
    /// removed, the others created or updated.
    /// </summary>
    Task<string> SimpleMerge(List<TModel> localItems, List<TModel> remoteItems, CancellationToken token = default);
}
