/*
 * Declares one asynchronous call that shows an alert from a title, a message and a set of
 * AlertButton values.
 */
using IxroTra.Mobile.Common.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
  public interface IAlertPopupService
  {
    Task DisplayAlertPoup(string title, string message, IEnumerable<AlertButton> buttons);
  }
}
