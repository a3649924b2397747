/*
 * Contract for showing an alert popup; the title may be null, while the message and buttons are
 * not nullable.
 */
using IxroTra.Commons.Models;

namespace IxroTra.Commons.Interface;

public interface IAlertPopupService
{
    Task DisplayAlertPoup(string? title, string message, IEnumerable<AlertButton> buttons);
}
