/*
 * Wraps the injected IConnectivity. HasNetworkAccess is true only for NetworkAccess.Internet, so
 * constrained or local-only access counts as offline. ConnectivityChanged passes subscriptions
 * straight through to the platform event, so handlers are attached to IConnectivity itself.
 */
using IxroTra.Commons.Interface;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// Network state from the platform's connectivity service; only full internet access counts.
/// </summary>
public class NetworkConnectivityService : INetworkConnectivityService
{
    private readonly IConnectivity _connectivity;

    public NetworkConnectivityService(IConnectivity connectivity)
    {
        _connectivity = connectivity;
    }

    public bool HasNetworkAccess => _connectivity.NetworkAccess == NetworkAccess.Internet;

    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
    {
        add => _connectivity.ConnectivityChanged += value;
        remove => _connectivity.ConnectivityChanged -= value;
    }

    public IEnumerable<ConnectionProfile> ConnectionProfiles => _connectivity.ConnectionProfiles;
}
