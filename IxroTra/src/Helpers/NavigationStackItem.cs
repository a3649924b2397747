using Prism.Navigation;
using IxroTra.Extensions;

namespace IxroTra.Helpers;

/// <summary>
/// One page in a rebuilt navigation stack; ToString joins view name and query so it can be used as
/// a URI segment.
/// </summary>
public class NavigationStackItem
{
    public string ViewName { get; set; }
    public string QueryParams { get; set; }
    public bool IsMasterPage { get; set; }

    public NavigationStackItem(string viewName, INavigationParameters parameters = null, bool isMasterPage = false)
    {
        ViewName = viewName;
        QueryParams = string.Empty;
        IsMasterPage = isMasterPage;
        UpdateQueryParams(parameters);
    }

    /// <summary>
    /// The navigation mode key is dropped so a restored page does not get a stale mode, and with
    /// removeStateRestore the ShouldRestoreState key too. Null parameters leave QueryParams as it was.
    /// </summary>
    void UpdateQueryParams(INavigationParameters parameters, bool removeStateRestore = false)
    {
        if (parameters != null)
        {
            var paramsWithoutNavMode = new NavigationParameters();
            foreach (var param in parameters)
            {
                if (param.Key != "__NavigationMode" && !(removeStateRestore && param.Key == "ShouldRestoreState"))
                {
                    paramsWithoutNavMode.Add(param.Key, param.Value);
                }
            }

            QueryParams = paramsWithoutNavMode.ToString();
        }
    }

    public override string ToString()
    {
        return ViewName + QueryParams;
    }

    public void RemoveStateRestoreParam()
    {
        // Re-parses the stored query and drops the ShouldRestoreState key.
        var parameters = new NavigationParameters(QueryParams);
        UpdateQueryParams(parameters, true);
    }
}
