/*
 * Contract for reacting to a back-button press and returning a bool.
 */
namespace IxroTra.Interfaces;

public interface IBackButtonHandler
{
    bool OnBackButtonPressedCallback();
}
