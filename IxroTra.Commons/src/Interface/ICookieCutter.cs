/*
 * Single-method contract for clearing stored cookies.
 */
namespace IxroTra.Commons.Interface;

public interface ICookieCutter
{
    void ClearCookies();
}
