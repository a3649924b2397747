// Stand-in for Prism.Maui's app builder (package not served): wires a Prism container into a
// MauiAppBuilder. RegisterTypes callbacks run when the MauiApp is built; OnInitialized callbacks run
// once, when the application's first window is created (through MAUI's IWindowCreator), before the
// window is shown, so they can navigate into it.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;

namespace Prism;

public class PrismAppBuilder
{
    private readonly List<Action<IContainerRegistry>> _registerTypes = new List<Action<IContainerRegistry>>();
    private readonly List<Action<IContainerProvider>> _onInitialized = new List<Action<IContainerProvider>>();
    private readonly PrismWindowManager _windows = new PrismWindowManager();
    private bool _initialized;

    public PrismAppBuilder(IContainerExtension container, MauiAppBuilder builder)
    {
        Container = container ?? throw new ArgumentNullException(nameof(container));
        MauiBuilder = builder ?? throw new ArgumentNullException(nameof(builder));

        var factory = new PageFactory(container, NavigationRegistry.For(container), _windows);
        container.RegisterSingleton<IEventAggregator, EventAggregator>();
        // Resolved outside navigation, these work from the page currently shown; pages and their view
        // models get ones bound to their own page (see PageFactory).
        container.Register<INavigationService>(() => factory.CreateNavigationService(null));
        container.Register<IPageDialogService>(() => new PageDialogService(_windows, null));

        builder.Services.AddSingleton<IContainerProvider>(container);
        builder.Services.AddSingleton<IContainerRegistry>(container);
        builder.Services.AddSingleton<IContainerExtension>(container);
        builder.Services.AddSingleton<IMauiInitializeService>(new RegistrationRunner(this));
        builder.Services.AddSingleton<IWindowCreator>(new WindowCreator(this));
    }

    public IContainerExtension Container { get; }

    public MauiAppBuilder MauiBuilder { get; }

    /// <summary>Adds registrations, made when the MauiApp is built.</summary>
    public PrismAppBuilder RegisterTypes(Action<IContainerRegistry> registerTypes)
    {
        _registerTypes.Add(registerTypes ?? throw new ArgumentNullException(nameof(registerTypes)));
        return this;
    }

    /// <summary>Adds work run once the container is ready and the first window exists (and is empty).</summary>
    public PrismAppBuilder OnInitialized(Action<IContainerProvider> onInitialized)
    {
        _onInitialized.Add(onInitialized ?? throw new ArgumentNullException(nameof(onInitialized)));
        return this;
    }

    private void RunRegistrations()
    {
        foreach (var registerTypes in _registerTypes)
        {
            registerTypes(Container);
        }
    }

    private Window CreateWindow(Application application)
    {
        var window = new Window();
        if (_initialized)
        {
            return window;
        }

        _initialized = true;
        _windows.Current = window;
        foreach (var onInitialized in _onInitialized)
        {
            onInitialized(Container);
        }
        return window;
    }

    private sealed class RegistrationRunner : IMauiInitializeService
    {
        private readonly PrismAppBuilder _owner;

        public RegistrationRunner(PrismAppBuilder owner) => _owner = owner;

        public void Initialize(IServiceProvider services) => _owner.RunRegistrations();
    }

    private sealed class WindowCreator : IWindowCreator
    {
        private readonly PrismAppBuilder _owner;

        public WindowCreator(PrismAppBuilder owner) => _owner = owner;

        public Window CreateWindow(Application app, IActivationState activationState) => _owner.CreateWindow(app);
    }
}
