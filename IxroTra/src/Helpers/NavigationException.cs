namespace IxroTra.Helpers;

/// <summary>
/// A navigation parameter that is missing or of the wrong type; carries the parameters received so
/// the failure can be logged with them.
/// </summary>
public class NavigationException : Exception
{
    public NavigationException(INavigationParameters recievedNavParams, string message) : base(message)
    {
        RecievedNavParams = recievedNavParams;
    }

    public INavigationParameters RecievedNavParams { get; }
}
