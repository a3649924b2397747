/*
 * Checks and requests runtime permissions through Plugin.Permissions. Each Get method first checks
 * the current status and returns true without prompting when every needed permission is already
 * granted. Otherwise it requests them in one call and returns true only if all come back Granted.
 * Camera and photos access each also require storage. DisplayNeedPermissionDialog shows an alert
 * on the UI thread. On iOS the alert offers a Settings button that opens the app's settings page;
 * on other platforms it has a single Cancel button with no action. The services are set by Unity
 * property injection.
 */
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Strings;
using System.Threading.Tasks;
using Unity.Attributes;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Services
{
    public class PermissionService : IPermissionService
    {
        [Dependency]
        public IAlertPopupService AlertPopupService { get; set; }
        
        [Dependency]
        public IRuntimePlatformService RuntimePlatformService { get; set; }

        [Dependency]
        public Prism.Services.IPageDialogService PageDialogService { get; set; }

        public async Task<bool> GetStoragePermission()
        {
            // Returning early skips the system prompt when storage is already allowed.
            PermissionStatus granted = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Storage);
            if (granted == PermissionStatus.Granted)
            {
                return true;
            }

            var result = await CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Storage);
            granted = result[Plugin.Permissions.Abstractions.Permission.Storage];

            return granted == PermissionStatus.Granted;
        }

        public async Task<bool> GetCameraPermission()
        {
            PermissionStatus storagePermission = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Storage);
            PermissionStatus cameraPermissions = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera);

            if (storagePermission == PermissionStatus.Granted && cameraPermissions == PermissionStatus.Granted)
            {
                return true;
            }

            // Both permissions are requested even if one is already granted. For example, if
            // storage is granted and camera is denied, the check above fails, both are requested,
            // and a denied camera makes the result false.
            var result = await CrossPermissions.Current.RequestPermissionsAsync(
                Plugin.Permissions.Abstractions.Permission.Camera,
                Plugin.Permissions.Abstractions.Permission.Storage);

            PermissionStatus cameraGranted = result[Plugin.Permissions.Abstractions.Permission.Camera];
            PermissionStatus storageGranted = result[Plugin.Permissions.Abstractions.Permission.Storage];

            return cameraGranted == PermissionStatus.Granted && storageGranted == PermissionStatus.Granted;
        }

        public async Task<bool> GetPhotosPermission()
        {
            PermissionStatus storagePermission = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Storage);
            PermissionStatus photosPermission = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Photos);

            if (photosPermission == PermissionStatus.Granted && storagePermission == PermissionStatus.Granted)
            {
                return true;
            }

            var result = await CrossPermissions.Current.RequestPermissionsAsync(
                Plugin.Permissions.Abstractions.Permission.Photos,
                Plugin.Permissions.Abstractions.Permission.Storage);
            // The statuses from the request replace the checked ones, so the result reflects the
            // user's latest answer.
            storagePermission = result[Plugin.Permissions.Abstractions.Permission.Storage];
            photosPermission = result[Plugin.Permissions.Abstractions.Permission.Photos];

            return storagePermission == PermissionStatus.Granted && photosPermission == PermissionStatus.Granted;
        }

        /// <summary>
        /// Only the action string equal to the localised Settings label opens the app settings.
        /// Cancel falls through and does nothing.
        /// </summary>
        private async Task AlertAction(string action)
        {
            if (action == IxroTraLocalization.Settings)
            {
                CrossPermissions.Current.OpenAppSettings();
            }
        }

        public void DisplayNeedPermissionDialog(string permissionType, string permissionMessage)
        {
            // The alert is queued for the main thread, so this method returns before it is shown
            // and callers cannot await the user's choice.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if(RuntimePlatformService.GetCurrentPlatform() == Interfaces.Runtime.iOS)
                {
                    await AlertPopupService.DisplayAlertPoup(
                        permissionType,
                        permissionMessage,
                        new System.Collections.Generic.List<AlertButton>
                        {
                            new AlertButton
                            { ButtonName = IxroTraLocalization.Settings, ButtonAction = async (action) => await AlertAction(action), ButtonType = AlertButtonType.Primary },
                            new AlertButton
                            { ButtonName = IxroTraLocalization.Cancel, ButtonAction = async (action) => await AlertAction(action), ButtonType = AlertButtonType.Cancel }
                        });
                }
                else
                {
                    // This button has no ButtonAction, so choosing it runs no code here.
                    await AlertPopupService.DisplayAlertPoup(
                        permissionType,
                        permissionMessage,
                        new System.Collections.Generic.List<AlertButton> {
                            new AlertButton
                            { ButtonName = IxroTraLocalization.Cancel, ButtonType = AlertButtonType.Primary } });
                }
            });
        }
    }
}
