using IdentityModel.OidcClient;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.ClientSdk.Interfaces;
using IxroTra.Mobile.Common.Models;
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Unity;
using Prism.Events;
using IxroTra.Mobile.Common.Events;
using Log = IxroTra.Mobile.Common.Services.Interfaces.ILogger;
using Unity.Attributes;
using System.Reflection;
using Viewpoint.Mobile.Storage;
using Viewpoint.Mobile.Telemetry;
using System.Threading;
using IxroTra.Mobile.Common.Settings;
using IxroTra.Strings;

namespace IxroTra.Mobile.Common.Services
{
    /// <summary>
    /// Switches between demo and normal API access by re-registering IRestApiService in the Unity
    /// container. The mode flag lives in app settings, so it survives a restart while the
    /// registration does not.
    /// </summary>
    public class DemoModeService : IxroTra.Mobile.Common.Services.Interfaces.IDemoModeService
    {
        /// <summary>
        /// Manifest resource names are the default namespace plus folder plus file name, including
        /// spaces. They must match the embedded resource exactly, or GetManifestResourceStream
        /// returns null.
        /// </summary>
        private string ImageAttachmentFullName = "IxroTra.Mobile.Common.Services.DemoModeFiles.MainSwitchboardMods.jpg";
        private string DemoPdfFileName = "A-580 - VERTICAL CIRCULATION DETAILS.pdf";
        private string PdfAttachmentFullName = "IxroTra.Mobile.Common.Services.DemoModeFiles.A-580 - VERTICAL CIRCULATION DETAILS.pdf";
        public string DemoImageFileName
        {
            get { return "MainSwitchboardMods.jpg"; }
        }

        // dependency
        [Dependency]
        public IUnityContainer UnityContainer { get; set; }

        // dependency
        [Dependency]
        public IAppSettingService SettingsService { get; set; }

        // dependency
        [Dependency]
        public Log Logger { get; set; }

        // dependency
        [Dependency]
        public IEventAggregator EventAggregator { get; set; }


        // enter the demo mode
        public async Task EnterDemoMode()
        {
            Logger.Log("[Demo Mode] Setting up app credentials for demo mode");
            // Order matters: the flag is set first, then credentials and registration. The success
            // event is published last, so subscribers see a complete demo state.
            SettingsService.AppInDemoMode = true;

            // set up the authentication
            SetUpDemoAuthentication();

            // make dependencies
            SetUpDemModeDependencies();

            // publish success event to allow app to intialize user
            EventAggregator.GetEvent<Events.AuthenticationSucceededEvent>().Publish();
        }

        /// <summary>
        /// Resumes demo mode.  This is called when the app is restarted after beginning demo mode.  The
        /// demo mode has to reset the dependency.
        /// </summary>
        public void ResumeDemoMode()
        {
            // Unity registrations are held in memory only, so after a restart the saved flag alone
            // says demo mode is active and the registration must be repeated.
            SetUpDemModeDependencies();
        }

        /// <summary>
        /// Resumes login mode.  This is called when the app is restarted after exiting demo mode.  The
        /// login mode has to reset the dependency.
        /// </summary>
        public void ResumeLoginMode()
        {
            SetUpLoginModeDependencies();
        }

        /// <summary>
        /// Sets up the authentication for the demo mode.  This is needed so the demo mode can follow all the
        /// same logic paths as a logged in user.
        /// </summary>
        /// <returns></returns>
        private void SetUpDemoAuthentication()
        {
            // see if there is already an id set
            if (SettingsService.CurrentUserGlobalUserId == Guid.Empty)
            {
                // set a new guid
                SettingsService.CurrentUserGlobalUserId = Guid.NewGuid();
            }

            // set the user name
            SettingsService.CurrentUserName = IxroTraLocalization.DemoUserName;

            //company name
            SettingsService.CurrentCompanyName = IxroTraLocalization.DemoCompanyName;

            //technician code
            SettingsService.LoggedInTechnicianCode = IxroTraLocalization.DemoTechnicianCode;

            //auth token
            var authToken = new AuthenticationToken()
            {
                RefreshToken = "DEMO",
                BearerToken = "DEMO",
                AccessTokenExpiration = new DateTime(3000, 1, 1)
            };
            // The expiration in the year 3000 keeps the demo token from ever looking expired. An
            // existing global user id is reused, so demo sessions keep the same id.
            SettingsService.AuthenticationToken = authToken;
            UserTelemetryService.Current.SetUserKeyId(SettingsService.CurrentUserGlobalUserId.ToString());
        }

        /// <summary>
        /// Sets up the dependencies for the demo mode
        /// </summary>
        private void SetUpDemModeDependencies()
        {
            // override dependency with demo mode service
            UnityContainer.RegisterType<IxroTra.Mobile.Common.ClientSdk.Interfaces.IRestApiService, IxroTra.Mobile.Common.ClientSdk.DemoApiService>();
        }

        /// <summary>
        /// Sets up the dependencies for normal app login
        /// </summary>
        private void SetUpLoginModeDependencies()
        {
            // override demo mode with standard login dependency
            UnityContainer.RegisterType<IxroTra.Mobile.Common.ClientSdk.Interfaces.IRestApiService, IxroTra.Mobile.Common.ClientSdk.RestApiService>();
        }

        /// <summary>
        /// Ends the current demo mode
        /// </summary>
        public void ExitDemoMode()
        {
            // Registration is reverted before the flag is cleared.
            Logger.Log("[Demo Mode] Ending demo mode");

            //we are no longer in demo mode so revert to regular API access
            SetUpLoginModeDependencies();
            SettingsService.AppInDemoMode = false;
        }

        /// <summary>
        /// Saves the demo image to the corresponding file
        /// </summary>
        /// <param name="destinationFolder">The folder to save the file in</param>
        /// <returns>File handle</returns>
        public async Task<IFile> SaveDemoImageAttachment(IFolder destinationFolder)
        {
            // The file is saved under a short name that differs from the resource name.
            IFile file = await SaveAssemblyResourceToFile(DemoImageFileName, ImageAttachmentFullName, destinationFolder);
            return file;
        }

        /// <summary>
        /// Save the demo pdf to the corresponding file
        /// </summary>
        /// <param name="destinationFolder">The folder to save the file in</param>
        /// <returns>File handle</returns>
        public async Task<IFile> SaveDemoPdfAttachment(IFolder destinationFolder)
        {
            IFile file = await SaveAssemblyResourceToFile(DemoPdfFileName, PdfAttachmentFullName, destinationFolder);
            return file;
        }

        /// <summary>
        /// Save the resource name to the corresponding file
        /// </summary>
        /// <param name="fileName">The name of the file to create</param>
        /// <param name="assemblyResourceName">The name of the assembly resource to save</param>
        /// <param name="destinationFolder">The folder to save the file in</param>
        /// <returns>File handle</returns>
        private async Task<IFile> SaveAssemblyResourceToFile(string fileName, string assemblyResourceName, IFolder destinationFolder)
        {
            // ReplaceExisting overwrites an earlier copy, so saving twice leaves one file. This
            // step cannot be cancelled.
            IFile file = await destinationFolder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting, CancellationToken.None);
            using (Stream fileStream = await file.OpenAsync(FileAccess.ReadWrite))
            using (Stream assemblyStream = GetManifestResourceStream(assemblyResourceName))
            {
                // Both streams are disposed only after the copy completes, so the file is fully
                // written before the handle is returned.
                await assemblyStream.CopyToAsync(fileStream);
            }
            return file;
        }

        /// <summary>
        /// Get the manifest stream from the app
        /// </summary>
        /// <param name="name">The key of the manifest</param>
        /// <returns>Stream of resource</returns>
        protected virtual Stream GetManifestResourceStream(string name)
        {
            // Resources are read from the assembly that holds this class. The method is protected
            // virtual so a subclass can supply the stream another way.
            Assembly assembly = typeof(DemoModeService).GetTypeInfo().Assembly;
            return assembly.GetManifestResourceStream(name);
        }

        /// <summary>
        /// Determines if the app is in Demo mode or not
        /// </summary>
        /// <returns>True if the app is in demo mode</returns>
        public bool IsInDemoMode()
        {
            return SettingsService.AppInDemoMode;
        }
    }
}
