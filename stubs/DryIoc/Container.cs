// Stand-in for DryIoc's Container (package not served): registrations by type, factory or instance
// with transient, singleton and scoped reuse; constructor injection through the greediest constructor
// whose parameters can all be supplied; scopes; later registrations replace earlier ones for a type.
using System.Collections;
using System.Reflection;

namespace DryIoc;

public class Container : IContainer
{
    private sealed class Registration
    {
        public Type ServiceType;
        public Type ImplementationType;
        public Func<IResolverContext, object> Factory;
        public object Instance;
        public bool HasInstance;
        public Reuse Reuse;
        public readonly object Gate = new object();
    }

    /// <summary>State shared by the root container and every scope opened from it.</summary>
    private sealed class Registry
    {
        public readonly Dictionary<Type, Registration> Registrations = new Dictionary<Type, Registration>();
        public readonly Dictionary<Registration, object> Singletons = new Dictionary<Registration, object>();
        public readonly List<object> OwnedSingletons = new List<object>();
        public Container Root;
    }

    [ThreadStatic]
    private static HashSet<Type> _underConstruction;

    private readonly Registry _registry;
    private readonly Dictionary<Registration, object> _scoped = new Dictionary<Registration, object>();
    private readonly List<object> _ownedScoped = new List<object>();
    private bool _disposed;

    public Container()
    {
        _registry = new Registry();
        _registry.Root = this;
    }

    private Container(Registry registry)
    {
        _registry = registry;
    }

    private bool IsRoot => ReferenceEquals(_registry.Root, this);

    #region Registration

    public void Register(Type serviceType, Type implementationType, Reuse reuse)
    {
        if (implementationType.IsAbstract || implementationType.IsInterface)
        {
            throw new ContainerException($"Cannot register {serviceType}: implementation {implementationType} is not a concrete class.");
        }
        Add(new Registration { ServiceType = serviceType, ImplementationType = implementationType, Reuse = reuse });
    }

    public void RegisterDelegate(Type serviceType, Func<IResolverContext, object> factory, Reuse reuse)
    {
        Add(new Registration { ServiceType = serviceType, Factory = factory ?? throw new ArgumentNullException(nameof(factory)), Reuse = reuse });
    }

    public void RegisterInstance(Type serviceType, object instance)
    {
        Add(new Registration { ServiceType = serviceType, Instance = instance, HasInstance = true, Reuse = Reuse.Singleton });
    }

    private void Add(Registration registration)
    {
        lock (_registry.Registrations)
        {
            // The last registration of a service type replaces the earlier one, in its place.
            _registry.Registrations[registration.ServiceType] = registration;
        }
    }

    public bool IsRegistered(Type serviceType)
    {
        lock (_registry.Registrations)
        {
            return _registry.Registrations.ContainsKey(serviceType);
        }
    }

    public IEnumerable<ServiceRegistrationInfo> GetServiceRegistrations()
    {
        lock (_registry.Registrations)
        {
            return _registry.Registrations.Keys.Select(t => new ServiceRegistrationInfo(t)).ToList();
        }
    }

    private Registration Find(Type serviceType)
    {
        lock (_registry.Registrations)
        {
            return _registry.Registrations.TryGetValue(serviceType, out var registration) ? registration : null;
        }
    }

    #endregion

    #region Resolution

    public object GetService(Type serviceType) => Resolve(serviceType, true);

    public object Resolve(Type serviceType, bool returnDefaultIfUnresolved)
    {
        return ResolveCore(serviceType, null, returnDefaultIfUnresolved);
    }

    public object Resolve(Type serviceType, IReadOnlyDictionary<Type, object> dependencyOverrides)
    {
        return ResolveCore(serviceType, dependencyOverrides, false);
    }

    public IResolverContext OpenScope()
    {
        ThrowIfDisposed();
        return new Container(_registry);
    }

    private object ResolveCore(Type serviceType, IReadOnlyDictionary<Type, object> overrides, bool returnDefaultIfUnresolved)
    {
        ThrowIfDisposed();

        if (overrides != null && overrides.TryGetValue(serviceType, out var given))
        {
            return given;
        }

        var registration = Find(serviceType);
        if (registration != null)
        {
            return Produce(registration, overrides);
        }

        if (serviceType == typeof(IContainer) || serviceType == typeof(IResolverContext) ||
            serviceType == typeof(IResolver) || serviceType == typeof(IRegistrator) || serviceType == typeof(IServiceProvider))
        {
            return this;
        }

        if (IsAutoConstructible(serviceType))
        {
            // Concrete classes are built on demand without a registration, as transients.
            return Construct(serviceType, overrides);
        }

        if (returnDefaultIfUnresolved)
        {
            return null;
        }
        throw new ContainerException($"Unable to resolve {serviceType}: it is not registered.");
    }

    private object Produce(Registration registration, IReadOnlyDictionary<Type, object> overrides)
    {
        if (registration.HasInstance)
        {
            return registration.Instance;
        }

        switch (registration.Reuse)
        {
            case Reuse.Singleton:
                return GetOrCreate(registration, _registry.Singletons, _registry.OwnedSingletons, _registry.Root);
            case Reuse.Scoped:
                // Scoped services resolved from the root container are cached on the root and live
                // until it is disposed, whereas DryIoc throws when a scoped service is resolved
                // with no scope open.
                return GetOrCreate(registration, _scoped, _ownedScoped, this);
            default:
                return Create(registration, this, overrides);
        }
    }

    private static object GetOrCreate(Registration registration, Dictionary<Registration, object> cache, List<object> owned, Container owner)
    {
        lock (registration.Gate)
        {
            lock (cache)
            {
                if (cache.TryGetValue(registration, out var existing))
                {
                    return existing;
                }
            }

            // Built from the owner (root for singletons, the scope for scoped services), without the
            // caller's overrides: a shared instance must not capture one caller's dependencies.
            var created = Create(registration, owner, null);
            lock (cache)
            {
                cache[registration] = created;
                if (created is IDisposable || created is IAsyncDisposable)
                {
                    owned.Add(created);
                }
            }
            return created;
        }
    }

    private static object Create(Registration registration, Container from, IReadOnlyDictionary<Type, object> overrides)
    {
        if (registration.Factory != null)
        {
            return registration.Factory(from);
        }
        return from.Construct(registration.ImplementationType, overrides);
    }

    private object Construct(Type implementationType, IReadOnlyDictionary<Type, object> overrides)
    {
        var underConstruction = _underConstruction ??= new HashSet<Type>();
        if (!underConstruction.Add(implementationType))
        {
            throw new ContainerException($"Recursive dependency detected while constructing {implementationType}.");
        }

        try
        {
            var constructors = implementationType.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                .OrderByDescending(c => c.GetParameters().Length)
                .ToList();
            if (constructors.Count == 0)
            {
                throw new ContainerException($"Unable to construct {implementationType}: it has no public constructor.");
            }

            // The greediest constructor whose every parameter can be supplied is used.
            var constructor = constructors.FirstOrDefault(c => c.GetParameters().All(p => CanSupply(p, overrides)));
            if (constructor == null)
            {
                var missing = constructors[0].GetParameters().Where(p => !CanSupply(p, overrides)).Select(p => $"{p.ParameterType} {p.Name}");
                throw new ContainerException($"Unable to construct {implementationType}: cannot resolve {string.Join(", ", missing)}.");
            }

            var parameters = constructor.GetParameters();
            var arguments = new object[parameters.Length];
            for (var i = 0; i < parameters.Length; i++)
            {
                var parameter = parameters[i];
                if (!IsSupplied(parameter.ParameterType, overrides) && parameter.HasDefaultValue)
                {
                    arguments[i] = parameter.DefaultValue;
                    continue;
                }
                arguments[i] = ResolveCore(parameter.ParameterType, overrides, false);
            }

            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                throw new ContainerException($"The constructor of {implementationType} threw: {e.InnerException.Message}", e.InnerException);
            }
        }
        finally
        {
            underConstruction.Remove(implementationType);
        }
    }

    private bool CanSupply(ParameterInfo parameter, IReadOnlyDictionary<Type, object> overrides)
    {
        return IsSupplied(parameter.ParameterType, overrides) || parameter.HasDefaultValue;
    }

    private bool IsSupplied(Type type, IReadOnlyDictionary<Type, object> overrides)
    {
        if (overrides != null && overrides.ContainsKey(type))
        {
            return true;
        }
        if (IsRegistered(type))
        {
            return true;
        }
        if (type == typeof(IContainer) || type == typeof(IResolverContext) || type == typeof(IResolver) ||
            type == typeof(IRegistrator) || type == typeof(IServiceProvider))
        {
            return true;
        }
        return IsAutoConstructible(type);
    }

    private static bool IsAutoConstructible(Type type)
    {
        return type.IsClass && !type.IsAbstract && !type.IsGenericTypeDefinition && type != typeof(string) &&
               !typeof(Delegate).IsAssignableFrom(type) && !typeof(IEnumerable).IsAssignableFrom(type) &&
               type.GetConstructors(BindingFlags.Public | BindingFlags.Instance).Length > 0;
    }

    #endregion

    #region Disposal

    private void ThrowIfDisposed()
    {
        if (_disposed)
        {
            // Using a disposed container or scope throws ObjectDisposedException in this stub,
            // while DryIoc reports a disposed container or scope with its ContainerException.
            throw new ObjectDisposedException(IsRoot ? "Container" : "Container scope");
        }
    }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }
        _disposed = true;

        List<object> owned;
        lock (_scoped)
        {
            owned = new List<object>(_ownedScoped);
            _ownedScoped.Clear();
            _scoped.Clear();
        }
        if (IsRoot)
        {
            lock (_registry.Singletons)
            {
                owned.AddRange(_registry.OwnedSingletons);
                _registry.OwnedSingletons.Clear();
                _registry.Singletons.Clear();
            }
        }

        // Disposed in reverse order of creation.
        for (var i = owned.Count - 1; i >= 0; i--)
        {
            switch (owned[i])
            {
                case IDisposable disposable:
                    disposable.Dispose();
                    break;
                case IAsyncDisposable asyncDisposable:
                    asyncDisposable.DisposeAsync().AsTask().GetAwaiter().GetResult();
                    break;
            }
        }
    }

    #endregion
}
