using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// Shows an alert with the given buttons on the current page and runs the action of the button
/// pressed, passing it the button's name. One button is a plain alert, two an accept/cancel
/// alert (the primary one accepts), more an action sheet. The call returns once the alert is
/// shown; the action runs when the user answers, after the caller has gone on (callers hold
/// their gates, such as the menu's CanNavigate, only across the call).
/// </summary>
public class AlertPopupService : IAlertPopupService
{
    public Task DisplayAlertPoup(string title, string message, IEnumerable<AlertButton> buttons)
    {
        var page = Application.Current?.Windows.FirstOrDefault()?.Page;
        if (page is null)
            return Task.CompletedTask;

        var list = buttons?.ToList() ?? new List<AlertButton>();
        var shown = new TaskCompletionSource();
        IxroTra.Helpers.MainThreadHelper.BeginInvokeOnMainThread(async () =>
        {
            var answer = Ask();
            shown.SetResult();
            var chosen = await answer;
            chosen?.ButtonAction?.Invoke(chosen.ButtonName);
        });
        return shown.Task;

        async Task<AlertButton> Ask()
        {
            switch (list.Count)
            {
                case 0:
                    await page.DisplayAlert(title, message, "OK");
                    return null;
                case 1:
                    await page.DisplayAlert(title, message, list[0].ButtonName);
                    return list[0];
                case 2:
                    var accept = list.FirstOrDefault(b => b.ButtonType == AlertButtonType.Primary) ?? list[0];
                    var cancel = list.First(b => b != accept);
                    return await page.DisplayAlert(title, message, accept.ButtonName, cancel.ButtonName) ? accept : cancel;
                default:
                    var cancelButton = list.FirstOrDefault(b => b.ButtonType == AlertButtonType.Cancel);
                    var others = list.Where(b => b != cancelButton).Select(b => b.ButtonName).ToArray();
                    var name = await page.DisplayActionSheet(title ?? message, cancelButton?.ButtonName, null, others);
                    return list.FirstOrDefault(b => b.ButtonName == name);
            }
        }
    }
}
