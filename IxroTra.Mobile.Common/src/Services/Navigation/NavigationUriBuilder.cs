using System;
using System.Text;

namespace IxroTra.Mobile.Common.Services.Navigation
{
    public class NavigationUriBuilder
    {
        private StringBuilder _uriBuilder;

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

        /// <summary>
        /// The builder is cleared after each call, so one instance can be reused for several
        /// builds, though not concurrently.
        /// </summary>
        string Build(bool addResetStackPrefix, params string[] parts)
        {
            if (addResetStackPrefix)
            {
                _uriBuilder.Append("vp-ixrotra").Append(":///");
            }

            foreach (string s in parts)
            {
                _uriBuilder.Append(s).Append('/');
            }

            // Leading and trailing slashes are trimmed; for example, parts "A","B" give "A/B". The
            // ":///" prefix loses no slash, since only the end slash is trimmed.
            var result = _uriBuilder.ToString().Trim('/');

            _uriBuilder.Clear();

            return result;
        }
    }
}
