// Stand-in for Prism.DryIoc.Maui's UsePrism (package not served): sets up Prism over a new DryIoc
// container on a MauiAppBuilder.
using Microsoft.Maui.Hosting;
using Prism.Container.DryIoc;

namespace Prism.DryIoc;

public static class PrismMauiAppBuilderExtensions
{
    /// <summary>Sets up Prism with a DryIoc container: <paramref name="configurePrism"/> adds
    /// RegisterTypes / OnInitialized callbacks. The container is also registered with MAUI's services as
    /// IContainerProvider, IContainerRegistry and IContainerExtension, so the Application can take it.</summary>
    public static MauiAppBuilder UsePrism(this MauiAppBuilder builder, Action<PrismAppBuilder> configurePrism)
    {
        var prism = new PrismAppBuilder(new DryIocContainerExtension(), builder);
        configurePrism?.Invoke(prism);
        return builder;
    }
}
