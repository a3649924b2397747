/*
 * Reads typed values out of Prism navigation parameters and writes item-identifier entries into
 * them. GetParameter is the strict reader: it throws NavigationException when a key is missing or
 * its value can't be turned into T. The two Try readers wrap it, turning that exception into a
 * telemetry event plus a default value. The writer adds entries in place and returns the same set
 * for chaining.
 */
using System;
using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Exceptions;
using Syncfusion.DataSource.Extensions;
using Viewpoint.Mobile.Telemetry;

namespace IxroTra.Mobile.Common.Services.Navigation
{
    public static class NavigationParametersExtensions
    {
        public static T GetParameter<T>(this INavigationParameters navParams, string key)
        {
            var containsKey = navParams.ContainsKey(key);

            if (!containsKey)
            {
                throw new NavigationException(navParams, $"No object in navigation parameters with key {key}");
            }

            var isOfType = navParams[key] is T;
            var castValue = default(T);
            // Values not already of type T go through conversion. For example, the string "42"
            // read as int becomes 42 through Convert.ChangeType, and a stored null always ends in
            // NavigationException.
            if (!isOfType)
            {
                var error = false;
                try
                {
                    // sometimes the Guid comes in as a string... doesn't cast correctly
                    //Furthermore after Moving Guid -> Generics in XF4.0 it cast a string -> generic T -> Guid...
                    var pairedData = navParams[key];
                    if (typeof(T) == typeof(Guid))
                    {
                        // The parsed Guid, like the parsed enum below (from a name or a numeric
                        // string), already has type T, so ChangeType hands it back unchanged.
                        pairedData = Guid.Parse(navParams[key].ToString());
                    }
                    else if (ReflectionExtensions.IsEnum(typeof(T)))
                    {
                        pairedData = Enum.Parse(typeof(T), navParams[key].ToString());
                    }

                    castValue = (T)Convert.ChangeType(pairedData, typeof(T));
                }
                catch (Exception)
                {
                    error = true;
                }

                // A parse, format or cast failure in any step ends here as one NavigationException
                // that names the key and the target type.
                if (Equals(castValue, null) || error)
                {
                    throw new NavigationException(navParams, $"Can't cast navigation parameters: {key} to type {typeof(T)}");
                }
            }
            else
            {
                castValue = (T)navParams[key];
            }
            return castValue;
        }

        public static INavigationParameters AddEntityItemIdentifierParameters(this INavigationParameters navParams,
                                                                              EntityItemIdentifier itemIdentifier)
        {
            // Keys are the member names of NavigationParameterKeys. ParentItemId is added only
            // when the parent id is non-empty.
            navParams.Add(NavigationParameterKeys.ItemId.ToString(), itemIdentifier.ItemId);
            if (!string.IsNullOrEmpty(itemIdentifier.ParentId))
            {
                navParams.Add(NavigationParameterKeys.ParentItemId.ToString(), itemIdentifier.ParentId);
            }
            return navParams;
        }

        public static bool ShouldRestoreState(this INavigationParameters navParams)
        {
            // Matches only when the stored value's text is exactly "True": a bool true or the
            // string "True" matches, but "true" does not.
            return navParams.ContainsKey(NavigationParameterKeys.ShouldRestoreState.ToString()) && navParams[NavigationParameterKeys.ShouldRestoreState.ToString()].ToString() == bool.TrueString;
        }

        public static T TryGetParameterWithDefault<T>(this NavigationParameters navParams, string key)
        {
           try
            {
                return navParams.GetParameter<T>(key);
            }
            catch (NavigationException e)
            {
                // Only NavigationException is caught and reported with its message and the
                // received parameters. A missing key and a stored default therefore give the same
                // result here, while TryGetParameter's bool tells them apart.
                var atts = new System.Collections.Generic.Dictionary<string, string>
                {
                    {"Navigation exception message", e.Message},
                    {"Navigation Params", e.RecievedNavParams.ToString()}
                };
                Telemetry.TrackEvent("Common", "TryGetParameterWithDefault", "TryGetParameterWithDefault", atts);             
                return default(T);
            }
        }

        /// <summary>
        /// Same reading and logging as TryGetParameterWithDefault, but success is reported through
        /// the return value, and result is set to default(T) on failure.
        /// </summary>
        public static bool TryGetParameter<T>(this NavigationParameters navParams, string key, out T result)
        {
            try
            {
                result = navParams.GetParameter<T>(key);
                return true;
            }
            catch (NavigationException e)
            {
                var atts = new System.Collections.Generic.Dictionary<string, string>
                {
                    {"Navigation exception message", e.Message},
                    {"Navigation Params", e.RecievedNavParams.ToString()}
                };
                Telemetry.TrackEvent("Common", "TryGetParameter", "TryGetParameter", atts);
                result = default(T);
                return false;
            }
        }
    }
}
