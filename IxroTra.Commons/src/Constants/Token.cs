/*
 * Keys for token fields and stored user data; the first three match standard OpenID Connect and
 * OAuth names.
 */
namespace IxroTra.Commons.Constants
{
  public static class Token
  {
    public const string PreferredUserName = "preferred_username";
    public const string FamilyName = "family_name";
    public const string RefreshToken = "refresh_token";
    public const string CurrentUser = "current_user";
  }
}
