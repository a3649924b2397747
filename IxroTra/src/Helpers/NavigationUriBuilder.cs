using System.Text;

namespace IxroTra.Helpers;

/// <summary>
/// Reuses one StringBuilder, so an instance must not be shared across threads; it is cleared after
/// each build.
/// </summary>
public class NavigationUriBuilder
{
    StringBuilder _uriBuilder;

    public NavigationUriBuilder()
    {
        _uriBuilder = new StringBuilder();
    }

    public string BuildWithResetPrefix(params string[] parts)
    {
        return Build(true, parts);
    }

    public string Build(params string[] parts)
    {
        return Build(false, parts);
    }

    string Build(bool addResetStackPrefix, params string[] parts)
    {
        if (addResetStackPrefix)
        {
            // The scheme prefix with an empty host gives an absolute URI, which resets the
            // navigation stack.
            _uriBuilder.Append("vp-ixrotra").Append(":///");
        }

        foreach (var part in parts)
        {
            _uriBuilder.Append(part).Append('/');
        }

        // Trims the trailing slash left by the loop; e.g. parts "A","B" give "A/B".
        string navigationUri = _uriBuilder.ToString().Trim('/');
        _uriBuilder.Clear();
        return navigationUri;
    }
}
