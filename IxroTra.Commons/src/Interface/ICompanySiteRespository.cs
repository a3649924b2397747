/*
 * Site storage for a company. It provides full lists and code lists, a technician's work order
 * site codes, filtering a code list down to active codes, bulk create and delete, and lookup of
 * one site by code. CreateAllSites reports success as a bool, while DeleteSites returns an int.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ICompanySiteRespository : IRepository<Site>, ISyncableModelRepository<Site>
{
    Task<List<Site>> GetAllSiteAsync(string companyCode, CancellationToken cancellationToken = default);
    Task<List<string>> GetAllSiteCodesAsync(string companyCode, CancellationToken cancellationToken = default);
    Task<List<string>> GetWorkOrderSitesAssignedToTech(string technicianCode, CancellationToken cancellationToken = default);
    Task<List<string>> FilterActiveSiteCodes(List<string> siteCodes, CancellationToken cancellationToken = default);
    Task<bool> CreateAllSites(List<Site> items, CancellationToken token);
    Task<int> DeleteSites(List<Site> sites, CancellationToken token = default);
    Task<Site?> GetSiteAsync(string sitecode, CancellationToken cancellationToken = default);
}
