/*
 * Platform-level contract for toasts scheduled at a given time and cancelled by their int id, a
 * snack bar with one action that can be updated or cancelled, and a separate toast shown at the
 * top of the screen.
 */
using Microsoft.Maui.Graphics;
using System;
namespace IxroTra.Interfaces
{
    public interface ILocalNotificationPlatformService
    {
        void ShowToast(string title, string body, int id, DateTime notifyTime);
        void CancelToast(int id);
        void ShowSnack(string message, string actionText, Action action, int duration, Color actionTextColor);
        void UpdateSnackBar(string message, string actionText, Action action);
        void CancelSnackBar();
        void ShowToastAtTop(string message);
        void CancelToastAtTop();
    }
}
