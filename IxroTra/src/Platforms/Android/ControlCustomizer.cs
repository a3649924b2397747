/*
 * Styles the Android native views behind MAUI controls, working from a handler's platform view.
 * ConfigControl matches the cross-platform view by type and the native view by widget class, then
 * hands off to a helper. Date and time pickers get tap handlers that open native dialogs. Entries
 * and editors get edit-text styling. Search bars get their icons tinted, and their inner text
 * field gets the same edit-text styling.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
using IxroTra.Helpers;
using View = Android.Views.View;
using DatePicker = Microsoft.Maui.Controls.DatePicker;
using TimePicker = Microsoft.Maui.Controls.TimePicker;
namespace IxroTra;

public static class ControlCustomizer
{
    public static void ConfigControl(Microsoft.Maui.IViewHandler handler,IView? view = null)
    {
        Object? platformHandler = handler.PlatformView;

        // Both the MAUI view type and the native widget type must match; a null view or an
        // unexpected platform view falls through every case and nothing is changed.
        switch (view)
        {
            case Microsoft.Maui.Controls.DatePicker control:
            {
                if (platformHandler is AppCompatEditText editText)
                {
                    // The native dialogs are built on an Activity, so a picker whose edit text has
                    // any other context keeps its default behavior.
                    if (editText.Context is Android.App.Activity activity)
                        ConfigureDatePicker(control, editText, activity); //Custom picker
                }

                break;
            }

            case Microsoft.Maui.Controls.TimePicker timePicker:
                if (platformHandler is AppCompatEditText editText1)
                {
                    if (editText1.Context is Android.App.Activity activity)
                        ConfigureTimePicker(timePicker, editText1, activity); //Custom picker
                }

                break;

            case Microsoft.Maui.Controls.Editor or Microsoft.Maui.Controls.Entry:
            {
                if (platformHandler is AppCompatEditText editText)
                {
                    ConfigEditText(editText);
                }

                break;
            }

            case Microsoft.Maui.Controls.SearchBar:
            {
                if (platformHandler is AndroidX.AppCompat.Widget.SearchView searchView)
                {
                    ConfigureSearchBar(searchView);
                }

                break;
            }
        }
    }

    private static void ConfigureDatePicker(Microsoft.Maui.Controls.DatePicker datePicker, AppCompatEditText editText, Android.App.Activity activity)
    {
        //Make picker modal transparent/non-intrusive
        editText.BackgroundTintList = ColorStateList.ValueOf(Android.Graphics.Color.Transparent);

        editText.Click += (sender, args) =>
        {
            //Get control date -> as time changes UI Picker doesn't work as expected
            var dateTime = datePicker.Date;
            // Android dialog months are zero-based, so March (Month 3) is passed as 2; the picked
            // date is written back to the control.
            var dialog = new Android.App.DatePickerDialog(activity, Resource.Style.DatepickerTheme,
                (s, e) =>
                {
                    datePicker.Date = e.Date;
                }, dateTime.Year, dateTime.Month-1, dateTime.Day);

            dialog.Show();
        };
    } 
    
    private static void ConfigureTimePicker(Microsoft.Maui.Controls.TimePicker timePicker, AppCompatEditText editText, Android.App.Activity activity)
    {
        editText.Click += (sender, args) =>
        {
            var timeSpan = timePicker.Time;
            // The final false opens a 12-hour clock; seconds are not carried over, so 14:30:45
            // comes back as 14:30:00 after a pick.
            var dialog = new Android.App.TimePickerDialog(activity, Resource.Style.TimepickerTheme,
                (s, e) =>
                {
                    timePicker.Time = new TimeSpan(e.HourOfDay, e.Minute, 0);
                }, timeSpan.Hours, timeSpan.Minutes, false);

            dialog.Show();
        };
    }
    
    private static void ConfigureSearchBar(AndroidX.AppCompat.Widget.SearchView searchView)
    {
        // Lifting the maximum width lets the search view stretch across all the width its layout
        // gives it.
        searchView.MaxWidth = Int32.MaxValue;
        var searchPlateIcons = searchView.GetChildrenOfType<ImageView>();
        foreach (var icon in searchPlateIcons)
        {
            // Every ImageView returned by GetChildrenOfType is tinted with the same gray from
            // ColorsHelper.
            icon.SetColorFilter(ColorsHelper.BritetecGray.ToPlatform());
        }

        // Only the first EditText found is styled; if there is none, the search field is left as
        // it is.
        var searchText = searchView.GetChildrenOfType<EditText>().FirstOrDefault();
        if (searchText != null)
        {
            ConfigEditText(searchText);
        }
    }

    public static void ConfigEditText(EditText editText)
    {
        // Clearing the background drops the default underline; entries, editors and the search
        // field all share this styling.
        editText.SetBackgroundColor(Android.Graphics.Color.Transparent);
        editText.SetHighlightColor(ColorsHelper.BritetecPastelBlue.ToPlatform()); //does not change the selection color of last taped char
        editText.TextCursorDrawable?.SetTint(ColorsHelper.BritetecBlueDark.ToPlatform()); //cursor colour
        // The three selection handles are replaced with AppCompat material drawables loaded
        // through the application context.
        editText.TextSelectHandleLeft =
            Android.App.Application.Context.GetDrawable(Resource.Drawable.abc_text_select_handle_left_mtrl);
        editText.TextSelectHandleRight =
            Android.App.Application.Context.GetDrawable(Resource.Drawable.abc_text_select_handle_right_mtrl);
        editText.TextSelectHandle =
            Android.App.Application.Context.GetDrawable(Resource.Drawable.abc_text_select_handle_middle_mtrl);
        // Passing null clears any autofill hints on the field.
        editText.SetAutofillHints(null);
    }
}
