/*
 * Exposes current network access, the active connection profiles, and an event raised when
 * connectivity changes.
 */
namespace IxroTra.Commons.Interface;

public interface INetworkConnectivityService
{
    bool HasNetworkAccess { get; }
    event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
}
