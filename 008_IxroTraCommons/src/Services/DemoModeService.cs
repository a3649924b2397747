using Prism.Events;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Strings;

namespace IxroTra.Commons.Services
{
    public class DemoModeService : IDemoModeService
    {
        private readonly IEventAggregator EventAggregator;

        private IAppSettingService SettingsService { get; set; }

        public ILogger Logger { get; set; }
        
        public string DemoImageFileName => "MainSwitchboardMods.jpg";

        private string ImageAttachmentFullName = "IxroTra.Mobile.Common.Services.DemoModeFiles.MainSwitchboardMods.jpg";
        private string DemoPdfFileName = "A-580 - VERTICAL CIRCULATION DETAILS.pdf";

        private string PdfAttachmentFullName = "IxroTra.Mobile.Common.Services.DemoModeFiles.A-580 - VERTICAL CIRCULATION DETAILS.pdf";
        
        public DemoModeService(IAppSettingService settingsService, ILogger logger, IEventAggregator eventAggregator)
        {
            SettingsService = settingsService;
            Logger = logger;
            EventAggregator = eventAggregator;
        }

        /// <summary>
        /// Order matters. The demo flag and credentials are in place before
        /// AuthenticationSucceededEvent is published, so subscribers already see the demo user,
        /// company and token.
        /// </summary>
        public async Task EnterDemoMode()
        {
            Logger.Log("[Demo Mode] Setting up app credentials for demo mode");
            SettingsService.AppInDemoMode = true;
            SetUpDemoAuthentication();
            EventAggregator.GetEvent<AuthenticationSucceededEvent>().Publish();
        }

        private void SetUpDemoAuthentication()
        {
            // An existing id is reused so the telemetry user key stays the same across repeated
            // demo sessions. A new id is generated only when none is set.
            if (SettingsService.CurrentUserGlobalUserId == Guid.Empty)
            {
                SettingsService.CurrentUserGlobalUserId = Guid.NewGuid();
            }

            SettingsService.CurrentUserName = IxroTraLocalization.DemoUserName;
            SettingsService.CurrentCompanyName = IxroTraLocalization.DemoCompanyName;
            SettingsService.LoggedInTechnicianCode = IxroTraLocalization.DemoTechnicianCode;

            // The year-3000 expiration keeps the fixed demo token from ever counting as expired.
            var authToken = new AuthenticationToken()
            {
                RefreshToken = "DEMO",
                BearerToken = "DEMO",
                AccessTokenExpiration = new DateTime(3000, 1, 1)
            };

            SettingsService.AuthenticationToken = authToken;
            UserTelemetryService.Current.SetUserKeyId(SettingsService.CurrentUserGlobalUserId.ToString());
        }

        /// <summary>
        /// Only the flag is cleared. The demo user name, company, technician code, token and user
        /// id set on entry stay in the settings.
        /// </summary>
        public void ExitDemoMode()
        {
            Logger.Log("[Demo Mode] Ending demo mode");
            SettingsService.AppInDemoMode = false;
        }
        
        public bool IsInDemoMode()
        {
            return SettingsService.AppInDemoMode;
        }
    }
}
