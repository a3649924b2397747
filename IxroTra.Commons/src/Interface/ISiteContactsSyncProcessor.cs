using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls the contacts of sites.
/// </summary>
public interface ISiteContactsSyncProcessor : ISyncProcessor<SiteContacts>
{
}
