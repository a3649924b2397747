/*
 * Declares app lifecycle hooks: launch, sleep and logout are awaitable, while start and resume are
 * synchronous.
 */
namespace IxroTra.Commons.Interface
{
    public interface IHandleAppLifecycleService
    {
        Task OnAppLaunch();
        void OnStart();
        Task OnSleep();
        void OnResume();
        Task OnLogout();
    }
}
