/*
 * Puts the app into and out of a demo state that runs without a server, and copies the sample
 * attachments bundled in this assembly onto disk. Entering demo mode sets the demo flag, fills the
 * user settings with localized demo values and a fixed token, and then publishes
 * AuthenticationSucceededEvent so listeners carry on as they would after a real sign-in. Leaving
 * demo mode clears only the flag, so the demo user name, company and token stay in settings.
 */
using Prism.Events;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Strings;
using Viewpoint.Mobile.MAUI.Storage;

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
        /// The flag is set before the credentials, and the event is published last. That order
        /// means handlers of AuthenticationSucceededEvent already see demo mode and the demo user
        /// when they run.
        /// </summary>
        public async Task EnterDemoMode()
        {
            Logger.Log("[Demo Mode] Setting up app credentials for demo mode");
            SettingsService.AppInDemoMode = true;
            SetUpDemoAuthentication();
            EventAggregator.GetEvent<AuthenticationSucceededEvent>().Publish();
        }

        /// <summary>
        /// An existing global user id is kept, and a new one is created only when the id is
        /// Guid.Empty, so repeated demo sessions report the same telemetry user key. The token is
        /// given an expiry of 1 January 3000 so it stays unexpired for any realistic clock.
        /// </summary>
        private void SetUpDemoAuthentication()
        {
            if (SettingsService.CurrentUserGlobalUserId == Guid.Empty)
            {
                SettingsService.CurrentUserGlobalUserId = Guid.NewGuid();
            }

            SettingsService.CurrentUserName = IxroTraLocalization.DemoUserName;
            SettingsService.CurrentCompanyName = IxroTraLocalization.DemoCompanyName;
            SettingsService.LoggedInTechnicianCode = IxroTraLocalization.DemoTechnicianCode;

            var authToken = new AuthenticationToken()
            {
                RefreshToken = "DEMO",
                BearerToken = "DEMO",
                AccessTokenExpiration = new DateTime(3000, 1, 1)
            };

            SettingsService.AuthenticationToken = authToken;
            UserTelemetryService.Current.SetUserKeyId(SettingsService.CurrentUserGlobalUserId.ToString());
        }

        public void ExitDemoMode()
        {
            Logger.Log("[Demo Mode] Ending demo mode");
            SettingsService.AppInDemoMode = false;
        }
        
        public bool IsInDemoMode()
        {
            return SettingsService.AppInDemoMode;
        }

        public Task<IFile> SaveDemoImageAttachment(IFolder destinationFolder)
        {
            return SaveEmbeddedFile(ImageAttachmentFullName, DemoImageFileName, destinationFolder);
        }

        public Task<IFile> SaveDemoPdfAttachment(IFolder destinationFolder)
        {
            return SaveEmbeddedFile(PdfAttachmentFullName, DemoPdfFileName, destinationFolder);
        }

        /// <summary>
        /// Copies a demo file shipped inside this assembly into the folder, replacing an earlier
        /// copy.
        /// </summary>
        private async Task<IFile> SaveEmbeddedFile(string resourceName, string fileName, IFolder destinationFolder)
        {
            // Resource names are the assembly's manifest names, so the fields above must match the
            // embedded-resource names exactly. A mismatch raises FileNotFoundException here,
            // before any file is created.
            using var resource = typeof(DemoModeService).Assembly.GetManifestResourceStream(resourceName)
                ?? throw new FileNotFoundException("Demo file is missing from the assembly", resourceName);
            var file = await destinationFolder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting).ConfigureAwait(false);
            using (var target = await file.OpenAsync(FileAccess.ReadWrite).ConfigureAwait(false))
            {
                // The stream is truncated first so that a shorter resource does not leave trailing
                // bytes from a longer earlier file.
                target.SetLength(0);
                await resource.CopyToAsync(target).ConfigureAwait(false);
            }
            Logger.Log($"[Demo Mode] Saved {fileName} to {destinationFolder.Path}");
            return file;
        }
    }
}
