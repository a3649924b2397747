// Stand-in for Prism.DryIoc's container extension (Prism.DryIoc.Maui, not served): Prism's
// IContainerRegistry / IContainerProvider / scopes over a DryIoc container, and GetContainer() to
// reach that container.
using DryIoc;
using IContainer = DryIoc.IContainer;
using Prism.Ioc;

namespace Prism.Container.DryIoc
{
    /// <summary>Prism's registry and provider over one DryIoc resolver context (the container, or a
    /// scope opened from it).</summary>
    public class DryIocContainerExtension : IContainerExtension, IScopedProvider
    {
        public DryIocContainerExtension() : this(new global::DryIoc.Container())
        {
        }

        public DryIocContainerExtension(IContainer container)
        {
            Instance = container ?? throw new ArgumentNullException(nameof(container));
            // Prism's own abstractions resolve to the provider of the context that resolves them, so a
            // service built inside a scope gets that scope.
            container.RegisterDelegate(typeof(IContainerProvider), Wrap, Reuse.Transient);
            container.RegisterDelegate(typeof(IContainerRegistry), Wrap, Reuse.Transient);
            container.RegisterDelegate(typeof(IContainerExtension), Wrap, Reuse.Transient);
            container.RegisterDelegate(typeof(IScopedProvider), Wrap, Reuse.Transient);
        }

        private DryIocContainerExtension(IContainer container, bool scope)
        {
            Instance = container;
        }

        /// <summary>The DryIoc container (or scope) behind this provider.</summary>
        public IContainer Instance { get; }

        private object Wrap(IResolverContext context)
        {
            if (ReferenceEquals(context, Instance))
            {
                return this;
            }
            return new DryIocContainerExtension((IContainer)context, true);
        }

        public IContainerRegistry Register(Type from, Type to)
        {
            Instance.Register(from, to, Reuse.Transient);
            return this;
        }

        public IContainerRegistry Register(Type type, Func<IContainerProvider, object> factoryMethod)
        {
            Instance.RegisterDelegate(type, c => factoryMethod((IContainerProvider)Wrap(c)), Reuse.Transient);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            Instance.Register(from, to, Reuse.Singleton);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type type, Func<IContainerProvider, object> factoryMethod)
        {
            Instance.RegisterDelegate(type, c => factoryMethod((IContainerProvider)Wrap(c)), Reuse.Singleton);
            return this;
        }

        public IContainerRegistry RegisterScoped(Type from, Type to)
        {
            Instance.Register(from, to, Reuse.Scoped);
            return this;
        }

        public IContainerRegistry RegisterInstance(Type type, object instance)
        {
            Instance.RegisterInstance(type, instance);
            return this;
        }

        public bool IsRegistered(Type type) => Instance.IsRegistered(type);

        public object Resolve(Type type) => Instance.Resolve(type, false);

        public object Resolve(Type type, params (Type Type, object Instance)[] parameters)
        {
            if (parameters == null || parameters.Length == 0)
            {
                return Resolve(type);
            }
            var overrides = new Dictionary<Type, object>();
            foreach (var (parameterType, instance) in parameters)
            {
                overrides[parameterType] = instance;
            }
            return Instance.Resolve(type, overrides);
        }

        public IScopedProvider CreateScope() => new DryIocContainerExtension((IContainer)Instance.OpenScope(), true);

        public void Dispose() => Instance.Dispose();
    }

    public static class PrismContainerExtensions
    {
        /// <summary>The DryIoc container behind a Prism provider.</summary>
        public static IContainer GetContainer(this IContainerProvider containerProvider) => Unwrap(containerProvider);

        /// <summary>The DryIoc container behind a Prism registry.</summary>
        public static IContainer GetContainer(this IContainerRegistry containerRegistry) => Unwrap(containerRegistry);

        private static IContainer Unwrap(object container)
        {
            return container is DryIocContainerExtension extension
                ? extension.Instance
                : throw new InvalidOperationException("The Prism container is not backed by DryIoc.");
        }
    }
}
