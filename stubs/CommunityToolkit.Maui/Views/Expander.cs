// Stand-in for CommunityToolkit.Maui's Expander (the package is not served): shows its Header, and under
// it its Content while IsExpanded; a tap on the header toggles IsExpanded and raises ExpandedChanged.
namespace CommunityToolkit.Maui.Views;

public partial class ExpandedChangedEventArgs : EventArgs
{
    public ExpandedChangedEventArgs(bool isExpanded) => IsExpanded = isExpanded;

    public bool IsExpanded { get; }
}

public partial class Expander : ContentView
{
    public static readonly BindableProperty HeaderProperty =
        BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander), propertyChanged: (b, _, n) => ((Expander)b)._headerHost.Content = (View)n);

    public static readonly BindableProperty IsExpandedProperty =
        BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay, propertyChanged: (b, _, n) => ((Expander)b).OnIsExpandedChanged((bool)n));

    private readonly ContentView _headerHost = new();
    private readonly ContentPresenter _contentPresenter = new();
    private readonly Grid _grid = new() { RowSpacing = 0 };

    public Expander()
    {
        // The header always sits in the first row and the content in the second; the toolkit's
        // Expander also has a Direction property that can put the content above the header, which
        // this stub lacks.
        _grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        _grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        _grid.Children.Add(_headerHost);
        _grid.Children.Add(_contentPresenter);
        var tap = new TapGestureRecognizer();
        tap.Tapped += (_, _) => IsExpanded = !IsExpanded;
        _headerHost.GestureRecognizers.Add(tap);
        ControlTemplate = new ControlTemplate(() => _grid);
        Grid.SetRow(_contentPresenter, 1);
        _contentPresenter.IsVisible = IsExpanded;
    }

    public View Header { get => (View)GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
    public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }

    public event EventHandler<ExpandedChangedEventArgs> ExpandedChanged;

    private void OnIsExpandedChanged(bool isExpanded)
    {
        _contentPresenter.IsVisible = isExpanded;
        ExpandedChanged?.Invoke(this, new ExpandedChangedEventArgs(isExpanded));
    }
}
