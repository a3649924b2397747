using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;

namespace IxroTra.Interfaces
{
    /// <summary>
    /// Cross-platform notification API: scheduled toasts by id, a single snack bar with an action,
    /// and a top toast.
    /// </summary>
    public interface ILocalNotificationService
    {
        /// <summary>
        /// Shows the Toast Notification
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="body">Body.</param>
        /// <param name="id">Identifier.</param>
        /// <param name="notifyTime">should pass a date time object, where localnotifications will be delivered</param>
        void ShowToastNotification(string title, string body, int id, DateTime notifyTime);

        /// <summary>
        /// Uses the same id that was passed to ShowToastNotification.
        /// </summary>
        void CancelToastNotification(int id);

        /// <summary>
        /// The action runs when the snack bar's action text is tapped.
        /// </summary>
        void ShowSnackNotification(string message, string actionText, Action action, int duration, Color actionTextColor);

        void CloseSnackNotification();

        /// <summary>
        /// Changes the snack bar's message, action text and callback.
        /// </summary>
        void UpdateSnackNotification(string message, string actionText, Action action);

        void ShowToastNotoficationAtTop(string message);

        void CloseToastNotoficationAtTop();
    }
}
