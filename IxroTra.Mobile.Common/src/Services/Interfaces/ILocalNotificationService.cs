namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System;
    using Xamarin.Forms;

    /// <summary>
    /// Interface ILocalNotificationService.
    /// </summary>
    public interface ILocalNotificationService
    {
        /// <summary>
        /// Shows the toast notification.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="body">The body.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="notifyTime">The notify time.</param>
        void ShowToastNotification(string title, string body, int id, DateTime notifyTime);

        /// <summary>
        /// Cancels the toast notification.
        /// </summary>
        /// <param name="id">The identifier.</param>
        void CancelToastNotification(int id);

        /// <summary>
        /// Shows the snack notification.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="actionText">The action text.</param>
        /// <param name="action">The action.</param>
        /// <param name="duration">The duration.</param>
        /// <param name="actionTextColor">The action text color.</param>
        void ShowSnackNotification(string message, string actionText, Action action, int duration, Color actionTextColor);

        /// <summary>
        /// Closes the snack notification.
        /// </summary>
        void CloseSnackNotification();

        /// <summary>
        /// Updates the snack notification.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="actionText">The action text.</param>
        /// <param name="action">The action.</param>
        void UpdateSnackNotification(string message, string actionText, Action action);

        /// <summary>
        /// Shows the toast notofication at top.
        /// </summary>
        /// <param name="message">The message.</param>
        void ShowToastNotoficationAtTop(string message);

        /// <summary>
        /// Closes the toast notofication at top.
        /// </summary>
        void CloseToastNotoficationAtTop();
    }
}
