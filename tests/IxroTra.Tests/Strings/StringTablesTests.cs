/*
 * Checks that every string key the app's sources look up exists in the IxroTra.Strings tables, and
 * that each table is really embedded in the assembly. Two reflection maps, built once, drive both
 * tests: markup extension types keyed by their full and short names, and designer classes keyed by
 * name with their ResourceManager. Usages walks the solution's source folders and yields (table,
 * key, file) triples from regexes over XAML and C#. Resolve then looks each triple up through the
 * designer or the extension.
 */
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using IxroTra.Strings;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Tests.Strings;

/// <summary>
/// Scans the app's code and XAML (007, 008, 009) for the string keys they look up, and resolves each
/// one through the real markup extension or designer class of IxroTra.Strings.
/// </summary>
public class StringTablesTests
{
    static readonly Assembly StringsAssembly = typeof(IxroTraLocalization).Assembly;

    /// <summary>
    /// Each concrete extension is stored under both "XxxExtension" and "Xxx", because XAML may
    /// write either name.
    /// </summary>
    static readonly Dictionary<string, Type> Extensions = StringsAssembly.GetTypes()
        .Where(t => !t.IsAbstract && t.BaseType is { IsGenericType: true } b && b.GetGenericTypeDefinition() == typeof(BaseResourceFileExtension<>))
        .SelectMany(t => new[] { t.Name, t.Name[..^"Extension".Length] }.Select(n => (n, t)))
        .ToDictionary(p => p.n, p => p.t);

    /// <summary>
    /// A public static ResourceManager property is what marks a class as a designer; it is static,
    /// so GetValue takes null.
    /// </summary>
    static readonly Dictionary<string, ResourceManager> Designers = StringsAssembly.GetTypes()
        .Where(t => t.Namespace == "IxroTra.Strings" && t.GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.Static) != null)
        .ToDictionary(t => t.Name, t => (ResourceManager)t.GetProperty("ResourceManager").GetValue(null));

    [Fact]
    public void EveryKeyUsedInCodeAndXamlResolves()
    {
        var usages = Usages().ToList();
        // The lower bound stops the test from passing with no checks if the regexes or the folder
        // layout stop matching.
        Assert.True(usages.Count > 1000, $"only {usages.Count} usages found");

        // Distinct lists a key repeated in one file only once in the failure message.
        var missing = usages.Where(u => Resolve(u.Table, u.Key) == null)
            .Select(u => $"{u.Table}[{u.Key}] in {u.File}").Distinct().ToList();

        Assert.True(missing.Count == 0, string.Join("\n", missing));
    }

    [Fact]
    public void EveryTableIsEmbeddedUnderItsResourceIdAndEveryDesignerPropertyHasText()
    {
        var names = StringsAssembly.GetManifestResourceNames();
        // ResourceId is non-public and per instance, so each extension is created to read it;
        // Distinct is needed because each type appears twice in Extensions.
        var resourceIds = Extensions.Values.Distinct()
            .Select(t => (string)t.GetProperty("ResourceId", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Activator.CreateInstance(t)))
            .Concat(Designers.Values.Select(m => m.BaseName));
        Assert.All(resourceIds, id => Assert.Contains(id + ".resources", names));

        // A designer string property that returns null found no text for its key.
        var empty = Designers.Keys.SelectMany(c => StringsAssembly.GetType("IxroTra.Strings." + c)
                .GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(string))
                .Where(p => p.GetValue(null) == null).Select(p => $"{c}.{p.Name}"))
            .ToList();
        Assert.True(empty.Count == 0, string.Join("\n", empty));
    }

    /// <summary>
    /// A designer wins when a name is in both maps. An extension gets the key through Text, and
    /// ProvideValue runs with no service provider; a result that is not a string counts as missing.
    /// </summary>
    static string Resolve(string table, string key)
    {
        if (Designers.TryGetValue(table, out var manager))
            return manager.GetString(key);
        if (!Extensions.TryGetValue(table, out var type))
            return null;
        var extension = (Microsoft.Maui.Controls.Xaml.IMarkupExtension)Activator.CreateInstance(type);
        type.GetProperty("Text").SetValue(extension, key);
        return extension.ProvideValue(null) as string;
    }

    static IEnumerable<(string Table, string Key, string File)> Usages()
    {
        var root = new DirectoryInfo(AppContext.BaseDirectory);
        // Climbs from the test output folder to the folder that holds the solution file.
        while (!File.Exists(Path.Combine(root.FullName, "IxroTra.slnx")))
            root = root.Parent;
        var files = new[] { "IxroTra", "IxroTra.Commons", "IxroTra.Entityframework" }
            .SelectMany(p => Directory.EnumerateFiles(Path.Combine(root.FullName, p, "src"), "*.*", SearchOption.AllDirectories))
            .Where(f => f.EndsWith(".cs") || f.EndsWith(".xaml"));

        foreach (var file in files)
        {
            var text = File.ReadAllText(file);
            var name = Path.GetRelativePath(root.FullName, file);
            if (file.EndsWith(".xaml"))
            {
                // Only prefixes bound to the extension namespace count. Each match fills just one
                // side of the alternation, so joining groups 1+3 and 2+4 picks that side:
                // {loc:Common Text='Save'} gives table "Common" and key "Save".
                foreach (Match ns in Regex.Matches(text, @"xmlns:(\w+)=""clr-namespace:IxroTra\.Strings\.XamlMarkupExtension;"))
                {
                    var p = ns.Groups[1].Value;
                    foreach (Match m in Regex.Matches(text, @"\{" + p + @":(\w+)\s+(?:Text\s*=\s*)?'?([^'},]+?)'?\s*\}|<" + p + @":(\w+)\s+Text=""([^""]+)"""))
                        yield return (Table(m.Groups[1].Value + m.Groups[3].Value), (m.Groups[2].Value + m.Groups[4].Value).Trim(), name);
                }
                continue;
            }

            // new XxxExtension { Text = "Key" } and ((BaseResourceFileExtension<XxxExtension>)x).Text = "Key"
            foreach (Match m in Regex.Matches(text, @"new (\w+Extension)\s*(?:\(\s*\))?\s*\{\s*Text\s*=\s*""([^""]+)""|BaseResourceFileExtension<(\w+)>\)\s*\w+\)\.Text\s*=\s*""([^""]+)"""))
                yield return (Table(m.Groups[1].Value + m.Groups[3].Value), m.Groups[2].Value + m.Groups[4].Value, name);

            // helpers such as GetAutomationId(string key) => new XxxExtension { Text = key }, called from the class's partial files
            foreach (Match m in Regex.Matches(text, @"new (\w+Extension)\s*\{\s*Text\s*=\s*([a-z]\w*)\s*\}|BaseResourceFileExtension<(\w+)>\)\s*\w+\)\.Text\s*=\s*([a-z]\w*)"))
            {
                var parameter = m.Groups[2].Value + m.Groups[4].Value;
                // The helper is the nearest earlier method whose string parameter has that name.
                var helper = Regex.Matches(text[..m.Index], @"(\w+)\s*\(\s*string\s+" + parameter + @"\s*\)").Last().Groups[1].Value;
                // For "Foo.xaml.cs", the pattern "Foo.*.cs" finds its partial files. A plain
                // "Foo.cs" does not match it, so the file is appended, and Distinct drops the
                // duplicate.
                var partials = Directory.EnumerateFiles(Path.GetDirectoryName(file), Path.GetFileName(file).Split('.')[0] + ".*.cs")
                    .Append(file).Distinct();
                foreach (var partial in partials)
                    foreach (Match call in Regex.Matches(File.ReadAllText(partial), @"\b" + helper + @"\(\s*""([^""]+)"""))
                        yield return (Table(m.Groups[1].Value + m.Groups[3].Value), call.Groups[1].Value, Path.GetRelativePath(root.FullName, partial));
            }

            // designer classes: XxxLocalization.Key
            foreach (Match m in Regex.Matches(text, @"\b(" + string.Join("|", Designers.Keys) + @")\.([A-Za-z_]\w*)"))
                if (m.Groups[2].Value is not ("ResourceManager" or "Culture"))
                    yield return (m.Groups[1].Value, m.Groups[2].Value, name);
        }
    }

    /// <summary>
    /// Maps both name forms to the type's name so they count as one table; an unknown name passes
    /// through unchanged, and Resolve returns null for it.
    /// </summary>
    static string Table(string extension) => Extensions.TryGetValue(extension, out var type) ? type.Name : extension;
}
