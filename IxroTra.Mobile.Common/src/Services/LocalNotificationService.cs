using IxroTra.Mobile.Common.Services.Interfaces;
using System;
using Unity.Attributes;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Services
{
    /// <summary>
    /// Pass-through only. Every call goes to the injected platform service, so it must be set by
    /// Unity before any method is used.
    /// </summary>
    public class LocalNotificationService : ILocalNotificationService
    {
        /// <summary>
        /// local notification services that depends on the platform
        /// </summary>
        [Dependency]
        public ILocalNotificationPlatformService LocalNotificationPlatformService { get; set; }

        /// <summary>
        /// Shows system notification
        /// </summary>
        public void ShowToastNotification(string title, string body, int id, DateTime notifyTime)
        {
            // id is the handle CancelToastNotification later uses to remove this toast.
            LocalNotificationPlatformService.ShowToast(title, body, id, notifyTime);
        }

        /// <summary>
        /// <para>Cancels the toast notification based on Id</para>
        /// </summary>
        public void CancelToastNotification(int id)
        {
            LocalNotificationPlatformService.CancelToast(id);
        }

        /// <summary>
        /// Shows custom notification in-app controlled
        /// </summary>
        public void ShowSnackNotification(string message, string actionText, Action action, int duration, Color actionTextColor)
        {
            // duration is passed unchanged; its unit is defined by the platform implementation.
            LocalNotificationPlatformService.ShowSnack(message, actionText, action, duration, actionTextColor);
        }

        /// <summary>
        /// Cancels the present snack notification.
        /// </summary>
        public void CloseSnackNotification()
        {
            LocalNotificationPlatformService.CancelSnackBar();
        }

        /// <summary>
        /// Modifies the current Snackbar with provided string and action text.
        /// </summary>
        public void UpdateSnackNotification(string message, string actionText, Action action)
        {
            // Changes the text and action of the snack bar already showing rather than opening a
            // new one.
            LocalNotificationPlatformService.UpdateSnackBar(message, actionText, action);
        }

        /// <summary>
        /// Shows the toast message at the top of the screen
        /// </summary>
        public void ShowToastNotoficationAtTop(string message)
        {
            LocalNotificationPlatformService.ShowToastAtTop(message);
        }

        /// <summary>
        /// Closes the toast message that appears at the top of the screen
        /// </summary>
        public void CloseToastNotoficationAtTop()
        {
            LocalNotificationPlatformService.CancelToastAtTop();
        }
    }
}
