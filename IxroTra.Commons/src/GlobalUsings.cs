// The original project's global usings: the names its files use without a using.
// MAUI's ApplicationModel.IBrowser (an implicit using) would hide the OIDC browser the login code
// is written against.
global using IBrowser = IdentityModel.OidcClient.Browser.IBrowser;
global using IxroTra.Commons.Helpers;
