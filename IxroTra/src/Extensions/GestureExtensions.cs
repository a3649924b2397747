namespace IxroTra.Extensions;

/// <summary>
/// Touch helpers the list pages use.
/// </summary>
public static class GestureExtensions
{
    /// <summary>
    /// Takes the focus off whatever input of the current page has it, which closes the soft
    /// keyboard (called while the user scrolls a list).
    /// </summary>
    public static void DismissKeyboardAutomatically()
    {
        var page = Application.Current?.Windows.FirstOrDefault()?.Page;
        if (page is null)
        {
            return;
        }

        foreach (var input in Descendants(page).OfType<InputView>().Where(i => i.IsFocused))
        {
            input.Unfocus();
        }
    }

    /// <summary>
    /// Gives a view a short fade when tapped, so the tap is seen.
    /// </summary>
    public static void AddClickAnimation(this View view)
    {
        if (view is null)
        {
            return;
        }

        var tap = new TapGestureRecognizer();
        tap.Tapped += async (_, _) =>
        {
            await view.FadeTo(0.5, 75);
            await view.FadeTo(1, 75);
        };
        view.GestureRecognizers.Add(tap);
    }

    private static IEnumerable<Element> Descendants(Element element)
    {
        // A page shown inside navigation or a flyout is reached through its current page.
        var current = element switch
        {
            NavigationPage navigationPage => navigationPage.CurrentPage,
            FlyoutPage flyoutPage => flyoutPage.Detail,
            _ => element,
        };
        if (current is null)
        {
            yield break;
        }

        if (!ReferenceEquals(current, element))
        {
            foreach (var child in Descendants(current))
            {
                yield return child;
            }

            yield break;
        }

        foreach (var child in ((IElementController)element).LogicalChildren)
        {
            yield return child;
            foreach (var descendant in Descendants(child))
            {
                yield return descendant;
            }
        }
    }
}
