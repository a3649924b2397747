// Stand-in for Mopups' builder extension (the package is not served): registers the popup stack
// (MopupService.Instance) as IPopupNavigation in the app's services.
using Microsoft.Extensions.DependencyInjection;
using Mopups.Interfaces;
using Mopups.Services;

namespace Mopups.Hosting;

public static partial class AppHostBuilderExtensions
{
    public static MauiAppBuilder ConfigureMopups(this MauiAppBuilder builder)
    {
        builder.Services.AddSingleton<IPopupNavigation>(_ => MopupService.Instance);
        return builder;
    }
}
