using IxroTra.Interfaces;

namespace IxroTra.Services;

/// <summary>
/// This machine's keyboard helper (net10.0): hiding the keyboard takes the focus away from the
/// focused input of the current page. A static flag can cancel exactly one hide, as on Android.
/// </summary>
public class KeyBoardHelper : IKeyBoardHelper
{
    private double _keyboardHeight;

    public double KeyboardHeight
    {
        get => _keyboardHeight;
        set
        {
            _keyboardHeight = value;
            KeyboardHeightChanged?.Invoke(value);
        }
    }

    public event Action<double> KeyboardHeightChanged;

    public static bool ShouldSuppressKeyboard { get; set; }

    public void SuppressHideKeyboard(bool suppress = true)
    {
        ShouldSuppressKeyboard = suppress;
    }

    public void HideKeyboard()
    {
        if (ShouldSuppressKeyboard)
        {
            ShouldSuppressKeyboard = false;
            return;
        }

        var page = Application.Current?.Windows.FirstOrDefault()?.Page;
        if (page is null)
            return;
        foreach (var element in page.GetVisualTreeDescendants().OfType<VisualElement>().Where(e => e.IsFocused))
            element.Unfocus();
    }
}
