/*
 * Android effect that strips the native EditText background and, when the field loses focus, moves
 * the cursor to the start of the text.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Microsoft.Maui.Controls.Platform;

namespace IxroTra.Effects
{
    public class BorderlessEntryPlatformEffect : PlatformEffect
    {
        private EditText? _editText;

        protected override void OnAttached()
        {
            _editText = (EditText)Control;
            // Clearing the background removes the default EditText underline.
            _editText.Background = null;
            _editText.FocusChange += OnFocusChange;
        }

        protected override void OnDetached()
        {
            if (_editText == null) return;
            _editText.FocusChange -= OnFocusChange;
            _editText = null;
        }

        private void OnFocusChange(object? sender, Android.Views.View.FocusChangeEventArgs e)
        {
            // Moving the cursor to position 0 scrolls long text back to its beginning.
            if (!e.HasFocus)
                _editText?.SetSelection(0);
        }
    }
}
