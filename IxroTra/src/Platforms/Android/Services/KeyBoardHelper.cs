/*
 * Hides the Android soft keyboard and clears focus, either on demand or when a window-insets pass
 * in portrait reports no keyboard height. The activity constructor puts an insets listener on the
 * decor view and registers fragment callbacks that remember the first attached dialog window.
 * HideKeyboard targets that dialog first, then falls back to the activity's focused view or root
 * view. A static one-shot flag lets callers skip exactly the next hide.
 */
using AndroidX.Activity;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Platform;
using IxroTra.Interfaces;
using View = Android.Views.View;

namespace IxroTra.Services
{
    public class KeyBoardHelper : IKeyBoardHelper
    {
        /// <summary>
        /// Never consumes or changes insets; it only reacts to them and always hands the same
        /// object back to the rest of the chain.
        /// </summary>
        private class InsetsListener : Java.Lang.Object, IOnApplyWindowInsetsListener
        {
            private readonly KeyBoardHelper _keyBoardHelper;
        
            public InsetsListener(KeyBoardHelper keyBoardHelper)
            {
                _keyBoardHelper = keyBoardHelper;
            }
        
            public WindowInsetsCompat OnApplyWindowInsets(View? v, WindowInsetsCompat? insets)
            {
                // Als de IME (toetsenbord) nog zichtbaar is, gebruik normale verberg-logica
                if (insets.GetInsets(WindowInsetsCompat.Type.Ime()).Bottom != 0)
                {
                    return insets; // Hou standaard verberg-logica aan
                }
                else if (DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape)
                {
                    return insets; 
                }
                else
                {
                    // Reached only in portrait when the keyboard inset is zero, so a closed
                    // keyboard also takes focus away from the view being edited.
                    _keyBoardHelper.HideKeyboard();
                }
                return insets;
            }
        }
        
        public double KeyboardHeight { get; set; }
        public event Action<double>? KeyboardHeightChanged;

        /// <summary>
        /// One-shot: HideKeyboard resets it to false on the call it skips, so setting it covers a
        /// single hide attempt.
        /// </summary>
        public static bool ShouldSuppressKeyboard { get; set; }

        /// <summary>
        /// Static and shared by all instances. OnFragmentStarted stores it only while it is null,
        /// and only the parameterless constructor resets it. So the first dialog window seen wins
        /// until it detaches from its window or a reset.
        /// </summary>
        private static View? _dialogWindow;
        
        public KeyBoardHelper()
        {
            _dialogWindow = null;
        }
        
        public KeyBoardHelper(Android.App.Activity activity)
        {
            RegisterLifecycleCallbacks(activity);
        }
        
        private void RegisterLifecycleCallbacks(Android.App.Activity activity)
        {
            var decorView = activity?.Window?.DecorView;
            if (decorView != null)
            {
                ViewCompat.SetOnApplyWindowInsetsListener(decorView, new InsetsListener(this));
            }

            RegisterFragmentLifecycleCallbacks();
        }

        private void RegisterFragmentLifecycleCallbacks()
        {
            // Uses the current MAUI activity, not the activity passed to the constructor, so
            // nothing is registered when the current activity is not a ComponentActivity.
            if (Platform.CurrentActivity is ComponentActivity mainActivity)
            {
                mainActivity.GetFragmentManager()
                    ?.RegisterFragmentLifecycleCallbacks(new FragmentLifeCycleCallbacks(OnFragmentStarted), false);
            }
        }

        private void OnFragmentStarted(FragmentManager fm, Fragment fragment)
        {
            if (fragment is DialogFragment dialog &&
                dialog.Dialog?.Window is { } window &&
                (_dialogWindow == null || !_dialogWindow.IsAttachedToWindow))
            {
                _dialogWindow = window.DecorView.RootView;
            }
        }
        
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
            // A dialog that has left its window is dropped here, so the activity path below is
            // used instead.
            if (_dialogWindow != null && !_dialogWindow.IsAttachedToWindow)
                _dialogWindow = null;
            if (_dialogWindow != null)
            {
                HideKeyboardAndClearFocus(_dialogWindow);
                return;
            }
            
            var activity = Platform.CurrentActivity;
            if(activity == null)
                return;
            
            // Prefers the focused view; when nothing has focus, the decor root still supplies a
            // window token.
            var headerView = activity.CurrentFocus ?? (activity.Window?.DecorView?.RootView);
            if (headerView != null)
            {
                HideKeyboardAndClearFocus(headerView);
            }
        }

        private void HideKeyboardAndClearFocus(View view)
        {
            if (Platform.CurrentActivity?.GetSystemService("input_method") is Android.Views.InputMethods.InputMethodManager inputMethodManager)
            {
                // Hiding goes through the view's window token, so the view must belong to the
                // window that owns the keyboard; ClearFocus below runs even when no
                // InputMethodManager is found.
                inputMethodManager.HideSoftInputFromWindow(view.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
            }

            view.ClearFocus();
        }

    }
}
