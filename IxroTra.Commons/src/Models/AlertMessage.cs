/*
 * Pairs an optional title with an optional message; either may stay null.
 */
namespace IxroTra.Commons.Models;

public class AlertMessage
{
    public string? Title { get; set; }
    public string? Message { get; set; }

    public AlertMessage(string? title, string? message)
    {
        Title = title;
        Message = message;
    }
}
