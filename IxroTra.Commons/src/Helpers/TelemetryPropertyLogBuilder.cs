namespace IxroTra.Commons.Helpers;

/// <summary>
/// Builds the parameter dictionaries handed to CrashAnalytics.LogEvent and
/// SetDefaultEventParameters, under the keys in TelemetryProperties.
/// </summary>
public static class TelemetryPropertyLogBuilder
{
    /// <summary>
    /// Analytics parameter values are limited in length; longer texts are cut.
    /// </summary>
    public const int MaxValueLength = 100;

    public static IDictionary<string, object> BuildEventParameter(string key, object value)
    {
        return new Dictionary<string, object> { [key] = Trim(value) };
    }

    public static IDictionary<string, object> BuildRestErrorLog(string errorMessage)
    {
        return new Dictionary<string, object> { [TelemetryProperties.ErrorMessage] = Trim(errorMessage ?? string.Empty) };
    }

    /// <summary>
    /// The view (model) navigated to and the navigation parameters, each under its own key.
    /// </summary>
    public static IDictionary<string, object> BuildNavigationLog(Type navigatedTo, IEnumerable<KeyValuePair<string, object>> parameters)
    {
        var log = new Dictionary<string, object> { [TelemetryProperties.NavigatedToViewType] = navigatedTo?.Name };
        if (parameters != null)
        {
            foreach (var parameter in parameters)
            {
                log[parameter.Key] = Trim(parameter.Value);
            }
        }
        return log;
    }

    private static object Trim(object value)
    {
        return value is string text && text.Length > MaxValueLength ? text.Substring(0, MaxValueLength) : value;
    }
}
