// Stand-in for Prism.Maui's navigation registration and view-model locator (package not served):
// RegisterForNavigation records page name -> page type (and view-model type); pages are created through
// the container with a navigation service and a page-dialog service bound to the new page, and the
// registered view model becomes the page's BindingContext.
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Prism.Common;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;

namespace Prism.Navigation
{
    internal sealed class ViewRegistration
    {
        public ViewRegistration(string name, Type viewType, Type viewModelType)
        {
            Name = name;
            ViewType = viewType;
            ViewModelType = viewModelType;
        }

        public string Name { get; }

        public Type ViewType { get; }

        public Type ViewModelType { get; }
    }

    /// <summary>The pages registered for navigation in one container.</summary>
    internal sealed class NavigationRegistry
    {
        private static readonly ConditionalWeakTable<object, NavigationRegistry> Registries = new ConditionalWeakTable<object, NavigationRegistry>();

        private readonly Dictionary<string, ViewRegistration> _views = new Dictionary<string, ViewRegistration>(StringComparer.Ordinal);

        public static NavigationRegistry For(object container) => Registries.GetValue(container, _ => new NavigationRegistry());

        public void Register(ViewRegistration registration)
        {
            lock (_views)
            {
                _views[registration.Name] = registration;
            }
        }

        public ViewRegistration Find(string name)
        {
            lock (_views)
            {
                return _views.TryGetValue(name, out var registration) ? registration : null;
            }
        }
    }

    /// <summary>The window Prism navigates in, set when the application's window is created.</summary>
    internal sealed class PrismWindowManager
    {
        public Window Current { get; set; }

        public Window Resolve(Page page)
        {
            return page?.Window ?? Current ?? Application.Current?.Windows.FirstOrDefault();
        }
    }

    /// <summary>Creates registered pages with their view models, and tells pages and view models about
    /// navigation (IInitialize, INavigatedAware, IDestructible).</summary>
    internal sealed class PageFactory
    {
        private readonly IContainerProvider _container;
        private readonly NavigationRegistry _registry;
        private readonly PrismWindowManager _windows;

        public PageFactory(IContainerProvider container, NavigationRegistry registry, PrismWindowManager windows)
        {
            _container = container;
            _registry = registry;
            _windows = windows;
        }

        public PrismWindowManager Windows => _windows;

        public INavigationService CreateNavigationService(Page page) => new PageNavigationService(this) { Page = page };

        public Page CreatePage(string name)
        {
            var registration = _registry.Find(name)
                ?? throw new InvalidOperationException($"No page is registered for navigation with the name '{name}'.");

            // The services are handed to the page and its view model before the page exists, then bound
            // to it, so both navigate and show dialogs relative to this page. A dialog service registered
            // in place of Prism's own is left to the container.
            var navigationService = new PageNavigationService(this);
            var parameters = new List<(Type, object)> { (typeof(INavigationService), navigationService) };
            if (_container.Resolve(typeof(IPageDialogService)) is PageDialogService)
            {
                parameters.Add((typeof(IPageDialogService), new PageDialogService(_windows, () => navigationService.Page)));
            }

            var page = (Page)_container.Resolve(registration.ViewType, parameters.ToArray());
            navigationService.Page = page;

            // The view-model locator: the registered view model becomes the binding context unless the
            // page's constructor already set one.
            if (registration.ViewModelType != null && page.BindingContext == null)
            {
                page.BindingContext = _container.Resolve(registration.ViewModelType, parameters.ToArray());
            }
            if (page.BindingContext != null)
            {
                MvvmHelpers.SetViewModel(page, page.BindingContext);
            }
            return page;
        }

        public static void Initialize(Page page, INavigationParameters parameters)
        {
            foreach (var target in MvvmHelpers.PageAndViewModel(page))
            {
                (target as IInitialize)?.Initialize(parameters);
            }
        }

        public static void OnNavigatedFrom(Page page, INavigationParameters parameters)
        {
            foreach (var target in MvvmHelpers.PageAndViewModel(page))
            {
                (target as INavigatedAware)?.OnNavigatedFrom(parameters);
            }
        }

        public static void OnNavigatedTo(Page page, INavigationParameters parameters)
        {
            foreach (var target in MvvmHelpers.PageAndViewModel(page))
            {
                (target as INavigatedAware)?.OnNavigatedTo(parameters);
            }
        }

        /// <summary>Destroys a page that left navigation for good, with the pages it contains.</summary>
        public static void Destroy(Page page)
        {
            if (page == null)
            {
                return;
            }

            switch (page)
            {
                case NavigationPage navigationPage:
                    foreach (var child in navigationPage.Navigation.NavigationStack.Reverse().ToList())
                    {
                        Destroy(child);
                    }
                    break;
                case FlyoutPage flyoutPage:
                    Destroy(flyoutPage.Detail);
                    Destroy(flyoutPage.Flyout);
                    break;
                case TabbedPage tabbedPage:
                    foreach (var child in tabbedPage.Children.ToList())
                    {
                        Destroy(child);
                    }
                    break;
            }

            foreach (var target in MvvmHelpers.PageAndViewModel(page))
            {
                (target as IDestructible)?.Destroy();
            }
        }
    }
}

namespace Prism.Ioc
{
    public static class NavigationRegistrationExtensions
    {
        /// <summary>Registers <typeparamref name="TView"/> for navigation under its type name (or
        /// <paramref name="name"/>), without a view model.</summary>
        public static IContainerRegistry RegisterForNavigation<TView>(this IContainerRegistry containerRegistry, string name = null)
            where TView : Page
        {
            NavigationRegistry.For(containerRegistry).Register(new ViewRegistration(name ?? typeof(TView).Name, typeof(TView), null));
            return containerRegistry;
        }

        /// <summary>Registers <typeparamref name="TView"/> for navigation under its type name (or
        /// <paramref name="name"/>); navigation sets a <typeparamref name="TViewModel"/> from the container
        /// as the page's BindingContext.</summary>
        public static IContainerRegistry RegisterForNavigation<TView, TViewModel>(this IContainerRegistry containerRegistry, string name = null)
            where TView : Page
            where TViewModel : class
        {
            NavigationRegistry.For(containerRegistry).Register(new ViewRegistration(name ?? typeof(TView).Name, typeof(TView), typeof(TViewModel)));
            return containerRegistry;
        }
    }
}
