// Stand-in for Syncfusion.Maui.DataSource's DataSource (the package is not served): it filters, sorts
// and groups a source collection into Items (the records left), Groups and DisplayItems (group
// headers followed by their records), and refreshes them when the source collection, or with
// LiveDataUpdateMode.AllowDataShaping a record's property, changes.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using Syncfusion.Maui.DataSource.Extensions;

namespace Syncfusion.Maui.DataSource;

public enum ListSortDirection
{
    Ascending,
    Descending,
}

/// <summary>How the view follows changes made to the records themselves.</summary>
public enum LiveDataUpdateMode
{
    Default,
    AllowDataShaping,
    AllowSummaryUpdate,
}

/// <summary>A comparer that can be told its direction.</summary>
public partial interface ISortDirection
{
    ListSortDirection SortDirection { get; set; }
}

/// <summary>Groups records by the value of a property, groups ordered by Comparer.</summary>
public partial class GroupDescriptor : BindableObject
{
    public static readonly BindableProperty PropertyNameProperty =
        BindableProperty.Create(nameof(PropertyName), typeof(string), typeof(GroupDescriptor));

    public static readonly BindableProperty ComparerProperty =
        BindableProperty.Create(nameof(Comparer), typeof(IComparer<GroupResult>), typeof(GroupDescriptor));

    public string PropertyName
    {
        get => (string)GetValue(PropertyNameProperty);
        set => SetValue(PropertyNameProperty, value);
    }

    public IComparer<GroupResult> Comparer
    {
        get => (IComparer<GroupResult>)GetValue(ComparerProperty);
        set => SetValue(ComparerProperty, value);
    }
}

/// <summary>Sorts records in ascending order of a property's value, or with Comparer over the records themselves.</summary>
public partial class SortDescriptor : BindableObject
{
    public static readonly BindableProperty PropertyNameProperty =
        BindableProperty.Create(nameof(PropertyName), typeof(string), typeof(SortDescriptor));

    public static readonly BindableProperty ComparerProperty =
        BindableProperty.Create(nameof(Comparer), typeof(IComparer<object>), typeof(SortDescriptor));

    public string PropertyName
    {
        get => (string)GetValue(PropertyNameProperty);
        set => SetValue(PropertyNameProperty, value);
    }

    public IComparer<object> Comparer
    {
        get => (IComparer<object>)GetValue(ComparerProperty);
        set => SetValue(ComparerProperty, value);
    }
}

public partial class DataSource : BindableObject
{
    private IEnumerable _source;
    private readonly List<INotifyPropertyChanged> _watchedRecords = new();
    private Predicate<object> _filter;
    private List<object> _items = new();
    private List<GroupResult> _groups = new();
    private List<object> _displayItems = new();

    public DataSource()
    {
        GroupDescriptors = new ObservableCollection<GroupDescriptor>();
        SortDescriptors = new ObservableCollection<SortDescriptor>();
        GroupDescriptors.CollectionChanged += (_, _) => Refresh();
        SortDescriptors.CollectionChanged += (_, _) => Refresh();
    }

    public ObservableCollection<GroupDescriptor> GroupDescriptors { get; }
    public ObservableCollection<SortDescriptor> SortDescriptors { get; }
    public LiveDataUpdateMode LiveDataUpdateMode { get; set; }

    /// <summary>The records the view shows: the source, filtered and sorted.</summary>
    public IList<object> Items => _items.AsReadOnly();

    /// <summary>The top-level groups, in order; empty when nothing groups.</summary>
    public IList<GroupResult> Groups => _groups.AsReadOnly();

    /// <summary>What a list shows, in order: each group header followed by its records (or just the records).</summary>
    public IList<object> DisplayItems => _displayItems.AsReadOnly();

    /// <summary>Keeps a record when it returns true; applied by RefreshFilter.</summary>
    public Predicate<object> Filter
    {
        get => _filter;
        set => _filter = value;
    }

    /// <summary>The collection the records come from.</summary>
    public IEnumerable Source
    {
        get => _source;
        set
        {
            if (ReferenceEquals(_source, value))
                return;
            if (_source is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= OnSourceCollectionChanged;
            _source = value;
            if (_source is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += OnSourceCollectionChanged;
            Refresh();
        }
    }

    /// <summary>Raised after the filter is applied again.</summary>
    public event NotifyCollectionChangedEventHandler FilterChanged;

    /// <summary>Raised after the source collection changed and the view was rebuilt.</summary>
    public event NotifyCollectionChangedEventHandler SourceCollectionChanged;

    /// <summary>Raised when a record's property changed (LiveDataUpdateMode.AllowDataShaping).</summary>
    public event PropertyChangedEventHandler SourcePropertyChanged;

    /// <summary>Raised after Items, Groups and DisplayItems were rebuilt.</summary>
    public event EventHandler ViewChanged;

    /// <summary>Applies Filter again and rebuilds the view.</summary>
    public void RefreshFilter()
    {
        Refresh();
        FilterChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    /// <summary>Rebuilds Items, Groups and DisplayItems from Source.</summary>
    public void Refresh()
    {
        WatchRecords();
        var records = (_source?.Cast<object>() ?? Enumerable.Empty<object>())
            .Where(r => _filter == null || _filter(r))
            .ToList();
        records = Sort(records);
        _items = records;

        _groups = GroupDescriptors.Count == 0 ? new List<GroupResult>() : Group(records, 0, null);
        _displayItems = new List<object>();
        if (_groups.Count == 0)
            _displayItems.AddRange(records);
        else
            foreach (var group in _groups)
                AddDisplayItems(group);

        ViewChanged?.Invoke(this, EventArgs.Empty);
    }

    private void AddDisplayItems(GroupResult group)
    {
        _displayItems.Add(group);
        if (!group.IsExpand)
            return;
        if (group.SubGroups.Count > 0)
            foreach (var sub in group.SubGroups)
                AddDisplayItems(sub);
        else
            _displayItems.AddRange(group.Items.Cast<object>());
    }

    /// <summary>Rebuilds DisplayItems after a group was expanded or collapsed.</summary>
    internal void RefreshDisplayItems()
    {
        _displayItems = new List<object>();
        if (_groups.Count == 0)
            _displayItems.AddRange(_items);
        else
            foreach (var group in _groups)
                AddDisplayItems(group);
        ViewChanged?.Invoke(this, EventArgs.Empty);
    }

    private List<object> Sort(List<object> records)
    {
        if (SortDescriptors.Count == 0)
            return records;
        IOrderedEnumerable<object> ordered = null;
        foreach (var descriptor in SortDescriptors)
        {
            var comparer = descriptor.Comparer != null
                ? Comparer<object>.Create((x, y) => descriptor.Comparer.Compare(x, y))
                : Comparer<object>.Create((x, y) => Comparer<object>.Default.Compare(GetValue(x, descriptor.PropertyName), GetValue(y, descriptor.PropertyName)));
            // A custom comparer is given the records themselves and sorts in its own direction.
            Func<object, object> key = r => r;
            ordered = ordered == null ? records.OrderBy(key, comparer) : ordered.ThenBy(key, comparer);
        }
        return ordered.ToList();
    }

    private List<GroupResult> Group(List<object> records, int level, GroupResult parent)
    {
        var descriptor = GroupDescriptors[level];
        var groups = new List<GroupResult>();
        var byKey = new Dictionary<object, GroupResult>();
        GroupResult nullGroup = null;
        foreach (var record in records)
        {
            var key = GetValue(record, descriptor.PropertyName);
            GroupResult group;
            if (key == null)
                group = nullGroup ??= Add(null);
            else if (!byKey.TryGetValue(key, out group))
                byKey[key] = group = Add(key);
            group.AddRecord(record);
        }
        if (descriptor.Comparer != null)
            groups = groups.OrderBy(g => g, descriptor.Comparer).ToList();
        if (level + 1 < GroupDescriptors.Count)
            foreach (var group in groups)
                group.SetSubGroups(Group(group.Records, level + 1, group));
        return groups;

        GroupResult Add(object key)
        {
            var group = new GroupResult(key, level + 1, parent, this);
            groups.Add(group);
            return group;
        }
    }

    internal static object GetValue(object record, string propertyPath)
    {
        if (record == null || string.IsNullOrEmpty(propertyPath))
            return record;
        var value = record;
        foreach (var name in propertyPath.Split('.'))
        {
            if (value == null)
                return null;
            var property = value.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property == null)
                return null;
            value = property.GetValue(value);
        }
        return value;
    }

    private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        Refresh();
        SourceCollectionChanged?.Invoke(this, e);
    }

    private void WatchRecords()
    {
        foreach (var record in _watchedRecords)
            record.PropertyChanged -= OnRecordPropertyChanged;
        _watchedRecords.Clear();
        if (LiveDataUpdateMode != LiveDataUpdateMode.AllowDataShaping || _source == null)
            return;
        foreach (var record in _source.OfType<INotifyPropertyChanged>())
        {
            record.PropertyChanged += OnRecordPropertyChanged;
            _watchedRecords.Add(record);
        }
    }

    private void OnRecordPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        SourcePropertyChanged?.Invoke(sender, e);
        var shapes = GroupDescriptors.Any(d => d.PropertyName == e.PropertyName)
            || SortDescriptors.Any(d => d.PropertyName == e.PropertyName || d.Comparer != null);
        if (shapes)
            Refresh();
    }
}
