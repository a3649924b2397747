/*
 * Uses reflection to find every model with public static MapToDto and MapFromDto methods. For each
 * one it fills a DTO with distinct values, maps it to the model and back, and reports each DTO
 * member path whose value changed, minus the paths NotRoundTripped lists for that model. A second
 * theory runs every MapFromDto overload that takes an EvveRelDTO type and compares DTO members
 * with model properties of the same name and type. A third test requires a fixed set of syncing
 * models to be found, so a mapping that stops matching the discovery rules makes a test fail
 * instead of dropping silently out of the theory.
 */
using System.Collections;
using System.Reflection;
using IxroTra.Models;

namespace IxroTra.Tests.Models;

/// <summary>
/// Drives every model's own MapFromDto and MapToDto with DTOs whose members all hold distinct
/// values, and names each member that does not come back.
/// </summary>
public class DtoMappingTests
{
    static readonly Assembly ModelsAssembly = typeof(WorkOrder).Assembly;

    /// <summary>
    /// Members the mappings leave out on purpose, as each mapping states: sync errors travel only
    /// from the server, some DTO members are derived from others (a nested item's code, a unit
    /// price from total and quantity), and records keyed by a code keep no server Guid.
    /// </summary>
    static readonly string[] SyncErrors = ["SyncErrorCode", "SyncErrorMessage"];
    /// <summary>
    /// Keys are model type names, and a model with no key falls back to SyncErrors alone. Entries
    /// are member paths as Differences writes them. In the round trip an entry also covers every
    /// path below it through a "." or "[" suffix, so "TaskItem.LastModified" drops only that
    /// member, while "Assignments[0].Technician" would drop "Assignments[0].Technician.Name" too.
    /// </summary>
    static readonly Dictionary<string, string[]> NotRoundTripped = new()
    {
        ["WorkOrder"] = [.. SyncErrors, "NewWorkOrder", "Status", "Customer.AllCostCenterFlag", "Customer.Id", "Customer.LastModified", "Customer.SyncErrorCode",
            "Customer.SyncErrorMessage", "Site.Id", "Site.SyncErrorCode", "Site.SyncErrorMessage", "Assignments[0].SyncErrorCode",
            "Assignments[0].SyncErrorMessage", "Assignments[0].Technician", "ServiceContract.SiteCode"],
        ["Customer"] = [.. SyncErrors, "AllCostCenterFlag", "Id", "LastModified"],
        ["Site"] = [.. SyncErrors, "Id"],
        ["Labor"] = [.. SyncErrors, "Technician", "CompanyEquipmentItemCode"],
        ["CustomItem"] = [.. SyncErrors, "Id", "CustomFieldDefinition", "WorkOrderCode", "UserDefinedNumber"],
        ["CustomItemTemplate"] = ["CustomFieldValidations"],
        ["WorkOrderTask"] = [.. SyncErrors, "SellPrice", "TaskItem.LastModified", "TaskItem.SyncErrorCode", "TaskItem.SyncErrorMessage"],
        ["PurchaseOrder"] = [.. SyncErrors, "LastModified"],
        ["TaskItem"] = [.. SyncErrors, "LastModified"],
        ["SiteEquipment"] = [.. SyncErrors, "ServiceContractList[0].SiteCode"],
        ["ServiceContract"] = ["SiteCode"],
        ["Note"] = [.. SyncErrors, "ValidNote"],
    };

    /// <summary>
    /// Names are sorted so the theory cases keep a stable order.
    /// </summary>
    static IEnumerable<string> MappedModels() =>
        ModelsAssembly.GetTypes().Where(t => MapToDto(t) != null && MapFromDto(t) != null).Select(t => t.Name).OrderBy(n => n);

    public static IEnumerable<object[]> ModelsWithBothMappings() => MappedModels().Select(n => new object[] { n });

    [Theory]
    [MemberData(nameof(ModelsWithBothMappings))]
    public void RoundTripKeepsEveryDtoMember(string modelName)
    {
        // The namespace filter keeps a type of the same name elsewhere in the assembly from making
        // Single throw.
        var model = ModelsAssembly.GetTypes().Single(t => t.Name == modelName && t.Namespace == "IxroTra.Models");
        var toDto = MapToDto(model);
        var fromDto = MapFromDto(model);
        // Depth starts at 0, and nested DTO members are filled down to depth 3.
        var dto = Filled(toDto.ReturnType, 0);

        // Both mapping methods are static, so they are invoked with a null target.
        var mapped = fromDto.Invoke(null, Arguments(fromDto, dto));
        Assert.NotNull(mapped);
        var back = toDto.Invoke(null, [mapped]);

        var expectedLost = NotRoundTripped.TryGetValue(modelName, out var list) ? list : SyncErrors;
        // A path is excused when it equals an expected entry or starts with that entry followed by
        // "." or "[".
        var lost = Differences(dto, back, "").Where(p => !expectedLost.Any(e => p == e || p.StartsWith(e + ".") || p.StartsWith(e + "["))).ToList();
        Assert.True(lost.Count == 0, $"{modelName} loses: {string.Join(", ", lost)}");
    }

    /// <summary>
    /// Unlike MappedModels, this also takes models that have no MapToDto, but only in the
    /// IxroTra.Models namespace and only overloads whose first parameter is an EvveRelDTO type.
    /// </summary>
    public static IEnumerable<object[]> ModelsMappedFromDto() => ModelsAssembly.GetTypes()
        .Where(t => t.Namespace == "IxroTra.Models" && t.GetMethods(BindingFlags.Public | BindingFlags.Static)
            .Any(m => m.Name == "MapFromDto" && m.GetParameters()[0].ParameterType.Namespace == "EvveRelDTO"))
        .Select(t => t.Name).OrderBy(n => n).Select(n => new object[] { n });

    /// <summary>
    /// Every DTO member that the model holds under the same name and type arrives there, for each
    /// MapFromDto overload (models read from the server without a way back are covered too).
    /// </summary>
    [Theory]
    [MemberData(nameof(ModelsMappedFromDto))]
    public void MapFromDtoFillsEveryMemberOfTheSameName(string modelName)
    {
        var model = ModelsAssembly.GetTypes().Single(t => t.Name == modelName && t.Namespace == "IxroTra.Models");
        foreach (var fromDto in model.GetMethods(BindingFlags.Public | BindingFlags.Static)
                     .Where(m => m.Name == "MapFromDto" && m.GetParameters()[0].ParameterType.Namespace == "EvveRelDTO"))
        {
            var dto = Filled(fromDto.GetParameters()[0].ParameterType, 0);
            var mapped = fromDto.Invoke(null, Arguments(fromDto, dto));
            // Only members whose model property has exactly the same type and which Value can fill
            // are compared. Nested DTOs, lists, arrays and enums are skipped, because Value
            // returns null for them. Exclusions here match whole top-level names only, so dotted
            // entries in NotRoundTripped have no effect.
            var lost = Members(dto.GetType())
                .Select(m => (m, p: model.GetProperty(m.Name, BindingFlags.Public | BindingFlags.Instance)))
                .Where(x => x.p != null && x.p.PropertyType == Type(x.m) && Value(Type(x.m), "", 0) != null)
                .Where(x => !Equals(Get(x.m, dto), x.p.GetValue(mapped)))
                .Select(x => x.m.Name)
                .Where(n => !(NotRoundTripped.TryGetValue(modelName, out var known) ? known : SyncErrors).Contains(n)).ToList();
            Assert.True(lost.Count == 0, $"{modelName}.MapFromDto({dto.GetType().Name}) loses: {string.Join(", ", lost)}");
        }
    }

    [Fact]
    public void RoundTripCoversTheModelsThatSync()
    {
        var covered = MappedModels().ToList();
        // The names are listed explicitly, so a model that stops being discovered is reported by
        // name here.
        foreach (var name in new[] { "WorkOrder", "Labor", "Material", "Note", "OtherCharge", "Assignment", "Site", "Phase", "SiteEquipment", "Payment", "FormTemplate", "BillingHeader" })
            Assert.Contains(name, covered);
    }

    /// <summary>
    /// The first overload that takes exactly one parameter of the model type and returns an
    /// EvveRelDTO type is used.
    /// </summary>
    static MethodInfo MapToDto(Type model) => model.GetMethods(BindingFlags.Public | BindingFlags.Static)
        .FirstOrDefault(m => m.Name == "MapToDto" && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == model
            && m.ReturnType.Namespace == "EvveRelDTO");

    static MethodInfo MapFromDto(Type model)
    {
        var to = MapToDto(model);
        // MapFromDto must take as its first parameter the very DTO type that MapToDto returns, so
        // an overload over a different DTO does not pair with it.
        return to == null ? null : model.GetMethods(BindingFlags.Public | BindingFlags.Static)
            .FirstOrDefault(m => m.Name == "MapFromDto" && m.GetParameters()[0].ParameterType == to.ReturnType);
    }

    /// <summary>
    /// Extra parameters take the DTO member of the same name when there is one (a warehouse code,
    /// say), else a value of their own.
    /// </summary>
    static object[] Arguments(MethodInfo method, object dto) => method.GetParameters().Select((p, i) =>
    {
        // Extra parameters are matched to DTO members by case-insensitive name. Example:
        // warehouseCode takes the DTO's WarehouseCode. A bool takes its declared default or false,
        // and any other type gets Value with i = 99, such as "name-99" for a string parameter
        // named name.
        if (i == 0) return dto;
        var same = Members(dto.GetType()).FirstOrDefault(m => string.Equals(m.Name, p.Name, StringComparison.OrdinalIgnoreCase));
        if (same != null) return Get(same, dto);
        return p.ParameterType == typeof(bool) ? p.HasDefaultValue ? p.DefaultValue : false : Value(p.ParameterType, p.Name, 99);
    }).ToArray();

    static object Filled(Type type, int depth)
    {
        // Activator needs a public parameterless constructor on every DTO type it fills.
        var dto = Activator.CreateInstance(type);
        // Members are numbered from 1 in the order Members returns them, so each gets its own
        // value: a string member named Code in third place becomes "Code-3", and an int member in
        // fourth place becomes 104. Distinct values expose a mapping that swaps two members of the
        // same type.
        var i = 0;
        foreach (var m in Members(type))
        {
            i++;
            var t = Type(m);
            object v;
            // Past depth 3 a nested DTO is left null, which stops DTO types that refer to each
            // other from recursing without end.
            if (t.Namespace == "EvveRelDTO" && t.IsClass) v = depth < 3 ? Filled(t, depth + 1) : null;
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                var e = t.GetGenericArguments()[0];
                // Each list gets exactly one element, and a list of DTOs past depth 3 stays empty.
                if (e.Namespace == "EvveRelDTO") { if (depth < 3) list.Add(Filled(e, depth + 1)); }
                else list.Add(Value(e, m.Name, i));
                v = list;
            }
            else if (t.IsArray) { var a = Array.CreateInstance(t.GetElementType(), 1); a.SetValue(Value(t.GetElementType(), m.Name, i), 0); v = a; }
            // A deleted record is the exception some mappings treat apart, so the plain case is used.
            else if (m.Name == "Deleted") v = false;
            else v = Value(t, m.Name, i);
            // When Value returns null, as it does for enums and other unknown types, the member
            // keeps whatever value the constructor gave it.
            if (v != null) Set(m, dto, v);
        }
        return dto;
    }

    static object Value(Type t, string name, int i)
    {
        // The nullable wrapper is removed, so an int? member gets the same value an int would.
        t = Nullable.GetUnderlyingType(t) ?? t;
        if (t == typeof(string)) return $"{name}-{i}";
        if (t == typeof(bool)) return true;
        // The offsets keep each type's value apart for the same i: at i = 2 an int is 102, a long
        // 1002, a decimal 12.25 and a double 22.5.
        if (t == typeof(int)) return 100 + i;
        if (t == typeof(long)) return 1000L + i;
        if (t == typeof(decimal)) return 10m + i + 0.25m;
        if (t == typeof(double)) return 20d + i + 0.5d;
        // A new Guid on each call is fine, because the round trip compares the DTO only with its
        // own mapped copy.
        if (t == typeof(Guid)) return Guid.NewGuid();
        if (t == typeof(DateTime)) return new DateTime(2025, 3, 1, 8, 0, 0, DateTimeKind.Utc).AddHours(i);
        if (t == typeof(DateTimeOffset)) return new DateTimeOffset(2025, 3, 1, 8, 0, 0, TimeSpan.Zero).AddHours(i);
        // Characters wrap every 26 members, so the letter repeats for i and i + 26.
        if (t == typeof(char)) return (char)('A' + i % 26);
        return null;
    }

    static IEnumerable<string> Differences(object expected, object actual, string path)
    {
        // A null expected value leaves nothing to compare, so nothing is reported.
        if (expected == null) yield break;
        // A missing nested object is reported by its path without the trailing dot, for example
        // "Customer".
        if (actual == null) { yield return path.TrimEnd('.'); yield break; }
        foreach (var m in Members(expected.GetType()))
        {
            var e = Get(m, expected);
            var a = Get(m, actual);
            var p = path + m.Name;
            // A null expected member is never reported, even when the actual object holds a value
            // there.
            if (e == null) continue;
            var t = e.GetType();
            // Nested DTOs recurse with the member name and a dot as the prefix, so an Id inside
            // Customer is reported as "Customer.Id".
            if (t.Namespace == "EvveRelDTO") { foreach (var d in Differences(e, a, p + ".")) yield return d; }
            else if (e is IList el)
            {
                var al = a as IList;
                for (var k = 0; k < el.Count; k++)
                {
                    // A missing element reports its index, such as "Assignments[0]". The loop runs
                    // over the expected count, so extra elements in the actual list are never
                    // reported.
                    if (al == null || al.Count <= k) { yield return $"{p}[{k}]"; continue; }
                    if (el[k]?.GetType().Namespace == "EvveRelDTO") { foreach (var d in Differences(el[k], al[k], $"{p}[{k}].")) yield return d; }
                    else if (!Equals(el[k], al[k])) yield return $"{p}[{k}]";
                }
            }
            else if (!Equals(e, a)) yield return p;
        }
    }

    /// <summary>
    /// Only public instance properties that can be both read and written and take no index are
    /// included, along with public instance fields.
    /// </summary>
    static IEnumerable<MemberInfo> Members(Type t) =>
        t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0).Cast<MemberInfo>()
            .Concat(t.GetFields(BindingFlags.Public | BindingFlags.Instance));

    static Type Type(MemberInfo m) => m is PropertyInfo p ? p.PropertyType : ((FieldInfo)m).FieldType;
    static object Get(MemberInfo m, object o) => m is PropertyInfo p ? p.GetValue(o) : ((FieldInfo)m).GetValue(o);
    static void Set(MemberInfo m, object o, object v) { if (m is PropertyInfo p) p.SetValue(o, v); else ((FieldInfo)m).SetValue(o, v); }
}
