// Stand-in for Prism.Commands (Prism.Maui, not served): ICommands over delegates with an optional
// can-execute check, RaiseCanExecuteChanged, and ObservesCanExecute.
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Prism.Commands;

public abstract class DelegateCommandBase : ICommand
{
    private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;
    private readonly List<(INotifyPropertyChanged Owner, PropertyChangedEventHandler Handler)> _observed = new();

    public event EventHandler CanExecuteChanged;

    /// <summary>Tells command sources to ask CanExecute again (on the creating thread's context when
    /// raised from another).</summary>
    public void RaiseCanExecuteChanged()
    {
        var handler = CanExecuteChanged;
        if (handler == null)
        {
            return;
        }
        if (_synchronizationContext != null && _synchronizationContext != SynchronizationContext.Current)
        {
            _synchronizationContext.Post(_ => handler(this, EventArgs.Empty), null);
        }
        else
        {
            handler(this, EventArgs.Empty);
        }
    }

    /// <summary>Raises CanExecuteChanged whenever the property the expression reads changes on its owner.</summary>
    protected void ObserveProperty(LambdaExpression propertyExpression)
    {
        // This stub watches only the last property of the expression, on an owner read once here,
        // and accepts the same property twice. Prism follows each property along a chain such as
        // () => Model.IsValid as the owners change, and throws when a property is observed again.
        if (propertyExpression.Body is not MemberExpression member)
        {
            throw new ArgumentException("The expression must read a property, like () => IsEnabled.", nameof(propertyExpression));
        }

        var owner = member.Expression == null ? null : Expression.Lambda(member.Expression).Compile().DynamicInvoke();
        if (owner is INotifyPropertyChanged notifying)
        {
            var name = member.Member.Name;
            PropertyChangedEventHandler handler = (_, e) =>
            {
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                {
                    RaiseCanExecuteChanged();
                }
            };
            notifying.PropertyChanged += handler;
            _observed.Add((notifying, handler));
        }
    }

    bool ICommand.CanExecute(object parameter) => CanExecute(parameter);

    void ICommand.Execute(object parameter) => Execute(parameter);

    protected abstract bool CanExecute(object parameter);

    protected abstract void Execute(object parameter);
}

public class DelegateCommand : DelegateCommandBase
{
    private readonly Action _executeMethod;
    private Func<bool> _canExecuteMethod;

    public DelegateCommand(Action executeMethod) : this(executeMethod, () => true)
    {
    }

    public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
    {
        _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
        _canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
    }

    public void Execute() => _executeMethod();

    public bool CanExecute() => _canExecuteMethod();

    /// <summary>Uses the boolean property as the can-execute check and re-asks when it changes.</summary>
    public DelegateCommand ObservesCanExecute(Expression<Func<bool>> canExecuteExpression)
    {
        _canExecuteMethod = canExecuteExpression.Compile();
        ObserveProperty(canExecuteExpression);
        return this;
    }

    protected override bool CanExecute(object parameter) => CanExecute();

    protected override void Execute(object parameter) => Execute();
}

public class DelegateCommand<T> : DelegateCommandBase
{
    private readonly Action<T> _executeMethod;
    private Func<T, bool> _canExecuteMethod;

    public DelegateCommand(Action<T> executeMethod) : this(executeMethod, _ => true)
    {
    }

    /// <summary>
    /// This stub puts no check on T, and a null parameter becomes default(T). Prism's constructor
    /// throws InvalidCastException when T is a value type that is not nullable.
    /// </summary>
    public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
    {
        _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
        _canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
    }

    public void Execute(T parameter) => _executeMethod(parameter);

    public bool CanExecute(T parameter) => _canExecuteMethod(parameter);

    /// <summary>Uses the boolean property as the can-execute check and re-asks when it changes.</summary>
    public DelegateCommand<T> ObservesCanExecute(Expression<Func<bool>> canExecuteExpression)
    {
        var canExecute = canExecuteExpression.Compile();
        _canExecuteMethod = _ => canExecute();
        ObserveProperty(canExecuteExpression);
        return this;
    }

    protected override bool CanExecute(object parameter) => CanExecute(Cast(parameter));

    protected override void Execute(object parameter) => Execute(Cast(parameter));

    private static T Cast(object parameter) => parameter == null ? default : (T)parameter;
}
