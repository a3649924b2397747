/*
 * Returns the service contracts recorded for one site code.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ISiteServiceContractService
{
    Task<IEnumerable<SiteServiceContract>> GetServiceContracts(string siteCode, CancellationToken token = default);
}
