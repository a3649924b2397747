/*
 * Exposes the login view that a login page supplies.
 */
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.Application.Auth
{
    public interface ILoginPageView
    {
        ILoginView WebView { get; }
    }
}
