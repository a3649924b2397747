/*
 * Shows an alert with the given buttons on the UI thread and returns a bool.
 */
using IxroTra.Commons.Models;

namespace IxroTra.Commons.Interface;

public interface IUIThreadService
{
    bool ShowAlertOnUIThread(string alertTitle, string alertMessage,
        IEnumerable<AlertButton> alertButtons);
}
