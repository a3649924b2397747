// Stand-in for Prism.Ioc (Prism.Maui, not served): the container abstractions the app registers and
// resolves through. Generic forms are default interface members, so they need no extra using.
namespace Prism.Ioc;

public interface IContainerRegistry
{
    IContainerRegistry Register(Type from, Type to);

    IContainerRegistry Register(Type type, Func<IContainerProvider, object> factoryMethod);

    IContainerRegistry RegisterSingleton(Type from, Type to);

    IContainerRegistry RegisterSingleton(Type type, Func<IContainerProvider, object> factoryMethod);

    IContainerRegistry RegisterScoped(Type from, Type to);

    IContainerRegistry RegisterInstance(Type type, object instance);

    bool IsRegistered(Type type);

    IContainerRegistry Register<TFrom, TTo>() where TTo : TFrom => Register(typeof(TFrom), typeof(TTo));

    IContainerRegistry Register<T>() where T : class => Register(typeof(T), typeof(T));

    IContainerRegistry Register<T>(Func<T> factoryMethod) => Register(typeof(T), _ => factoryMethod());

    IContainerRegistry Register<T>(Func<IContainerProvider, T> factoryMethod) => Register(typeof(T), c => factoryMethod(c));

    IContainerRegistry RegisterSingleton<TFrom, TTo>() where TTo : TFrom => RegisterSingleton(typeof(TFrom), typeof(TTo));

    IContainerRegistry RegisterSingleton<T>() where T : class => RegisterSingleton(typeof(T), typeof(T));

    IContainerRegistry RegisterSingleton<T>(Func<T> factoryMethod) => RegisterSingleton(typeof(T), _ => factoryMethod());

    IContainerRegistry RegisterSingleton<T>(Func<IContainerProvider, T> factoryMethod) => RegisterSingleton(typeof(T), c => factoryMethod(c));

    IContainerRegistry RegisterScoped<TFrom, TTo>() where TTo : TFrom => RegisterScoped(typeof(TFrom), typeof(TTo));

    IContainerRegistry RegisterInstance<T>(T instance) => RegisterInstance(typeof(T), instance);
}

public interface IContainerProvider
{
    object Resolve(Type type);

    /// <summary>Resolves <paramref name="type"/>; each (Type, Instance) pair stands in for dependencies
    /// of that type in the objects built for this call.</summary>
    object Resolve(Type type, params (Type Type, object Instance)[] parameters);

    /// <summary>Opens a scope; scoped services resolved from it live until it is disposed.</summary>
    IScopedProvider CreateScope();

    T Resolve<T>() => (T)Resolve(typeof(T));

    T Resolve<T>(params (Type Type, object Instance)[] parameters) => (T)Resolve(typeof(T), parameters);
}

public interface IScopedProvider : IContainerProvider, IDisposable
{
}

/// <summary>A container that both takes registrations and resolves.</summary>
public interface IContainerExtension : IContainerRegistry, IContainerProvider
{
}
