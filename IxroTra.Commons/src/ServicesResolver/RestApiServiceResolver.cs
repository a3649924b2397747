/*
 * Chooses the IRestApiService implementation for a RestApiType by resolving DemoApiService or
 * RestApiService from the Prism container.
 */
using Microsoft.Extensions.DependencyInjection;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Services;
using Prism.Ioc;
using Prism.Container.DryIoc;

namespace IxroTra.Commons.ServicesResolver;

public class RestApiServiceResolver
{
    private readonly IContainerProvider _serviceProvider;

    public RestApiServiceResolver(IContainerProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public IRestApiService Resolve(RestApiType restApiType)
    {
        // A RestApiType value with no matching arm throws SwitchExpressionException. The ! only
        // silences null warnings, so a service type that is not registered gives null.
        return restApiType switch
        {
            RestApiType.Demo => _serviceProvider.GetContainer().GetService<DemoApiService>()!,
            RestApiType.Rest => _serviceProvider.GetContainer().GetService<RestApiService>()!
        };
    }
}
