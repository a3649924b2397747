// Stand-in for Prism.Behaviors.EventToCommandBehavior (Prism.Maui, not served): runs a command when
// the attached element raises the named event, passing the event's arguments; takes the element's
// binding context so the command binds to the page's view model.
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace Prism.Behaviors;

public class EventToCommandBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty EventNameProperty =
        BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null,
            propertyChanged: (bindable, _, _) => ((EventToCommandBehavior)bindable).Hook());

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

    private BindableObject _associatedObject;
    private EventInfo _hookedEvent;
    private Delegate _handler;

    public string EventName
    {
        get => (string)GetValue(EventNameProperty);
        set => SetValue(EventNameProperty, value);
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        _associatedObject = bindable;
        BindingContext = bindable.BindingContext;
        bindable.BindingContextChanged += OnAssociatedBindingContextChanged;
        Hook();
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        Unhook();
        bindable.BindingContextChanged -= OnAssociatedBindingContextChanged;
        _associatedObject = null;
        base.OnDetachingFrom(bindable);
    }

    private void OnAssociatedBindingContextChanged(object sender, EventArgs e)
    {
        BindingContext = _associatedObject?.BindingContext;
    }

    private void Hook()
    {
        Unhook();
        if (_associatedObject == null || string.IsNullOrEmpty(EventName))
        {
            return;
        }

        var eventInfo = _associatedObject.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException($"{_associatedObject.GetType().Name} has no event named '{EventName}'.");

        // A handler of the event's own delegate type that forwards (sender, args) to OnEventRaised.
        var invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
        var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
        var argument = parameters.Length > 1 ? (Expression)Expression.Convert(parameters[1], typeof(object)) : Expression.Constant(null);
        var body = Expression.Call(Expression.Constant(this), typeof(EventToCommandBehavior).GetMethod(nameof(OnEventRaised), BindingFlags.NonPublic | BindingFlags.Instance), argument);
        _handler = Expression.Lambda(eventInfo.EventHandlerType, body, parameters).Compile();
        eventInfo.AddEventHandler(_associatedObject, _handler);
        _hookedEvent = eventInfo;
    }

    private void Unhook()
    {
        if (_hookedEvent != null && _associatedObject != null)
        {
            _hookedEvent.RemoveEventHandler(_associatedObject, _handler);
        }
        _hookedEvent = null;
        _handler = null;
    }

    /// <summary>
    /// In this stub the command gets the event's arguments, or null for an event whose delegate
    /// takes one parameter. Prism's behaviour also has CommandParameter, EventArgsParameterPath and
    /// EventArgsConverter properties that choose what the command receives.
    /// </summary>
    private void OnEventRaised(object eventArgs)
    {
        var command = Command;
        if (command != null && command.CanExecute(eventArgs))
        {
            command.Execute(eventArgs);
        }
    }
}
