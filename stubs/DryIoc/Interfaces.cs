// Stand-in for DryIoc (package not served): the container interfaces, ServiceRegistrationInfo and the
// Resolve / RegisterInstance extension methods, as the app and Prism's DryIoc adapter call them.
namespace DryIoc;

/// <summary>How long a registered service lives.</summary>
public enum Reuse
{
    Transient,
    Singleton,
    Scoped
}

/// <summary>One registration as listed by <see cref="IRegistrator.GetServiceRegistrations"/>.</summary>
public readonly struct ServiceRegistrationInfo
{
    public ServiceRegistrationInfo(Type serviceType)
    {
        ServiceType = serviceType;
    }

    public Type ServiceType { get; }
}

public interface IResolver : IServiceProvider
{
    /// <summary>Resolves <paramref name="serviceType"/>; when it cannot be resolved, returns null if
    /// <paramref name="returnDefaultIfUnresolved"/> is set and throws <see cref="ContainerException"/> otherwise.</summary>
    object Resolve(Type serviceType, bool returnDefaultIfUnresolved);

    /// <summary>Resolves with instances that stand in for dependencies of their type, for the whole
    /// chain of transient objects built for this call.</summary>
    object Resolve(Type serviceType, IReadOnlyDictionary<Type, object> dependencyOverrides);
}

public interface IRegistrator
{
    void Register(Type serviceType, Type implementationType, Reuse reuse);

    void RegisterDelegate(Type serviceType, Func<IResolverContext, object> factory, Reuse reuse);

    void RegisterInstance(Type serviceType, object instance);

    bool IsRegistered(Type serviceType);

    IEnumerable<ServiceRegistrationInfo> GetServiceRegistrations();
}

public interface IResolverContext : IResolver, IDisposable
{
    /// <summary>Opens a scope: scoped services resolved from it live until it is disposed.</summary>
    IResolverContext OpenScope();
}

public interface IContainer : IRegistrator, IResolverContext
{
}

public class ContainerException : InvalidOperationException
{
    public ContainerException(string message, Exception inner = null) : base(message, inner)
    {
    }
}

public static class Resolver
{
    public static T Resolve<T>(this IResolver resolver) => (T)resolver.Resolve(typeof(T), false);

    public static object Resolve(this IResolver resolver, Type serviceType) => resolver.Resolve(serviceType, false);
}

public static class Registrator
{
    public static void RegisterInstance<T>(this IRegistrator registrator, T instance) =>
        registrator.RegisterInstance(typeof(T), instance);
}
