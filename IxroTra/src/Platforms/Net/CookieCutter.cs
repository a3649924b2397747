using System.Net;
using IxroTra.Commons.Interface;

namespace IxroTra.Services;

/// <summary>
/// This machine's cookie cutter (net10.0): the login web view keeps its cookies in Cookies;
/// clearing expires them all, so the next sign-in starts without the identity provider's session.
/// </summary>
public class CookieCutter : ICookieCutter
{
    public static CookieContainer Cookies { get; } = new();

    public void ClearCookies()
    {
        foreach (Cookie cookie in Cookies.GetAllCookies())
            cookie.Expired = true;
    }
}
