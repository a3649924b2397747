/*
 * Exposes the platform connectivity state from Xamarin.Essentials through an instance that can be
 * injected. The properties read the live static values on every access. The constructor subscribes
 * to the static ConnectivityChanged event and re-raises it with the original sender and arguments.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace IxroTra.Mobile.Common.Services
{
    public class InternetConnectivity : IInternetConnectivity, IDisposable
    {
        public NetworkAccess NetworkAccess => Connectivity.NetworkAccess;
        public IEnumerable<ConnectionProfile> ConnectionProfiles => Connectivity.ConnectionProfiles;
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
        public InternetConnectivity()
        {
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
        }
        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            ConnectivityChanged?.Invoke(sender, e);
        }
        /// <summary>
        /// The static event holds a reference to this instance. Until Dispose runs, the instance
        /// stays alive and keeps forwarding events.
        /// </summary>
        public void Dispose()
        {
            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
        }
    }

}
