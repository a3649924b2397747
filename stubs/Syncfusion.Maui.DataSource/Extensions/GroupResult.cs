// Stand-in for Syncfusion.Maui.DataSource.Extensions' GroupResult (the package is not served): one group
// of a DataSource, with its key, its records and, when grouped on more levels, its sub-groups.
using System.Collections;

namespace Syncfusion.Maui.DataSource.Extensions;

public partial class GroupResult
{
    private readonly Syncfusion.Maui.DataSource.DataSource _owner;
    private readonly List<object> _records = new();
    private List<GroupResult> _subGroups = new();
    private bool _isExpand = true;

    internal GroupResult(object key, int level, GroupResult parent, Syncfusion.Maui.DataSource.DataSource owner)
    {
        Key = key;
        Level = level;
        Parent = parent;
        _owner = owner;
    }

    /// <summary>The value the group's records share.</summary>
    public object Key { get; }

    /// <summary>1 for a top-level group.</summary>
    public int Level { get; }

    public GroupResult Parent { get; }

    /// <summary>The group's records (all of them, also those in sub-groups).</summary>
    public IEnumerable Items => _records;

    public int Count => _records.Count;

    public IList<GroupResult> SubGroups => _subGroups.AsReadOnly();

    /// <summary>Whether the group's records are shown under its header.</summary>
    public bool IsExpand
    {
        get => _isExpand;
        set
        {
            if (_isExpand == value)
                return;
            _isExpand = value;
            _owner?.RefreshDisplayItems();
        }
    }

    internal List<object> Records => _records;

    internal void AddRecord(object record) => _records.Add(record);

    internal void SetSubGroups(List<GroupResult> subGroups) => _subGroups = subGroups;

    public override string ToString() => Key?.ToString() ?? string.Empty;
}
