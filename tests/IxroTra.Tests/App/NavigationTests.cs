using IxroTra.Tests.App.JobHelpers;
using System.Collections;
using System.Reflection;
using IxroTra.Host;
using IxroTra.Intro.ViewModels;
using IxroTra.Intro.Views;
using IxroTra.Modules.Workorder.Views;
using Prism.Ioc;
using Prism.Navigation;

namespace IxroTra.Tests.App;

/// <summary>
/// Every page MauiProgram registers for navigation is made, as navigation makes it, with its
/// registered view model bound (in the app started and put in demo mode).
/// </summary>
[Collection(nameof(AppStartCollection))]
public class NavigationTests
{
    [RetryFact]
    public async Task Every_registered_page_is_made_with_its_view_model_bound()
    {
        var app = HeadlessApp.Start(Path.Combine(Path.GetTempPath(), "ixrotra-app-" + Guid.NewGuid().ToString("N")));
        var intro = await app.WaitForPageAsync<IntroPage>(TimeSpan.FromSeconds(30));
        app.TapDemo(intro);
        Assert.NotNull(await app.WaitForPageAsync<AssignmentLandingPage>(TimeSpan.FromSeconds(30)));
        await app.WaitForStackAsync(TimeSpan.FromSeconds(10));

        var failures = new List<string>();
        var registrations = Registrations(app.Container);
        Assert.True(registrations.Count > 50, $"only {registrations.Count} pages registered");
        var navigation = app.Container.Resolve<INavigationService>();
        foreach (var (name, viewType, viewModelType) in registrations)
        {
            // Made as Prism's navigation makes a page (the page and its view model from the
            // container, both given a navigation service), without navigating the demo there.
            try
            {
                var page = (Page)app.Container.Resolve(viewType, (typeof(INavigationService), navigation));
                if (viewModelType is not null)
                {
                    page.BindingContext ??= app.Container.Resolve(viewModelType, (typeof(INavigationService), navigation));
                    if (page.BindingContext?.GetType() != viewModelType)
                    {
                        failures.Add($"{name}: bound to {page.BindingContext?.GetType().Name ?? "nothing"}, not {viewModelType.Name}");
                    }
                }
            }
            catch (Exception exception)
            {
                var inner = exception;
                while (inner.InnerException is not null) inner = inner.InnerException;
                failures.Add($"{name}: {inner.GetType().Name}: {inner.Message}");
            }
        }

        Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
    }

    /// <summary>The pages registered in the container: name, page type, view model type.</summary>
    private static List<(string Name, Type View, Type ViewModel)> Registrations(IContainerProvider container)
    {
        var registryType = typeof(INavigationService).Assembly.GetType("Prism.Navigation.NavigationRegistry", true);
        var registry = registryType.GetMethod("For", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { container });
        var views = (IDictionary)registryType.GetField("_views", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(registry);
        var list = new List<(string, Type, Type)>();
        foreach (DictionaryEntry entry in views)
        {
            var registration = entry.Value;
            var type = registration.GetType();
            list.Add(((string)entry.Key,
                (Type)type.GetProperty("ViewType").GetValue(registration),
                (Type)type.GetProperty("ViewModelType").GetValue(registration)));
        }

        return list;
    }
}
