/*
 * Provides a sort chooser whose state lives in bindable properties, so a page can bind to the
 * active option, its direction, whether the chooser is open and which options appear. Each
 * option's tap handler passes its option to ChangeSort, which closes the chooser, updates the
 * option and direction, forces a layout pass and then runs the bound SortCommand. Tapping the
 * background only closes the chooser. The five Show properties default to true, while the others
 * start at their type defaults, so IsPickingSort and IsDescendingSort start false and SortCommand
 * null.
 */
using System.Windows.Input;
using IxroTra.Commons.Enums;

namespace IxroTra.CustomControls;

public partial class SortPicker : ContentView
{
    /// <summary>
    /// The host sets this true to open the chooser; the control itself only sets it back to false,
    /// on a background tap and on every choice.
    /// </summary>
    public static readonly BindableProperty IsPickingSortProperty =

        BindableProperty.Create(
            nameof(IsPickingSort),
            typeof(bool),
            typeof(SortPicker));

    /// <summary>
    /// True means descending; ChangeSort flips it when the active option is tapped again and
    /// otherwise resets it from the new option.
    /// </summary>
    public static readonly BindableProperty IsDescendingSortProperty =

        BindableProperty.Create(
            nameof(IsDescendingSort),
            typeof(bool),
            typeof(SortPicker));

    public static readonly BindableProperty CurrentSortProperty =

        BindableProperty.Create(
            nameof(CurrentSort),
            typeof(SortOption),
            typeof(SortPicker));

    public static readonly BindableProperty SortCommandProperty =

        BindableProperty.Create(
            nameof(SortCommand),
            typeof(ICommand),
            typeof(SortPicker));

    /// <summary>
    /// Defaulting to true keeps this option visible unless the host turns it off; the four Show
    /// properties below share that default.
    /// </summary>
    public static readonly BindableProperty ShowStartDateTimeProperty =

        BindableProperty.Create(
            nameof(ShowStartDateTime),
            typeof(bool),
            typeof(SortPicker),
            true);

    public static readonly BindableProperty ShowPriorityProperty =

        BindableProperty.Create(
            nameof(ShowPriority),
            typeof(bool),
            typeof(SortPicker),
            true);

    public static readonly BindableProperty ShowSiteNameProperty =

        BindableProperty.Create(
            nameof(ShowSiteName),
            typeof(bool),
            typeof(SortPicker),
            true);

    public static readonly BindableProperty ShowWorkOrderNumberProperty =

        BindableProperty.Create(
            nameof(ShowWorkOrderNumber),
            typeof(bool),
            typeof(SortPicker),
            true);

    public static readonly BindableProperty ShowLastWorkedProperty =

        BindableProperty.Create(
            nameof(ShowLastWorked),
            typeof(bool),
            typeof(SortPicker),
            true);

    public SortPicker()
    {
        InitializeComponent();
    }

    public bool IsPickingSort
    {
        get => (bool)GetValue(IsPickingSortProperty);
        set => SetValue(IsPickingSortProperty, value);
    }

    public bool IsDescendingSort
    {
        get => (bool)GetValue(IsDescendingSortProperty);
        set => SetValue(IsDescendingSortProperty, value);
    }

    public SortOption CurrentSort
    {
        get => (SortOption)GetValue(CurrentSortProperty);
        set => SetValue(CurrentSortProperty, value);
    }

    public ICommand SortCommand
    {
        get => (ICommand)GetValue(SortCommandProperty);
        set => SetValue(SortCommandProperty, value);
    }

    public bool ShowStartDateTime
    {
        get => (bool)GetValue(ShowStartDateTimeProperty);
        set => SetValue(ShowStartDateTimeProperty, value);
    }

    public bool ShowPriority
    {
        get => (bool)GetValue(ShowPriorityProperty);
        set => SetValue(ShowPriorityProperty, value);
    }

    public bool ShowSiteName
    {
        get => (bool)GetValue(ShowSiteNameProperty);
        set => SetValue(ShowSiteNameProperty, value);
    }

    public bool ShowWorkOrderNumber
    {
        get => (bool)GetValue(ShowWorkOrderNumberProperty);
        set => SetValue(ShowWorkOrderNumberProperty, value);
    }

    public bool ShowLastWorked
    {
        get => (bool)GetValue(ShowLastWorkedProperty);
        set => SetValue(ShowLastWorkedProperty, value);
    }

    /// <summary>
    /// Closes the chooser without touching CurrentSort or IsDescendingSort and without running
    /// SortCommand, so backing out never re-sorts.
    /// </summary>
    private void BackgroundTapped(object sender, EventArgs e)
    {
        IsPickingSort = false;
    }

    /// <summary>
    /// Example: from Priority descending, tapping Priority gives Priority ascending; tapping
    /// StartDateTime then gives StartDateTime ascending, and tapping SiteName after that gives
    /// SiteName descending.
    /// </summary>
    private async Task ChangeSort(SortOption newSort)
    {
        IsPickingSort = false;

        // If we are already sorting by the given sort option, we are actually changing the sort direction.
        if (CurrentSort == newSort)
            IsDescendingSort = !IsDescendingSort;
        else
        {
            CurrentSort = newSort;
            
            // All sort options initially show the records in descending order except for start date time.
            IsDescendingSort = CurrentSort != SortOption.StartDateTime;
        }

        sortPicker.ForceLayout();
        
        // Runs last with a null parameter, so any consumer must read CurrentSort and
        // IsDescendingSort, which already hold the new values; with no command bound, only the
        // control's own state changes.
        SortCommand?.Execute(null);
    }

    /// <summary>
    /// The five tap handlers differ only in the SortOption they pass to ChangeSort.
    /// </summary>
    private async void OnPriorityTapped(object sender, EventArgs e)
    {
        await ChangeSort(SortOption.Priority);
    }

    private async void OnSiteNameTapped(object sender, EventArgs e)
    {
        await ChangeSort(SortOption.SiteName);
    }

    private async void OnStartDateTimeTapped(object sender, EventArgs e)
    {
        await ChangeSort(SortOption.StartDateTime);
    }

    private async void OnWorkOrderNumberTapped(object sender, EventArgs e)
    {
        await ChangeSort(SortOption.WorkOrderNumber);
    }

    private async void OnLastWorkedTapped(object sender, EventArgs e)
    {
        await ChangeSort(SortOption.LastWorked);
    }
}
