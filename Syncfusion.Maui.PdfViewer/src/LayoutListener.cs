using Android.App;
using Android.Views;
using Android.Widget;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Watches global layout changes of the window to detect when the soft keyboard appears or disappears.
    /// </summary>
    internal class LayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
    {
        #region Fields

        /// <summary>
        /// The native edit text being watched.
        /// </summary>
        private EditText editText;

        /// <summary>
        /// The widget that is notified about keyboard changes.
        /// </summary>
        private Widget fieldItem;

        /// <summary>
        /// The last measured keyboard height.
        /// </summary>
        private int previousKeyboardHeight = 0;

        /// <summary>
        /// Indicates whether the keyboard is currently shown.
        /// </summary>
        private bool isKeyboardVisible = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutListener"/> class.
        /// </summary>
        /// <param name="editText">The native edit text.</param>
        /// <param name="fieldItem">The widget item.</param>
        public LayoutListener(EditText editText, Widget fieldItem)
        {
            this.editText = editText;
            this.fieldItem = fieldItem;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when the global layout of the view tree changes.
        /// </summary>
        public void OnGlobalLayout()
        {
            // Only the focused edit text reports keyboard changes, so several listeners on the
            // same window don't all fire.
            if (editText.IsFocused)
            {
                Android.Graphics.Rect visibleFrame = new Android.Graphics.Rect();
                Activity? activity = editText.Context as Activity;
                if (activity != null && activity.Window != null && activity.Window.DecorView != null && activity.Window.DecorView.RootView != null)
                {
                    activity.Window.DecorView.GetWindowVisibleDisplayFrame(visibleFrame);
                    int screenHeight = activity.Window.DecorView.RootView.Height;
                    // The hidden height is the part of the root view below the visible frame,
                    // which is where the soft keyboard covers it.
                    int hiddenHeight = screenHeight - visibleFrame.Bottom;
                    int keyboardHeight = 0;
                    if (activity.Resources != null && activity.Resources.DisplayMetrics != null)
                        keyboardHeight = (int)(hiddenHeight / activity.Resources.DisplayMetrics.Density);

                    // Less than a fifth of the screen hidden counts as the keyboard being gone;
                    // the visible flag keeps the event from firing twice.
                    if (hiddenHeight < screenHeight * 0.2 && isKeyboardVisible)
                    {
                        previousKeyboardHeight = 0;
                        fieldItem.OnKeyboardDisappeared(new AndroidKeyboardEventArgs(keyboardHeight));
                        isKeyboardVisible = false;
                    }

                    if (hiddenHeight > screenHeight * 0.2)
                    {
                        // Raised once per showing, and not again while the keyboard only changes
                        // height.
                        if (keyboardHeight != previousKeyboardHeight && !isKeyboardVisible)
                        {
                            isKeyboardVisible = true;
                            fieldItem.OnKeyboardAppeared(new AndroidKeyboardEventArgs(keyboardHeight));
                        }
                        previousKeyboardHeight = keyboardHeight;
                    }
                }
            }
            else if (previousKeyboardHeight != 0 && isKeyboardVisible)
            {
                previousKeyboardHeight = 0;
                fieldItem.OnKeyboardDisappeared(new AndroidKeyboardEventArgs(0));
                isKeyboardVisible = false;
            }
        }

        #endregion
    }
}
