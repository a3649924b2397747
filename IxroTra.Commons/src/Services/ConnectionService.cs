/*
 * Answers connectivity questions for sign-in and the portal, holds the selected data center, lists
 * the data centers a user can pick from, and builds portal links for items. Both connection checks
 * come down to IsOnline, which reports the network connectivity service's HasNetworkAccess flag,
 * so no host is contacted to produce the answer. The current data center is kept in the app
 * setting service rather than in this class, so every reader of that setting shares one value.
 * GetPortalUriForItemDetail builds its link from that stored value, so it depends on a data center
 * having been set.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models.DataCenter;
using System.Diagnostics.CodeAnalysis;
using System.Net;

namespace IxroTra.Commons.Services
{
    public class ConnectionService : IConnectionService
    {
        private readonly ILogger _logger;
        private readonly IAppSettingService _appSetting;
        private readonly INetworkConnectivityService _networkConnectivityService;

        /// <summary>
        /// All three collaborators are kept as given. Nothing is contacted or read until a method
        /// is called.
        /// </summary>
        public ConnectionService(IAppSettingService appSetting, INetworkConnectivityService networkConnectivityService, ILogger logger)
        {
            _appSetting = appSetting;
            _logger = logger;
            _networkConnectivityService = networkConnectivityService;
        }

        /// <summary>
        /// The token is checked once, before the connectivity check, so a cancelled call throws
        /// OperationCanceledException rather than returning false. The result is IsOnline alone,
        /// and it is logged as successful or unsuccessful either way.
        /// </summary>
        public async Task<bool> CheckConnectionForLogin(CancellationToken ct)
        {
            var dataCenter = _appSetting.CurrentDataCenter;

            ct.ThrowIfCancellationRequested();

            var canConnect = IsOnline();
            var isSuccessful = canConnect ? "successful" : "unsuccessful";
            _logger.Log($"Pinging the Examplecorp Authorization URI was {isSuccessful}");

            return canConnect;
        }

        /// <summary>
        /// In demo mode this returns false at once, before the token is checked, so the portal
        /// counts as unreachable and even a cancelled token yields false. Otherwise it behaves like
        /// CheckConnectionForLogin, but it logs only a failed check and completes synchronously
        /// through Task.FromResult.
        /// </summary>
        public Task<bool> CheckConnectionForPortal(CancellationToken ct)
        {
            if (_appSetting.AppInDemoMode)
                return Task.FromResult(false);

            var dataCenter = _appSetting.CurrentDataCenter;

            ct.ThrowIfCancellationRequested();

            var canConnect = IsOnline();
            if (!canConnect)
            {
                _logger.Log($"Pinging the Team Portal URI was unsuccessful");
            }

            return Task.FromResult(canConnect);
        }

        public DataCenter CurrentDataCenter
        {
            get { return _appSetting.CurrentDataCenter; }
            // The setter passes values straight through to the settings store. Rejecting null here
            // keeps the stored data center non-null for writes that go through this property; the
            // exception thrown is NullReferenceException.
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("Current data center can not be null.");
                }
                _appSetting.CurrentDataCenter = value;
            }
        }

        /// <summary>
        /// A new list is built on every call, so callers may add, remove or reorder entries without
        /// affecting later calls. It holds the fixed environment entries and DataCenter.Demo,
        /// followed by a localhost entry derived from Development, which is always appended last.
        /// </summary>
        public ICollection<DataCenter> GetAvailableDataCenters()
        {
            var dataCenters = new List<DataCenter>()
            {
                new DataCenter
                    {
                        // This entry's MobileHost contains a {0} format slot, as does Staging's.
                        // These two entries are the only ones that set SupportedRegions; every
                        // other entry has a fixed mobile host.
                        Name = "North America",
                        AuthClientId = "YOUR_CLIENT_ID_PROD",
                        AuthClientSecret = "YOUR_CLIENT_SECRET_PROD",
                        IdentityHost = "identity.portal.example",
                        UserHost = "users-production.example",
                        PortalHost = "portal.example",
                        IntegrationHost = "integration-production.example",
                        AttachmentStorageHost = "attachments-production.example",
                        MobileHost = "api-gateway-{0}.example",
                        ImageSource = "na.png",
                        ProductionViewable = true,
                        SupportedRegions = new string[] { "azure-west", "azure-east", "west", "east" },
                        ShortName = "North America",
                        Sub = "stmprod"
                    },
                new DataCenter
                    {
                        Name = "Development",
                        AuthClientId = "YOUR_CLIENT_ID_DEV",
                        AuthClientSecret = "YOUR_CLIENT_SECRET_DEV",
                        IdentityHost = "identity-development.example",
                        UserHost = "users-develop.example",
                        PortalHost = "integration-develop.example",
                        IntegrationHost = "integration-develop.example",
                        AttachmentStorageHost = "attachments-develop.example",
                        MobileHost = "api-dev.example",
                        ShortName = "Dev",
                        Sub = "dev"
                    },
                new DataCenter
                    {
                        Name = "Quality Assurance",
                        AuthClientId = "YOUR_CLIENT_ID_QA",
                        AuthClientSecret = "YOUR_CLIENT_SECRET_QA",
                        IdentityHost = "identity-qa.example",
                        UserHost = "users-qa.example",
                        PortalHost = "portal-qa.example",
                        IntegrationHost = "integration-qa.example",
                        AttachmentStorageHost = "attachments-qa.example",
                        MobileHost = "api-dev.example",
                        ShortName = "QA",
                        Sub = "qa"
                    },
                new DataCenter
                    {
                        Name = "Automation",
                        AuthClientId = "YOUR_CLIENT_ID_AUTOMATION",
                        AuthClientSecret = "YOUR_CLIENT_SECRET_AUTOMATION",
                        IdentityHost = "identity-automation.example",
                        UserHost = "users-automation.example",
                        PortalHost = "portal-automation.example",
                        IntegrationHost = "integration-automation.example",
                        AttachmentStorageHost = "attachments-automation.example",
                        MobileHost = "mobile-automation.example",
                        ShortName = "Automation",
                        Sub = "mdev"
                    },
                new DataCenter
                    {
                        Name = "Staging",
                        AuthClientId = "YOUR_CLIENT_ID_STAGING",
                        AuthClientSecret = "YOUR_CLIENT_SECRET_STAGING",
                        IdentityHost = "identity-staging.example",
                        UserHost = "users-staging.example",
                        PortalHost = "portal-staging.example",
                        IntegrationHost = "integration-staging.example",
                        AttachmentStorageHost = "attachments-staging.example",
                        MobileHost = "api-gateway-{0}.example",
                        ProductionViewable = false,
                        SupportedRegions = new string[] {"azure-west", "azure-east", "west", "east"},
                        ShortName = "Staging",
                        Sub = "stmstage"
                    },
                new DataCenter 
                    {
                        Name = "Performance",
                        AuthClientId = "YOUR_CLIENT_ID_PERFORMANCE",
                        AuthClientSecret = "YOUR_CLIENT_SECRET_QA",
                        IdentityHost = "identity-performance.example",
                        UserHost = "users-performance.example",
                        PortalHost = "integration-performance.example",
                        IntegrationHost = "integration-performance.example",
                        AttachmentStorageHost = "attachments-performance.example",
                        MobileHost = "api-gateway-dev.example",
                        ShortName = "Perf",
                        Sub = "mperf"
                    },
                DataCenter.Demo
            };

            //copy dev environment to create a custom env for localhost while still being able to access the dev environment
            var toCopyEnv = dataCenters.First(x => x.Name == "Development");
            // Copies the Development credentials and every host except MobileHost. Sign-in, portal
            // and attachments then go to Development while mobile API calls go to localhost:9190.
            // The IXROTRA_LOCALHOST setting points the mobile API and the sign-in at a server of this machine.
            // First() throws if no entry is named "Development".
            var localhost = Environment.GetEnvironmentVariable("IXROTRA_LOCALHOST");
            dataCenters.Add(new DataCenter()
            {
                Name = "Mobile localhost/Team develop",
                AuthClientId = toCopyEnv.AuthClientId,
                AuthClientSecret = toCopyEnv.AuthClientSecret,
                IdentityHost = string.IsNullOrEmpty(localhost) ? toCopyEnv.IdentityHost : localhost.TrimEnd('/') + "/identity",
                UserHost = toCopyEnv.UserHost,
                PortalHost = toCopyEnv.PortalHost,
                IntegrationHost = toCopyEnv.IntegrationHost,
                AttachmentStorageHost = toCopyEnv.AttachmentStorageHost,
                MobileHost = string.IsNullOrEmpty(localhost) ? "http://localhost:9190" : localhost,
                ShortName = "LocalHost",
                Sub = ""
            });

            // The returned list is typed as ICollection, and its order is the order of the
            // initializer followed by the appended localhost entry.
            return dataCenters;
        }

        public Uri GetPortalUriForItemDetail(int enterpriseId, long businessUnitId, int projectId, long itemId, string area)
        {
            var dataCenterPortalUri = CurrentDataCenter.PortalUri;
            var portalUri = new Uri($"{dataCenterPortalUri}vo/pc/{enterpriseId}/{area}/{projectId}/{itemId};buid={businessUnitId}");
            return portalUri;
        }

        /// <summary>
        /// This is the single source for both connection checks and for
        /// DocumentCacheDelegate.IsOffline. It reflects only whether the device has network access,
        /// not whether any data-center host answers.
        /// </summary>
        public bool IsOnline()
        {
            return _networkConnectivityService.HasNetworkAccess;
        }
    }
}
