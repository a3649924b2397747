/*
 * Reads typed values out of Prism navigation parameters and adds shared keys to them. GetParameter
 * throws NavigationException when a key is missing or its value cannot become T. The two Try
 * methods wrap it, log the failure through CrashAnalytics when an instance exists, and return
 * default(T) instead of throwing.
 */
using System;
using Prism.Navigation;
using IxroTra.Commons.Exceptions;
using IxroTra.Commons.Models;
using Syncfusion.Maui.DataSource.Extensions;
using Brimeto.Firebase;

namespace IxroTra.Extensions;

public static class NavigationParametersExtensions
{
    public static T GetParameter<T>(this INavigationParameters navParams, string key)
    {
        if (!navParams.ContainsKey(key))
        {
            throw new NavigationException(navParams, "No object in navigation parameters with key " + key);
        }

        if (!(navParams[key] is T result))
        {
            // The pattern variable is not definitely assigned when the match fails, so it is reset
            // before the fallback conversion.
            result = default;
            var castFailure = false;
            try
            {
                object castResult = navParams[key];
                // Guid and enum targets are parsed from the value's text first. Any other type
                // goes straight to Convert.ChangeType, so the string "42" with T as int becomes
                // 42.
                if (typeof(T) == typeof(Guid))
                {
                    castResult = Guid.Parse(navParams[key].ToString());
                }
                else if (typeof(T).IsEnum)
                {
                    castResult = Enum.Parse(typeof(T), navParams[key].ToString());
                }
                result = (T)
                    Convert.ChangeType(
                        castResult,
                        typeof(T)
                    );
            }
            catch (Exception e)
            {
                castFailure = true;
            }

            // A null result, which is possible only for a reference or nullable T, and any
            // exception from parsing or conversion both end in the same NavigationException.
            if (Equals(result, null) | castFailure)
            {
                throw new NavigationException(
                    navParams,
                    $"Can't cast navigation parameters: {key} to type {typeof(T)}"
                );
            }
        }

        return result;
    }

    public static INavigationParameters AddEntityItemIdentifierParameters(
        this INavigationParameters navParams,
        EntityItemIdentifier itemIdentifier
    )
    {
        // ItemId is always added, and ParentItemId only when the parent id is non-empty. The same
        // instance is returned so calls can be chained.
        navParams.Add("ItemId", itemIdentifier.ItemId);

        if (!string.IsNullOrEmpty(itemIdentifier.ParentId))
        {
            navParams.Add("ParentItemId", itemIdentifier.ParentId);
        }

        return navParams;
    }

    public static bool ShouldRestoreState(this INavigationParameters navParams)
    {
        // The value is compared by its text with bool.TrueString, so a bool true or the string
        // "True" match, but "true" does not.
        return navParams.ContainsKey("ShouldRestoreState") &&
               navParams["ShouldRestoreState"].ToString() == bool.TrueString;
    }

    public static T TryGetParameterWithDefault<T>(this NavigationParameters navParams, string key)
    {
        try
        {
            return GetParameter<T>(navParams, key);
        }
        catch (NavigationException e)
        {
            //logs to firebase, if we don't catch it, app will crash
            var logParams = new Dictionary<string, object>
            {
                { "Navigation exception message", e.Message },
                { "Navigation Params", e.RecievedNavParams.ToString() }
            };
            CrashAnalytics.Instance?.LogEvent("TryGetParameterWithDefault", logParams);
            // Failures are swallowed here, so a missing key and a stored default value look the
            // same to the caller.
            return default(T);
        }
    }
    
    public static bool TryGetParameter<T>(this NavigationParameters navParams, string key, out T result)
    {
        try
        {
            result = GetParameter<T>(navParams, key);
            return true;
        }
        catch (NavigationException e)
        {
            //logs to firebase, if we don't catch it, app will crash
            var logParams = new Dictionary<string, object>
            {
                { "Navigation exception message", e.Message },
                { "Navigation Params", e.RecievedNavParams.ToString() }
            };
            CrashAnalytics.Instance?.LogEvent("TryGetParameter", logParams);
            result = default;
            return false;
        }
    }
}
