/*
 * Contract for hiding the on-screen keyboard, suppressing that hiding, and publishing changes to
 * the keyboard height.
 */
namespace IxroTra.Interfaces
{
    using System;

    public interface IKeyBoardHelper
    {
        void HideKeyboard();
        double KeyboardHeight { get; set; }
    
        void SuppressHideKeyboard(bool suppress = true);
        event Action<double> KeyboardHeightChanged;
    }

}
