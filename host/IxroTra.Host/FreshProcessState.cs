using System.Collections;
using System.Reflection;

namespace IxroTra.Host;

/// <summary>
/// On a phone each start of the app is a new process. The app's services keep caches in static
/// fields (the signed-in token, the data center, the preferences store, the push order…), so a
/// second start in the same process (the tests start the app many times) would begin with the
/// first one's state. The first start records the initial value of every static field of the
/// app's own assemblies; each later start puts those values back, as a new process would have them.
/// </summary>
internal static class FreshProcessState
{
    private static readonly string[] AppAssemblies = { "IxroTra", "IxroTra.Commons", "IxroTra.Entityframework" };
    private static List<(FieldInfo Field, object Value, bool EmptyCollection)> _initial;

    public static void Reset()
    {
        if (_initial is null)
        {
            _initial = Record();
            return;
        }

        foreach (var (field, value, emptyCollection) in _initial)
        {
            try
            {
                var fresh = (emptyCollection || value is CancellationTokenSource) && value is not null ? Activator.CreateInstance(value.GetType()) : value;
                field.SetValue(null, fresh);
            }
            catch (Exception exception) when (exception is FieldAccessException or MissingMethodException or ArgumentException)
            {
                // A field that cannot be set back keeps its value.
            }
        }
    }

    private static List<(FieldInfo, object, bool)> Record()
    {
        var fields = new List<(FieldInfo, object, bool)>();
        foreach (var name in AppAssemblies)
        {
            Type[] types;
            try
            {
                types = Assembly.Load(name).GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                types = exception.Types.Where(t => t is not null).ToArray();
            }

            foreach (var type in types.Where(t => !t.ContainsGenericParameters && !t.Name.Contains('<')))
            {
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsLiteral || field.IsInitOnly || field.Name.Contains('<'))
                    {
                        continue;
                    }

                    try
                    {
                        var value = field.GetValue(null);
                        var emptyCollection = value is ICollection { Count: 0 } && value is not Array
                                              && value.GetType().GetConstructor(Type.EmptyTypes) is not null;
                        fields.Add((field, value, emptyCollection));
                    }
                    catch (TargetInvocationException)
                    {
                        // A type whose static initialiser fails here is left alone.
                    }
                }
            }
        }

        return fields;
    }
}
