/*
 * Connects the MAUI app to the DryIoc container from Prism and forces the light theme. It passes
 * start, sleep and resume events on to a lifecycle service that OnStart resolves, and OnStart also
 * sends user telemetry.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Services;
using DryIoc;
using Prism.Container.DryIoc;
using Prism.Ioc;
using IContainer = DryIoc.IContainer;

namespace IxroTra
{
    public partial class App : Application
    {
        public IHandleAppLifecycleService HandleAppLifecycleService { get; set; }

        public IContainer Container { get; set; }

        public App(IContainerProvider provider)
        {
            InitializeComponent();

            // Stored so that OnStart can resolve services from it later.
            Container = provider.GetContainer();

            App.Current.UserAppTheme = Microsoft.Maui.ApplicationModel.AppTheme.Light;
        }
  
        protected override void OnStart()
        {
            base.OnStart();

            // OnSleep and OnResume use the instance resolved here, so they rely on OnStart running
            // first.
            HandleAppLifecycleService = Container.Resolve<IHandleAppLifecycleService>();
            HandleAppLifecycleService?.OnStart();

            UserTelemetryService.Current.TransmitUserTelemetry();
        }

        protected async override void OnSleep()
        {
            // The base sleep handling waits until the service's sleep task finishes.
            await HandleAppLifecycleService.OnSleep();
            base.OnSleep();
        }

        protected override void OnResume()
        {
            HandleAppLifecycleService?.OnResume();
            base.OnResume();
        }
    }
}
