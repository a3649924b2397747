/*
 * A content view that shows a filter title and a summary of the chosen items, and passes taps on
 * to bound commands. Changes to Title and to CurrentSelections both go through
 * UpdateSelectionState, which switches between the chevron and the clear button and rebuilds the
 * label text. The control never edits the selections itself. Its tap handlers only run the bound
 * open and clear commands, so the owner must assign a new CurrentSelections list for the display
 * to change.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using IxroTra.Commons.Constants;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.CustomControls;

public partial class MultiItemFilterSelector : ContentView
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(MultiItemFilterSelector),
        propertyChanged: (bindable, oldvalue, newvalue) => (bindable as MultiItemFilterSelector)?.UpdateSelectionState());

    /// <summary>
    /// The change callback runs only when a different list instance is assigned, so adding items to
    /// the current list does not refresh the label.
    /// </summary>
    public static readonly BindableProperty CurrentSelectionsProperty =
        BindableProperty.Create(
            nameof(CurrentSelections),
            typeof(List<string>),
            typeof(MultiItemFilterSelector),
            new List<string>(),
            propertyChanged: OnCurrentSelectionsChanged);

    public static readonly BindableProperty OpenItemSelectionCommandProperty =
        BindableProperty.Create(
            nameof(OpenItemSelectionCommand),
            typeof(ICommand),
            typeof(MultiItemFilterSelector));

    public static readonly BindableProperty ClearItemSelectionsCommandProperty =
        BindableProperty.Create(
            nameof(ClearItemSelectionsCommand),
            typeof(ICommand),
            typeof(MultiItemFilterSelector));

    /// <summary>
    /// Caps how many selections are named in the label. A value of zero or less shows only the
    /// title.
    /// </summary>
    public static readonly BindableProperty MaxSelectionDisplayCountProperty =
        BindableProperty.Create(
            nameof(MaxSelectionDisplayCount),
            typeof(int),
            typeof(MultiItemFilterSelector),
            2); // Default to showing 2 selections

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public List<string> CurrentSelections
    {
        get => (List<string>)GetValue(CurrentSelectionsProperty);
        set => SetValue(CurrentSelectionsProperty, value);
    }

    public ICommand OpenItemSelectionCommand
    {
        get => (ICommand)GetValue(OpenItemSelectionCommandProperty);
        set => SetValue(OpenItemSelectionCommandProperty, value);
    }

    public ICommand ClearItemSelectionsCommand
    {
        get => (ICommand)GetValue(ClearItemSelectionsCommandProperty);
        set => SetValue(ClearItemSelectionsCommandProperty, value);
    }

    public int MaxSelectionDisplayCount
    {
        get => (int)GetValue(MaxSelectionDisplayCountProperty);
        set => SetValue(MaxSelectionDisplayCountProperty, value);
    }

    public MultiItemFilterSelector()
    {
        InitializeComponent();
        // The label text is rebuilt when CurrentSelections or Title changes.
        FilterTitle.Text = Title;
        ClearButtonLayout.IsVisible = false; // Hide the clear button and layout initially
        ClearButton.IsVisible = false;
    }

    private void OnItemSelectionTapped(object? sender, EventArgs e)
    {
        // The command gets a null parameter, and if no command is bound the tap does nothing.
        OpenItemSelectionCommand?.Execute(null);
    }

    private void OnClearSelections(object? sender, EventArgs e)
    {
        ClearItemSelectionsCommand?.Execute(null);
    }

    private static void OnCurrentSelectionsChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        // This method is called when CurrentSelections changes.
        if (bindable is not MultiItemFilterSelector selector)
            return;

        selector.UpdateSelectionState();
    }

    /// <summary>
    /// An empty or null list shows the chevron and the plain title. Any selections instead show the
    /// clear button and a summary built from Title, the first items and the total count.
    /// </summary>
    private void UpdateSelectionState()
    {
        // Check if CurrentSelections is null or empty.
        if (CurrentSelections == null || !CurrentSelections.Any())
        {
            // Hide the clear button layout and clear button.
            ClearButtonLayout.IsVisible = false;
            ClearButton.IsVisible = false;
            ChevronImage.IsVisible = true;
            FilterTitle.Text = Title;
            return;
        }

        // The clear button and its layout replace the chevron while anything is selected.
        ClearButtonLayout.IsVisible = true;
        ClearButton.IsVisible = true;
        ChevronImage.IsVisible = false;

        // Configure the max number of items to show before ellipsis
        if (MaxSelectionDisplayCount > 0)
        {
            // First selection always displays
            var display = Title + ": " + CurrentSelections[0];

            // Add ", " + additional Selections based on MaxSelectionDisplayCount
            for (int i = 1; i < MaxSelectionDisplayCount && i < CurrentSelections.Count; i++)
            {
                // Appends items up to MaxSelectionDisplayCount or the list length, whichever is
                // smaller. With Title "Type", selections A, B, C and the default of 2, this gives
                // "Type: A, B".
                display += ", " + CurrentSelections[i];
            }

            if (CurrentSelections.Count > 1)
            {
                // Added whenever there is more than one selection, even if every item is already
                // shown. Three items give "Type: A, B... (3)", and two items give "Type: A, B...
                // (2)".
                display += $"... ({CurrentSelections.Count})";
            }

            FilterTitle.Text = display;
        }
        else
        {
            // Here the label keeps the plain title while the clear button stays visible.
            FilterTitle.Text = Title;
        }
    }
}
