// Stand-in for CommunityToolkit.Maui's EventToCommandBehavior (the package is not served): when the
// element raises the event named EventName, Command runs. The behaviour takes the element's
// BindingContext, so its bindings resolve against the element's view model.
using System.Reflection;
using System.Windows.Input;

namespace CommunityToolkit.Maui.Behaviors;

public partial class EventToCommandBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty EventNameProperty =
        BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), propertyChanged: (b, _, _) => ((EventToCommandBehavior)b).Resubscribe());

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

    private static readonly MethodInfo HandlerMethod = typeof(EventToCommandBehavior).GetMethod(nameof(OnTriggerHandled), BindingFlags.Instance | BindingFlags.NonPublic);
    private VisualElement _element;
    private EventInfo _event;
    private Delegate _handler;

    public string EventName { get => (string)GetValue(EventNameProperty); set => SetValue(EventNameProperty, value); }
    public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        _element = bindable;
        BindingContext = bindable.BindingContext;
        bindable.BindingContextChanged += OnElementBindingContextChanged;
        Resubscribe();
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        Unsubscribe();
        bindable.BindingContextChanged -= OnElementBindingContextChanged;
        BindingContext = null;
        _element = null;
        base.OnDetachingFrom(bindable);
    }

    private void OnElementBindingContextChanged(object sender, EventArgs e) => BindingContext = _element?.BindingContext;

    private void Resubscribe()
    {
        Unsubscribe();
        if (_element == null || string.IsNullOrWhiteSpace(EventName))
            return;
        _event = _element.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event named '{EventName}' on {_element.GetType().Name}.");
        _handler = HandlerMethod.CreateDelegate(_event.EventHandlerType, this);
        _event.AddEventHandler(_element, _handler);
    }

    private void Unsubscribe()
    {
        if (_event != null && _handler != null && _element != null)
            _event.RemoveEventHandler(_element, _handler);
        _event = null;
        _handler = null;
    }

    private void OnTriggerHandled(object sender, object eventArgs)
    {
        // This stub always passes null to CanExecute and Execute. The toolkit's behavior passes
        // CommandParameter, or else the event args.
        if (Command?.CanExecute(null) == true)
            Command.Execute(null);
    }
}
