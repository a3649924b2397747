/*
 * Declares appearing and disappearing hooks that take no arguments and return nothing.
 */
namespace IxroTra.Mobile.Common.ViewModels
{
	public interface IPageLifeCycleAware
	{
		void OnAppearing();

		void OnDisappearing();
	}
}
