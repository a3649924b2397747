using IxroTra.Commons.Interface;
using IxroTra.Host;
using IxroTra.Intro.ViewModels;
using IxroTra.Intro.Views;
using Prism.Ioc;

namespace IxroTra.Tests.App.JobHelpers;

public static class IntroTaps
{
    /// <summary>
    /// Taps Demo on the intro page once the page's own start-up work has run. That work (a real
    /// data centre in place of the demo one) is queued for the main thread; on a phone it runs
    /// before a tap can reach the page, here it runs on the thread pool.
    /// </summary>
    public static void TapDemo(this HeadlessApp app, IntroPage intro)
    {
        var connection = app.Container.Resolve<IConnectionService>();
        var deadline = DateTime.UtcNow.AddSeconds(5);
        while (connection.CurrentDataCenter?.Name == "Demo" && DateTime.UtcNow < deadline)
        {
            Thread.Sleep(50);
        }

        ((IntroViewModel)intro.BindingContext).DemoModeCommand.Execute(null);
    }
}
