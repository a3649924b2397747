/*
 * Declares a single asynchronous check whose bool result is named for whether deep link navigation
 * may proceed.
 */
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
  public interface IConfirmDeepLinkNavigationAsync
  {
    Task<bool> CanDeepLinkNavigateAsync();
  }
}
