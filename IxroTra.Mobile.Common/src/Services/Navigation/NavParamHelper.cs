/*
 * Sets the "useModalNavigation" entry to true on Prism navigation parameters, either in a new set
 * or in a set the caller passes.
 */
using Prism.Common;
using Prism.Navigation;
using IxroTra.Mobile.Common.Services.Navigation;

namespace IxroTra.Mobile.Common.Services.Navigation
{
	public static class NavParamHelper
	{
		public static INavigationParameters UseModalNavigation
		{
			get
			{
				// A new set is built on each read, so entries one caller adds never reach another.
				return new NavigationParameters() { {"useModalNavigation", true} };
			}
		}

		public static INavigationParameters AddUseModalNavigation(INavigationParameters param)
		{
			return param.AddModalNav();
		}

		public static INavigationParameters AddModalNav(this INavigationParameters param)
		{
			param.Add("useModalNavigation", true);
			return param;
		}
	}
}
