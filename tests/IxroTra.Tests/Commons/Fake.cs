using System.Reflection;

namespace IxroTra.Tests.Commons;

/// <summary>
/// A stand-in for an interface the code under test needs: members given a handler answer with it,
/// all others return the default of their type (a completed task for Task-returning members).
/// </summary>
public class Fake<T> : DispatchProxy where T : class
{
    private readonly Dictionary<string, Func<object[], object>> _handlers = new();

    public static (T Instance, Fake<T> Setup) Create()
    {
        var instance = DispatchProxy.Create<T, Fake<T>>();
        return (instance, (Fake<T>)(object)instance);
    }

    public Fake<T> On(string member, Func<object[], object> handler)
    {
        _handlers[member] = handler;
        return this;
    }

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        var name = targetMethod.Name.StartsWith("get_") ? targetMethod.Name.Substring(4) : targetMethod.Name;
        if (_handlers.TryGetValue(name, out var handler))
        {
            return handler(args);
        }
        var type = targetMethod.ReturnType;
        if (type == typeof(void)) return null;
        if (type == typeof(Task)) return Task.CompletedTask;
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
        {
            var inner = type.GetGenericArguments()[0];
            var value = inner.IsValueType ? Activator.CreateInstance(inner) : null;
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(inner).Invoke(null, new[] { value });
        }
        return type.IsValueType ? Activator.CreateInstance(type) : null;
    }
}
