/*
 * Exposes local notifications by forwarding every call unchanged to the injected platform-specific
 * service. These cover toasts with an id and a notify time, snack bars with one action, and a
 * toast shown at the top. It keeps no state of its own, so any matching of ids or open snack bars
 * happens in the platform service.
 */
using System;
using IxroTra.Interfaces;
using Color = Microsoft.Maui.Graphics.Color;

namespace IxroTra.Services
{
    public class LocalNotificationService : ILocalNotificationService
    {
        private readonly ILocalNotificationPlatformService _localNotificationPlatformService;

        public LocalNotificationService(ILocalNotificationPlatformService localNotificationPlatformService)
        {
            _localNotificationPlatformService = localNotificationPlatformService;
        }

        public void ShowToastNotification(string title, string body, int id, DateTime notifyTime)
        {
            // notifyTime is passed through exactly as given; this class does no scheduling of its
            // own.
            _localNotificationPlatformService.ShowToast(title, body, id, notifyTime);
        }

        public void CancelToastNotification(int id)
        {
            _localNotificationPlatformService.CancelToast(id);
        }

        public void ShowSnackNotification(
            string message,
            string actionText,
            Action action,
            int duration,
            Color actionTextColor
        )
        {
            // All five arguments pass through unchanged, including the action delegate, which this
            // class never invokes itself.
            _localNotificationPlatformService.ShowSnack(
                message,
                actionText,
                action,
                duration,
                actionTextColor
            );
        }

        public void CloseSnackNotification()
        {
            _localNotificationPlatformService.CancelSnackBar();
        }

        public void UpdateSnackNotification(string message, string actionText, Action action)
        {
            _localNotificationPlatformService.UpdateSnackBar(message, actionText, action);
        }

        public void ShowToastNotoficationAtTop(string message)
        {
            _localNotificationPlatformService.ShowToastAtTop(message);
        }

        public void CloseToastNotoficationAtTop()
        {
            _localNotificationPlatformService.CancelToastAtTop();
        }
    }
}
