/*
 * Contract for a login page that exposes its ILoginView browser.
 */
namespace IxroTra.Interfaces;

public interface ILoginPageView
{
    ILoginView WebView { get; }
}
