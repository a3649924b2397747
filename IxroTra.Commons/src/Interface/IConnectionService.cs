/*
 * Connectivity contract with async reachability checks for login and portal, a synchronous
 * IsOnline, portal links for item details, and the current data center with the list of choices.
 */
using IxroTra.Commons.Models.DataCenter;

namespace IxroTra.Commons.Interface;

public interface IConnectionService
{
    Task<bool> CheckConnectionForLogin(CancellationToken ct);

    Task<bool> CheckConnectionForPortal(CancellationToken ct = default);

    Uri GetPortalUriForItemDetail(int enterpriseId, long businessUnitId, int projectId, long itemId, string area);

    DataCenter CurrentDataCenter { get; set; }

    bool IsOnline();

    ICollection<DataCenter> GetAvailableDataCenters();
}
