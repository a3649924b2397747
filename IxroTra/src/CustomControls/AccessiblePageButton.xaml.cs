/*
 * A reusable tile showing an icon, a label, a summary line and an error icon, each driven by a
 * bindable property on the control itself. The constructor binds the named XAML children to those
 * properties, so a page setting or binding a property updates the matching child. The command and
 * its string parameter are stored as two-way bindable properties for the markup to use.
 */
using Prism.Commands;

namespace IxroTra.CustomControls;

public partial class AccessiblePageButton : ContentView
{
    public static readonly BindableProperty IconFilePathProperty =
        BindableProperty.Create(nameof(IconFilePath), typeof(string), typeof(AccessiblePageButton));

    public static readonly BindableProperty ItemLabelTextProperty =
        BindableProperty.Create(nameof(ItemLabelText), typeof(string), typeof(AccessiblePageButton));

    public static readonly BindableProperty ItemSummaryTextProperty =
        BindableProperty.Create(nameof(ItemSummaryText), typeof(string), typeof(AccessiblePageButton));

    /// <summary>
    /// Two-way mode lets a value assigned inside the control flow back to the bound source.
    /// </summary>
    public static readonly BindableProperty TileTappedCommandProperty =
        BindableProperty.Create(nameof(TileTappedCommand), typeof(DelegateCommand<string>), typeof(AccessiblePageButton), default(DelegateCommand<string>), BindingMode.TwoWay);

    public static readonly BindableProperty TileSelectedCommandParameterProperty =
        BindableProperty.Create(nameof(TileSelectedCommandParameter), typeof(string), typeof(AccessiblePageButton), default(string), BindingMode.TwoWay);

    /// <summary>
    /// Defaults to false, so the error icon stays hidden until a caller sets it.
    /// </summary>
    public static readonly BindableProperty IsErrorExistProperty =
        BindableProperty.Create(nameof(IsErrorExist), typeof(bool), typeof(AccessiblePageButton), defaultValue: false);

    public AccessiblePageButton()
    {
        // Must run before the bindings below, because it creates ItemIcon, ItemLabel, ItemSummary
        // and ErrorIcon; without it those fields would still be null.
        InitializeComponent();
        // Setting source to this makes the path resolve against this control, not against the
        // inherited BindingContext.
        ItemIcon.SetBinding(Image.SourceProperty, new Binding(nameof(IconFilePath), source: this));
        ItemLabel.SetBinding(Label.TextProperty, new Binding(nameof(ItemLabelText), source: this));
        ItemSummary.SetBinding(Label.TextProperty, new Binding(nameof(ItemSummaryText), source: this));
        // The error icon's visibility follows IsErrorExist directly.
        ErrorIcon.SetBinding(IsVisibleProperty, new Binding(nameof(IsErrorExist), source: this));
    }

    public DelegateCommand<string> TileTappedCommand
    {
        get { return (DelegateCommand<string>)GetValue(TileTappedCommandProperty); }
        set { SetValue(TileTappedCommandProperty, value); }
    }

    public string TileSelectedCommandParameter
    {
        get { return (string)GetValue(TileSelectedCommandParameterProperty); }
        set { SetValue(TileSelectedCommandParameterProperty, value); }
    }

    public string IconFilePath
    {
        get { return (string)GetValue(IconFilePathProperty); }
        set { SetValue(IconFilePathProperty, value); }
    }

    public string ItemLabelText
    {
        get { return (string)GetValue(ItemLabelTextProperty); }
        set { SetValue(ItemLabelTextProperty, value); }
    }

    public string ItemSummaryText
    {
        get { return (string)GetValue(ItemSummaryTextProperty); }
        set { SetValue(ItemSummaryTextProperty, value); }
    }

    public bool IsErrorExist
    {
        get { return (bool)GetValue(IsErrorExistProperty); }
        set { SetValue(IsErrorExistProperty, value); }
    }
}
