using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using Viewpoint.Mobile.Telemetry;

namespace IxroTra.Mobile.Common.Services.Navigation
{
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

        void UpdateQueryParams(INavigationParameters parameters, bool removeStateRestore = false)
        {
            if (parameters != null)
            {
                var newParams = new NavigationParameters();

                //remove param that doesn't get removed by Prism
                foreach(var param in parameters)
                {
                    // Prism's internal "__NavigationMode" entry is dropped so it is not serialised
                    // into the stored query string, and with removeStateRestore the
                    // ShouldRestoreState entry too.
                    if (param.Key != "__NavigationMode" && !(removeStateRestore && param.Key == NavParams.ShouldRestoreState))
                    {
                        newParams.Add(param.Key, param.Value);
                    }
                }

                QueryParams = newParams.ToString();
            }
        }

        public override string ToString()
        {
            return $"{ViewName}{QueryParams}";
        }

		public void RemoveStateRestoreParam()
		{
			// The parameters are rebuilt from the stored query string and re-serialised without
			// the ShouldRestoreState entry.
			var navParams = new NavigationParameters(QueryParams);
			UpdateQueryParams(navParams, true);
		}
    }
}
