/*
 * Resolves services by type and opens a Prism scoped provider.
 */
using Prism.Ioc;

namespace IxroTra.Commons.Interface;

public interface IDependencyResolver
{

    T GetService<T>();
    object GetService(Type type);
    IScopedProvider CreateScope();
}
