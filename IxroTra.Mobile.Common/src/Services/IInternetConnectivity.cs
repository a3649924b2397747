using System;
using System.Collections.Generic;
using static Xamarin.Essentials.Connectivity;

namespace IxroTra.Mobile.Common.Services
{
  /// <summary>
  /// Interface that returns "real" internet connection state, not just whether wifi or cell bars
  /// are present or not.
  /// </summary>
  public interface IInternetConnectivity
  {
    /// <summary>
    /// The current network access state of the internet.
    /// </summary>
    /// <value>
    /// Network access state of the internet.
    /// </value>
    Xamarin.Essentials.NetworkAccess NetworkAccess { get; }

    /// <summary>
    /// The list of active types of connections.
    /// </summary>
    /// <value>
    /// Active types of connections.
    /// </value>
    IEnumerable<Xamarin.Essentials.ConnectionProfile> ConnectionProfiles { get; }

    /// <summary>
    /// Aliased event handler for <see cref="ConnectivityChanged"/>
    /// </summary>
    event EventHandler<Xamarin.Essentials.ConnectivityChangedEventArgs> ConnectivityChanged;
  }
}
