using System.Reflection;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace IxroTra.Tests.App.JobHelpers;

/// <summary>
/// Taps as a user does: finds the control in a page's visual tree (a button, or a view's gesture
/// recognizer) whose Command is the one given, checks it is shown and enabled, and fires it as
/// the platform would. Rows of a list are created from its item template, as the list's handler
/// creates them when they scroll into view.
/// </summary>
public static class UiTaps
{
    private static readonly MethodInfo SendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic);

    /// <summary>The element and everything below it: visual children, logical children, list rows created so far.</summary>
    public static IEnumerable<Element> Descendants(this Element root)
    {
        var seen = new HashSet<Element>();
        var stack = new Stack<Element>();
        stack.Push(root);
        while (stack.Count > 0)
        {
            var element = stack.Pop();
            if (!seen.Add(element)) continue;
            yield return element;
            var children = ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>()
                .Concat(((IElementController)element).LogicalChildren);
            if (element is ContentPage { Content: { } content }) children = children.Append(content);
            if (element is ContentView { Content: { } inner }) children = children.Append(inner);
            foreach (var child in children.Reverse()) stack.Push(child);
        }
    }

    /// <summary>Shown (it and every parent visible) and enabled (it and every parent).</summary>
    public static bool IsShownAndEnabled(this Element element)
    {
        for (var e = element; e is not null and not Page; e = e.Parent)
        {
            if (e is VisualElement v && (!v.IsVisible || !v.IsEnabled)) return false;
        }

        return true;
    }

    /// <summary>Finds the control under <paramref name="root"/> whose Command is <paramref name="command"/> and taps it.</summary>
    public static void TapCommand(this Element root, ICommand command, object parameter = null, bool matchParameter = false)
    {
        var found = root.Descendants().SelectMany(CommandSources)
            .Where(s => ReferenceEquals(s.Command, command) && (!matchParameter || Equals(s.Parameter, parameter)))
            .ToList();
        Assert.True(found.Count > 0, $"no control on the page runs that command{(matchParameter ? " with " + parameter : "")}");
        var shown = found.FirstOrDefault(s => s.Owner.IsShownAndEnabled());
        Assert.True(shown.Owner is not null, "the control that runs that command is hidden or disabled");
        shown.Fire();
    }

    /// <summary>Taps a view: its buttons' click, or its tap gesture recognizers, as the platform does.</summary>
    public static void Tap(this View view)
    {
        Assert.True(view.IsShownAndEnabled(), $"{view.GetType().Name} is hidden or disabled");
        if (view is IButtonController button)
        {
            button.SendClicked();
            return;
        }

        var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().Where(t => t.NumberOfTapsRequired == 1).ToList();
        Assert.True(taps.Count > 0, $"{view.GetType().Name} has no tap");
        foreach (var tap in taps) SendTapped.Invoke(tap, [view, null]);
    }

    /// <summary>Creates the row a list shows for <paramref name="item"/> (its template, bound to the item, a child of the list).</summary>
    public static View Row(this ItemsView list, object item)
    {
        var template = list.ItemTemplate;
        while (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, list);
        var content = template.CreateContent();
        var view = content as View ?? ((ViewCell)content).View;
        view.BindingContext = item;
        list.AddLogicalChild(view);
        return view;
    }

    /// <summary>The first element of type <typeparamref name="T"/> under the root that matches.</summary>
    public static T Find<T>(this Element root, Func<T, bool> match = null) where T : Element
    {
        var found = root.Descendants().OfType<T>().FirstOrDefault(e => match?.Invoke(e) ?? true);
        Assert.True(found is not null, $"no {typeof(T).Name} on the page");
        return found;
    }

    private static IEnumerable<(Element Owner, ICommand Command, object Parameter, Action Fire)> CommandSources(Element element)
    {
        switch (element)
        {
            case Button b:
                yield return (b, b.Command, b.CommandParameter, () => ((IButtonController)b).SendClicked());
                break;
            case ImageButton ib:
                yield return (ib, ib.Command, ib.CommandParameter, () => ((IButtonController)ib).SendClicked());
                break;
        }

        if (element is View view)
        {
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
            {
                yield return (view, tap.Command, tap.CommandParameter, () => SendTapped.Invoke(tap, [view, null]));
            }
        }
    }
}
