/*
 * Checks and requests device permissions through MAUI Essentials, and shows the dialog that
 * follows a refusal. Each Get method first checks the current status and, only if that is not
 * enough, requests the permissions. It returns true when every needed one ends granted.
 * DisplayNeedPermissionDialog shows an alert through the injected popup service on the main
 * thread. On iOS the alert offers a Settings button that opens the app's settings page, while
 * elsewhere it offers only Cancel.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Strings;

namespace IxroTra.Commons.Services
{
    public class PermissionService : IPermissionService
    {
        public IAlertPopupService AlertPopupService { get; set; }

        public IRuntimePlatformService RuntimePlatformService { get; set; }

        public PermissionService(IAlertPopupService alertPopupService, IRuntimePlatformService runtimePlatformService)
        {
            AlertPopupService = alertPopupService;
            RuntimePlatformService = runtimePlatformService;
        }

        public async Task<bool> GetStoragePermission()
        {
            var storagePermission = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
            // Returning early on Granted avoids a request, and so any system prompt, when the
            // permission is already held.
            if (storagePermission == PermissionStatus.Granted)
                return true;

            storagePermission = await Permissions.RequestAsync<Permissions.StorageWrite>();
            return storagePermission == PermissionStatus.Granted;
        }

        public async Task<bool> GetCameraPermission()
        {
            var storagePermission = await Permissions.CheckStatusAsync<Permissions.StorageRead>();
            var cameraPermission = await Permissions.CheckStatusAsync<Permissions.Camera>();

            if (storagePermission == PermissionStatus.Granted && cameraPermission == PermissionStatus.Granted)
                return true;

            // Both are requested, storage first, whenever either check fell short; the result
            // needs both requests to end Granted.
            var storageStatus = await Permissions.RequestAsync<Permissions.StorageRead>();
            var cameraStatus = await Permissions.RequestAsync<Permissions.Camera>();
            return cameraStatus == PermissionStatus.Granted && storageStatus == PermissionStatus.Granted;
        }

        public async Task<bool> GetPhotosPermission()
        {
            var storagePermission = await Permissions.CheckStatusAsync<Permissions.StorageRead>();
            var photoPermission = await Permissions.CheckStatusAsync<Permissions.Photos>();
            // Limited, which means partial photo access, counts as enough for photos, but storage
            // must be fully Granted.
            if ((photoPermission == PermissionStatus.Granted || photoPermission == PermissionStatus.Limited) &&
                storagePermission == PermissionStatus.Granted)
                return true;

            storagePermission = await Permissions.RequestAsync<Permissions.StorageRead>();
            photoPermission = await Permissions.RequestAsync<Permissions.Photos>();
            return storagePermission == PermissionStatus.Granted && (photoPermission == PermissionStatus.Granted || photoPermission == PermissionStatus.Limited);
        }

        /// <summary>
        /// Both iOS buttons use this handler. Settings opens only when the action string equals the
        /// localized Settings text, and any other value, such as Cancel, does nothing.
        /// </summary>
        private async Task AlertAction(string action)
        {
            if (action == IxroTraLocalization.Settings)
            {
                AppInfo.ShowSettingsUI();
            }
        }

        public void DisplayNeedPermissionDialog(string permissionType, string permissionMessage)
        {
            // Returns at once; the alert is shown later on the main thread, and exceptions inside
            // the lambda do not reach the caller.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                if (DeviceInfo.Platform.Equals(DevicePlatform.iOS))
                {
                    var buttons = new List<AlertButton>
                    {
                        new AlertButton
                        {
                            ButtonName = IxroTraLocalization.Settings,
                            ButtonAction = async action => await AlertAction(action),
                            ButtonType = AlertButtonType.Primary
                        },
                        new AlertButton
                        {
                            ButtonName = IxroTraLocalization.Cancel,
                            ButtonAction = async action => await AlertAction(action),
                            ButtonType = AlertButtonType.Cancel
                        }
                    };

                    await AlertPopupService.DisplayAlertPoup(permissionType, permissionMessage, buttons);
                }
                else
                {
                    // The single button carries no action, so it only closes the alert.
                    var buttons = new List<AlertButton>
                    {
                        new AlertButton
                        {
                            ButtonName = IxroTraLocalization.Cancel,
                            ButtonType = AlertButtonType.Primary
                        }
                    };
                    await AlertPopupService.DisplayAlertPoup(permissionType, permissionMessage, buttons);
                }
            });
        }
    }
}
