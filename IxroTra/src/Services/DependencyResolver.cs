/*
 * Adapts the Prism container to the app's resolver interface, passing generic resolution,
 * Type-based resolution and scope creation straight to the wrapped IContainerProvider without
 * caching or extra checks.
 */
using IxroTra.Commons.Interface;
using Prism.Ioc;

namespace IxroTra.Services
{
    public class DependencyResolver : IDependencyResolver
    {
        private readonly IContainerProvider _serviceProvider;

        public DependencyResolver(IContainerProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public IScopedProvider CreateScope()
        {
            return _serviceProvider.CreateScope();
        }

        public T GetService<T>()
        {
            return _serviceProvider.Resolve<T>();
        }
        
        public object GetService(Type type)
        {
            return _serviceProvider.Resolve(type);
        }
    }
}
