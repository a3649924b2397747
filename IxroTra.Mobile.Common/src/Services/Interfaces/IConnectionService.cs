using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using static System.Net.WebUtility;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
  /// <summary>
  /// Interface that validates that we have a connection to the network required.
  /// </summary>
  public interface IConnectionService
  {
    /// <summary>
    /// Checks the connection for login.
    /// </summary>
    /// <returns></returns>
    Task<bool> CheckConnectionForLogin(CancellationToken ct);

    /// <summary>
    /// Checks the connection for portal.
    /// </summary>
    /// <returns></returns>
    Task<bool> CheckConnectionForPortal(CancellationToken ct);

    /// <summary>
    /// Gets the portal URI for item detail.
    /// </summary>
    /// <param name="enterpriseId">The enterprise identifier.</param>
    /// <param name="businessUnitId">The business unit identifier.</param>
    /// <param name="projectId">The project identifier.</param>
    /// <param name="itemId">The item identifier.</param>
    /// <param name="area">The area.</param>
    /// <returns></returns>
    Uri GetPortalUriForItemDetail(int enterpriseId, long businessUnitId, int projectId, long itemId, string area);

    /// <summary>
    /// Currents the data center.
    /// </summary>
    /// <value>
    /// The current data center.
    /// </value>
    DataCenter CurrentDataCenter { get; set; }

    /// <summary>
    /// Synchronous online check, separate from the async login and portal checks.
    /// </summary>
    bool IsOnline();

    /// <summary>
    /// Gets the available data centers.
    /// </summary>
    /// <returns></returns>
    ICollection<DataCenter> GetAvailableDataCenters();

    /// <summary>
    /// Gets or sets the network access.
    /// </summary>
    /// <value>
    /// The network access.
    /// </value>
    NetworkAccess NetworkAccess { get; set; }
  }
}
