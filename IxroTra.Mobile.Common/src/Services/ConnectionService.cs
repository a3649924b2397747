/*
 * Reports whether the device has internet access and holds the data-center choice used to build
 * portal links. A NetworkAccess value is cached from the injected IInternetConnectivity. It is set
 * once in the constructor, refreshed by the ConnectivityChanged event, and refreshed again on
 * every IsOnline call, which both connection checks use. The selected data center lives in the
 * settings service and is only passed through here, while GetAvailableDataCenters builds the fixed
 * list of choices. Dispose detaches the event handler that the constructor attached.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Xamarin.Forms;
using IxroTra.Mobile.Common.Settings;
using Xamarin.Essentials;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Services
{
    /// <summary>
    /// Service for determining connection status and getting DataCenter link URLs
    /// </summary>
    public class ConnectionService : IConnectionService, IDisposable
    {
        private readonly ILogger _logger;
        /// <summary>
        /// This is the source of CurrentDataCenter and AppInDemoMode; the service keeps no copy of
        /// either, so changes made elsewhere through the settings service are seen at once.
        /// </summary>
        private readonly IAppSettingService _appSetting;

        /// <summary>
        /// Dependency injection for <see cref="IInternetConnectivity"/>
        /// </summary>
        public IInternetConnectivity InternetConnectivity { get; set; }


        /// <summary>
        /// Initialize the Connection Service and subscribe to the <see cref="IInternetConnectivity.ConnectivityChanged"/> to keep 
        /// the <see cref="System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable"/> property curent
        /// </summary>
        public ConnectionService(IAppSettingService appSetting, ILogger logger,
            IInternetConnectivity internetConnectivity)
        {
            _logger = logger;
            _appSetting = appSetting;

            InternetConnectivity = internetConnectivity;

            // The subscription is queued to the main thread, so it may run after the constructor
            // returns. A change in that gap is missed by the handler, though the next IsOnline
            // call still reads a fresh value.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                InternetConnectivity.ConnectivityChanged += InternetConnectivity_ConnectivityChanged;
            });

            //  set network status
            NetworkAccess = InternetConnectivity.NetworkAccess;
        }

        /// <summary>
        /// Only copies the current access value from InternetConnectivity; the event arguments are
        /// ignored.
        /// </summary>
        private void InternetConnectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            NetworkAccess = InternetConnectivity.NetworkAccess;
        }

        /// <summary>
        /// Checks for connection to the identity server
        /// </summary>
        /// <returns>True if the Connection Service detects connection to the internet</returns>
        public async Task<bool> CheckConnectionForLogin(CancellationToken ct)
        {
            var currDataCenter = _appSetting.CurrentDataCenter;  //potential NullReferenceException

            // If the token is already cancelled this throws OperationCanceledException before any
            // check; the method does not catch it, so callers must.
            ct.ThrowIfCancellationRequested();

            // True only when access is NetworkAccess.Internet; constrained or local-only access
            // counts as offline.
            var validConnection = IsOnline();

            var message = validConnection ? $"successful" : $"unsuccessful";
            _logger.Log($"Pinging the Northwind Authorization URI was {message}");

            return validConnection;
        }

        /// <summary>
        /// Checks for connection to the portal
        /// </summary>
        /// <returns>True if the app is not in demo mode and the Connection Service detects connection to the internet</returns>
        public async Task<bool> CheckConnectionForPortal(CancellationToken ct)
        {
            // In demo mode the portal is reported unreachable without reading connectivity or the
            // token, so a cancelled token returns false here instead of throwing.
            if (_appSetting.AppInDemoMode)
            {
                return false;
            }

            var currDataCenter = _appSetting.CurrentDataCenter;  //potential NullReferenceException

            ct.ThrowIfCancellationRequested();
            var validConnection = IsOnline();
            // Unlike the login check, only a failure is logged.
            if (!validConnection)
            {
                _logger.Log("Pinging the Team Portal URI was unsuccessful");
            }
            return validConnection;
        }

        /// <summary>
        /// Constructs a link from the app to the web portal
        /// </summary>
        /// <param name="enterpriseId"></param>
        /// <param name="businessUnitId"></param>
        /// <param name="projectId"></param>
        /// <param name="itemId"></param>
        /// <param name="area"></param>
        /// <returns></returns>
        public Uri GetPortalUriForItemDetail(int enterpriseId, long businessUnitId, int projectId,
            long itemId, string area)
        {
            // Read through CurrentDataCenter at call time, so a data center must already be
            // selected before a link is built.
            string portalUri = CurrentDataCenter.PortalUri;

            return new Uri($"{portalUri}vo/pc/{enterpriseId}/{area}/{projectId}/{itemId};buid={businessUnitId}");
        }

        /// <summary>
        /// Reference to <see cref="AppSettingService"/>.CurrentDataCenter or
        /// when set, set to <see cref="AppSettingService"/>.AppSettingService
        /// </summary>
        public DataCenter CurrentDataCenter
        {
            get
            {
                return _appSetting.CurrentDataCenter;
            }
            set
            {
                //	valid not null set
                if (value == null)
                {
                    // Rejecting null here keeps this setter from writing a null data center into
                    // the settings service.
                    throw new NullReferenceException("Current data center can not be null.");
                }
                _appSetting.CurrentDataCenter = value;
            }
        }

        /// <summary>
        /// Reference to network access.
        /// This property is updated with information from <see cref="InternetConnectivity"/>
        /// </summary>
        public NetworkAccess NetworkAccess { get; set; }

        /// <summary>
        /// Used the build a list of <see cref="DataCenter"/> that <see cref="ILoginViewModel"/> will bind to.
        /// They are statically defined during run time
        /// </summary>
        /// <returns></returns>
        public ICollection<DataCenter> GetAvailableDataCenters()
        {
            // A new list is built on every call. It always ends with eight entries: the six
            // literal ones, the shared DataCenter.Demo, and the localhost entry added below.
            var dataCenters = new List<DataCenter>
            {
                new DataCenter()
                {
                    // This entry and Staging are the only ones with SupportedRegions, and this is
                    // the only one that sets ProductionViewable. In their interpolated MobileHost
                    // strings "{{0}}" is an escaped brace pair, so the stored text holds a literal
                    // "{0}" rather than a formatted value.
                    Name = "North America",
                    AuthClientId = "YOUR_CLIENT_ID_PROD",
                    AuthClientSecret = "YOUR_CLIENT_SECRET_PROD",
                    IdentityHost = "identity.prod.example",
                    UserHost = $"userservice-prod.example",
                    PortalHost = $"portal.prod.example",
                    IntegrationHost = "integration-prod.example",
                    AttachmentStorageHost = "attachments-prod.example",
                    // The {0} on the next line is for the region
                    MobileHost = $"api-gateway-{{0}}.mobile.example",
                    ImageSource = "na.png",
                    ProductionViewable = true,
                    SupportedRegions = new[] { "west", "east" },
                    ShortName = "North America",
                    Sub = "stmprod"
                },
                new DataCenter()
                {
                    Name = "Development",
                    AuthClientId = "YOUR_CLIENT_ID_DEV",
                    AuthClientSecret = "YOUR_CLIENT_SECRET_DEV",
                    IdentityHost = "identity.dev.example",
                    UserHost = "userservice-dev.example",
                    PortalHost = "integration-dev.example",
                    IntegrationHost = "integration-dev.example",
                    AttachmentStorageHost = "attachments-dev.example",
                    MobileHost = "api-gateway.mobiledev.example",
                    ShortName = "Dev",
                    Sub = "mdev"
                },
                new DataCenter()
                {
                    Name = "Quality Assurance",
                    AuthClientId = "YOUR_CLIENT_ID_QA",
                    AuthClientSecret = "YOUR_CLIENT_SECRET_QA",
                    IdentityHost = "identity.qa.example",
                    UserHost = "userservice-qa.example",
                    PortalHost = "portal-qa.example",
                    IntegrationHost = "integration-qa.example",
                    AttachmentStorageHost = "attachments-qa.example",
                    MobileHost = "api-gateway.mobiledev.example",
                    ShortName = "QA",
                    Sub = "mqa"
                },
                new DataCenter()
                {
                    Name = "Automation",
                    AuthClientId = "YOUR_CLIENT_ID_AUTOMATION",
                    AuthClientSecret = "YOUR_CLIENT_SECRET_AUTOMATION",
                    IdentityHost = "identity-automation.example",
                    UserHost = $"userservice-automation.example",
                    PortalHost = "portal-automation.example",
                    IntegrationHost = "integration-automation.example",
                    AttachmentStorageHost = "attachments-automation.example",
                    MobileHost = "mobile-automation.example",
                    ShortName = "Automation",
                    Sub = "mdev"
                },
                new DataCenter()
                {
                    Name = "Staging",
                    AuthClientId = "YOUR_CLIENT_ID_STAGING",
                    AuthClientSecret = "YOUR_CLIENT_SECRET_STAGING",
                    IdentityHost = "identity.staging.example",
                    UserHost = $"userservice-staging.example",
                    PortalHost = "portal-staging.example",
                    IntegrationHost = "integration-staging.example",
                    AttachmentStorageHost = "attachments-staging.example",
                    MobileHost = $"api-gateway-{{0}}.mobile.example",
                    SupportedRegions = new[] { "west", "east" },
                    ShortName = "Staging",
                    Sub = "stmstage"
                },
                new DataCenter()
                {
                    Name = "Performance",
                    AuthClientId = "YOUR_CLIENT_ID_PERFORMANCE",
                    AuthClientSecret = "YOUR_CLIENT_SECRET_QA",
                    IdentityHost = "identity.perf.example",
                    UserHost = "userservice-perf.example",
                    PortalHost = "integration-perf.example",
                    IntegrationHost = "integration-perf.example",
                    AttachmentStorageHost = "attachments-perf.example",
                    MobileHost = "api-gateway.mobiledev.example",
                    ShortName = "Perf",
                    Sub = "mperf"
                },
                DataCenter.Demo
            };

            // The localhost entry copies the Development entry, found by exact Name; renaming that
            // entry makes First throw InvalidOperationException.
            var dev = dataCenters.First(x => x.Name == "Development");
            // Only MobileHost, ShortName and Sub differ from Development. This entry reuses
            // Development's client id, secret, and its identity, user, portal, integration and
            // attachment hosts.
            dataCenters.Add(new DataCenter()
            {
                Name = "Mobile localhost/Team develop",
                AuthClientId = dev.AuthClientId,
                AuthClientSecret = dev.AuthClientSecret,
                IdentityHost = dev.IdentityHost,
                UserHost = dev.UserHost,
                PortalHost = dev.PortalHost,
                IntegrationHost = dev.IntegrationHost,
                AttachmentStorageHost = dev.AttachmentStorageHost,
                MobileHost = $"http://localhost:9190",
                ShortName = "LocalHost",
                Sub = ""
            });

            return dataCenters;
        }

        /// <summary>
        /// Returns the current value of the <see cref="System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable"/> property
        /// </summary>
        public bool IsOnline()
        {
            // Refreshes the cached NetworkAccess as a side effect, so the property reflects the
            // latest read after any connection check.
            NetworkAccess = InternetConnectivity.NetworkAccess;
            return NetworkAccess == NetworkAccess.Internet;
        }

        public void Dispose()
        {
            // Removal is queued to the main thread like the subscription, so the handler can still
            // run briefly after Dispose returns.
            Device.BeginInvokeOnMainThread(() =>
            {
                InternetConnectivity.ConnectivityChanged -= InternetConnectivity_ConnectivityChanged;
            });

        }
    }
}
