namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System;
    using Xamarin.Forms;

    /// <summary>
    /// Interface ILocalNotificationPlatformService.
    /// </summary>
    public interface ILocalNotificationPlatformService
    {
        /// <summary>
        /// Shows the toast.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="body">The body.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="notifyTime">The notify time.</param>
        void ShowToast(string title, string body, int id, DateTime notifyTime);

        /// <summary>
        /// Cancels the toast.
        /// </summary>
        /// <param name="id">The identifier.</param>
        void CancelToast(int id);

        /// <summary>
        /// Shows the snack.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="actionText">The action text.</param>
        /// <param name="action">The action.</param>
        /// <param name="duration">The duration.</param>
        /// <param name="actionTextColor">The action text color.</param>
        void ShowSnack(string message, string actionText, Action action, int duration, Color actionTextColor);

        /// <summary>
        /// Updates the snack bar.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="actionText">The action text.</param>
        /// <param name="action">The action.</param>
        void UpdateSnackBar(string message, string actionText, Action action);

        /// <summary>
        /// Cancels the snack bar.
        /// </summary>
        void CancelSnackBar();

        /// <summary>
        /// Shows the toast at top.
        /// </summary>
        /// <param name="message">The message.</param>
        void ShowToastAtTop(string message);

        /// <summary>
        /// Cancels the toast at top.
        /// </summary>
        void CancelToastAtTop();
    }
}
