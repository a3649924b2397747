namespace IxroTra.CustomControls;

/// <summary>
/// Takes the focus (and so the keyboard) off a search bar when its search button is pressed.
/// </summary>
public class SearchBarUnfocusBehavior : Behavior<SearchBar>
{
    protected override void OnAttachedTo(SearchBar bindable)
    {
        base.OnAttachedTo(bindable);
        bindable.SearchButtonPressed += OnSearchButtonPressed;
    }

    protected override void OnDetachingFrom(SearchBar bindable)
    {
        bindable.SearchButtonPressed -= OnSearchButtonPressed;
        base.OnDetachingFrom(bindable);
    }

    private static void OnSearchButtonPressed(object sender, EventArgs e)
    {
        (sender as SearchBar)?.Unfocus();
    }
}
