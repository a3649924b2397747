/*
 * Declares a single synchronous call, ClearCookies, which takes nothing and returns nothing.
 */
namespace IxroTra.Mobile.Common.Services.Interfaces
{
  public interface ICookieCutter
  {
    void ClearCookies();
  }
}
