/*
 * Extends the OidcClient IBrowser with a RedirectUrl string that can be read and written.
 */
using IdentityModel.OidcClient.Browser;
using IBrowser = IdentityModel.OidcClient.Browser.IBrowser;

namespace IxroTra.Interfaces;

public interface ILoginView : IBrowser
{
    string RedirectUrl { get; set; }
}
