using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls the company's sites, page by page.
/// </summary>
public interface ICompanySiteSyncProcessor : ISyncProcessor<Site>
{
}
