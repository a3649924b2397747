// Stand-in for Prism.Navigation's INavigationParameters / NavigationParameters (Prism.Maui, not
// served): ordered key/value parameters, built from a query string, written back as one by ToString,
// with typed reads that convert query-string text to the requested type.
using System.Collections;
using System.Globalization;
using System.Text;

namespace Prism.Navigation;

public interface INavigationParameters : IEnumerable<KeyValuePair<string, object>>
{
    object this[string key] { get; }

    int Count { get; }

    IEnumerable<string> Keys { get; }

    void Add(string key, object value);

    bool ContainsKey(string key);

    T GetValue<T>(string key);

    bool TryGetValue<T>(string key, out T value);
}

public class NavigationParameters : INavigationParameters
{
    private readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

    public NavigationParameters()
    {
    }

    /// <summary>Reads "a=1&amp;b=2", with or without a leading '?'; values stay text, unescaped.</summary>
    public NavigationParameters(string query)
    {
        if (string.IsNullOrWhiteSpace(query))
        {
            return;
        }

        var text = query.Trim();
        if (text.StartsWith('?'))
        {
            text = text.Substring(1);
        }

        foreach (var pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var separator = pair.IndexOf('=');
            var key = Uri.UnescapeDataString((separator < 0 ? pair : pair.Substring(0, separator)).Replace('+', ' '));
            var value = separator < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(separator + 1).Replace('+', ' '));
            if (key.Length > 0)
            {
                Add(key, value);
            }
        }
    }

    public object this[string key]
    {
        get
        {
            foreach (var entry in _entries)
            {
                if (string.Equals(entry.Key, key, StringComparison.Ordinal))
                {
                    return entry.Value;
                }
            }
            return null;
        }
    }

    public int Count => _entries.Count;

    public IEnumerable<string> Keys => _entries.Select(e => e.Key).ToList();

    /// <summary>Adds a parameter; a key may be added only once.</summary>
    public void Add(string key, object value)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }
        // Prism's NavigationParameters accepts a repeated key and keeps both entries. This stub
        // throws ArgumentException instead, so the query constructor also throws on a string that
        // repeats a key, such as "a=1&a=2".
        if (ContainsKey(key))
        {
            throw new ArgumentException($"An item with the key '{key}' has already been added.", nameof(key));
        }
        _entries.Add(new KeyValuePair<string, object>(key, value));
    }

    public bool ContainsKey(string key) => _entries.Any(e => string.Equals(e.Key, key, StringComparison.Ordinal));

    public T GetValue<T>(string key)
    {
        if (!ContainsKey(key))
        {
            throw new KeyNotFoundException($"No navigation parameter with key '{key}'.");
        }
        return (T)Convert(this[key], typeof(T));
    }

    public bool TryGetValue<T>(string key, out T value)
    {
        value = default;
        if (!ContainsKey(key))
        {
            return false;
        }
        try
        {
            value = (T)Convert(this[key], typeof(T));
            return true;
        }
        catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException || e is ArgumentException)
        {
            return false;
        }
    }

    /// <summary>Converts a stored value (often text from a query string) to <paramref name="type"/>.</summary>
    internal static object Convert(object value, Type type)
    {
        var target = Nullable.GetUnderlyingType(type) ?? type;
        if (value == null)
        {
            if (type.IsValueType && Nullable.GetUnderlyingType(type) == null)
            {
                throw new InvalidCastException($"A null value cannot be read as {type}.");
            }
            return null;
        }
        if (target.IsInstanceOfType(value))
        {
            return value;
        }
        if (target.IsEnum)
        {
            return value is string name ? Enum.Parse(target, name, true) : Enum.ToObject(target, value);
        }
        if (target == typeof(Guid))
        {
            return Guid.Parse(value.ToString());
        }
        if (target == typeof(DateTime) && value is string dateText)
        {
            return DateTime.Parse(dateText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }
        if (target == typeof(string))
        {
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
    }

    public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.ToList().GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>The parameters as a query string: "?a=1&amp;b=2", or empty when there are none.</summary>
    public override string ToString()
    {
        if (_entries.Count == 0)
        {
            return string.Empty;
        }

        var builder = new StringBuilder("?");
        for (var i = 0; i < _entries.Count; i++)
        {
            if (i > 0)
            {
                builder.Append('&');
            }
            var value = _entries[i].Value;
            var text = value switch
            {
                null => string.Empty,
                DateTime date => date.ToString("o", CultureInfo.InvariantCulture),
                IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
                _ => value.ToString()
            };
            builder.Append(Uri.EscapeDataString(_entries[i].Key)).Append('=').Append(Uri.EscapeDataString(text));
        }
        return builder.ToString();
    }
}
