// Stands in for the mobile API's back office database: one JSON document held in memory, read
// from seed.json beside the stand-in (or from a data file given with --data, which is then
// rewritten after every change), with helpers to find and compare records the way the DTOs of
// EvveRelDTO carry them (camelCase names, Guid ids, dates as "yyyy-MM-ddTHH:mm:ss.fffZ").
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace IxroTra.MobileApi;

public sealed class Store
{
    public const string DateFormat = "yyyy-MM-ddTHH:mm:ss.fffZ";
    private static readonly JsonSerializerOptions Indented = new() { WriteIndented = true };

    private readonly string _seedPath;
    private readonly string _dataPath;

    /// <summary>
    /// Every request handler works under this lock, so reads and writes never interleave.
    /// </summary>
    public object Sync { get; } = new();
    public JsonObject Root { get; private set; }

    public Store(string seedPath, string dataPath)
    {
        _seedPath = seedPath;
        _dataPath = dataPath;
        var path = !string.IsNullOrEmpty(dataPath) && File.Exists(dataPath) ? dataPath : seedPath;
        Root = Read(path);
    }

    /// <summary>
    /// Forgets everything pushed and starts again from the seed file.
    /// </summary>
    public void Reset()
    {
        Root = Read(_seedPath);
        Save();
    }

    public void Save()
    {
        if (!string.IsNullOrEmpty(_dataPath))
        {
            File.WriteAllText(_dataPath, Root.ToJsonString(Indented));
        }
    }

    private static JsonObject Read(string path)
    {
        if (!File.Exists(path))
        {
            throw new FileNotFoundException("The stand-in's data file is missing", path);
        }

        return JsonNode.Parse(File.ReadAllText(path)) as JsonObject
               ?? throw new InvalidDataException($"{path} does not hold a JSON object");
    }

    public JsonArray Users => Array(Root, "users");
    public JsonArray Enterprises => Array(Root, "enterprises");

    public JsonObject FindUser(string sub) =>
        Users.OfType<JsonObject>().FirstOrDefault(u => SameId(Str(u, "sub"), sub));

    /// <summary>
    /// The data of one enterprise (its lists by name); made empty when the seed has none.
    /// </summary>
    public JsonObject Data(int enterpriseId)
    {
        var all = Root["data"] as JsonObject;
        if (all == null)
        {
            Root["data"] = all = new JsonObject();
        }

        var key = enterpriseId.ToString(CultureInfo.InvariantCulture);
        if (all[key] is not JsonObject data)
        {
            all[key] = data = new JsonObject();
        }

        return data;
    }

    public JsonArray List(int enterpriseId, string name) => Array(Data(enterpriseId), name);

    public static JsonArray Array(JsonObject owner, string name)
    {
        if (owner[name] is not JsonArray list)
        {
            owner[name] = list = new JsonArray();
        }

        return list;
    }

    public static JsonObject FindById(JsonArray list, string id) =>
        list.OfType<JsonObject>().FirstOrDefault(o => SameId(Str(o, "id"), id));

    public static string Now() => DateTime.UtcNow.ToString(DateFormat, CultureInfo.InvariantCulture);

    /// <summary>
    /// A string or number value as text; objects, arrays and null give null.
    /// </summary>
    public static string Str(JsonObject owner, string name)
    {
        var node = owner?[name];
        if (node is JsonValue value)
        {
            return value.TryGetValue<string>(out var s) ? s : value.ToJsonString();
        }

        return null;
    }

    public static bool Bool(JsonObject owner, string name)
    {
        var node = owner?[name];
        if (node is JsonValue value)
        {
            if (value.TryGetValue<bool>(out var b)) return b;
            if (value.TryGetValue<string>(out var s)) return bool.TryParse(s, out b) && b;
        }

        return false;
    }

    public static decimal Dec(JsonObject owner, string name)
    {
        var node = owner?[name];
        if (node is JsonValue value)
        {
            if (value.TryGetValue<decimal>(out var d)) return d;
            if (value.TryGetValue<double>(out var f)) return (decimal)f;
            if (value.TryGetValue<string>(out var s) && decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
        }

        return 0m;
    }

    /// <summary>
    /// Ids compare as Guids where both are Guids (case and braces do not matter), else as text.
    /// </summary>
    public static bool SameId(string a, string b)
    {
        if (a == null || b == null) return false;
        if (Guid.TryParse(a, out var ga) && Guid.TryParse(b, out var gb)) return ga == gb;
        return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }

    public static DateTime? ParseDate(string text)
    {
        if (string.IsNullOrEmpty(text)) return null;
        return DateTime.TryParse(text, CultureInfo.InvariantCulture,
            DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var date)
            ? date
            : null;
    }

    /// <summary>
    /// True when the record changed at or after the given time (or when either time is unknown),
    /// so a pull "since" a time never misses a record.
    /// </summary>
    public static bool ChangedSince(JsonObject record, DateTime? since)
    {
        if (since == null) return true;
        var modified = ParseDate(Str(record, "lastModified"));
        return modified == null || modified >= since;
    }

    public static JsonObject Clone(JsonObject o) => (JsonObject)o.DeepClone();
}
