/*
 * Extends the Xamarin.Forms Editor with two bindable boolean flags, VerticalScrollBarEnabled and
 * RemovePlaceholderConstraints, both false by default. The class only stores them and announces
 * changes, leaving any visible effect to code that reads them.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public class BorderlessEditor : Editor
    {
        public static readonly BindableProperty VerticalScrollBarEnabledProperty = BindableProperty.Create(
            nameof(VerticalScrollBarEnabled),
            typeof(bool),
            typeof(BorderlessEditor),
            default(bool));

        public bool VerticalScrollBarEnabled
        {
            get => (bool)GetValue(VerticalScrollBarEnabledProperty);
            set
            {
                // Assigning the current value returns here, so nothing is stored and no
                // notification is raised. Setting the value through SetValue or a binding skips
                // this check.
                if (VerticalScrollBarEnabled == value)
                {
                    return;
                }

                SetValue(VerticalScrollBarEnabledProperty, value);
                OnPropertyChanged(nameof(VerticalScrollBarEnabled));
            }
        }

        public static readonly BindableProperty RemovePlaceholderConstraintsProperty = BindableProperty.Create(
            nameof(RemovePlaceholderConstraints),
            typeof(bool),
            typeof(BorderlessEditor),
            default(bool));

        public bool RemovePlaceholderConstraints
        {
            get => (bool)GetValue(RemovePlaceholderConstraintsProperty);
            set
            {
                // Follows the same compare, store, then notify-by-name steps as
                // VerticalScrollBarEnabled.
                if (RemovePlaceholderConstraints == value)
                {
                    return;
                }

                SetValue(RemovePlaceholderConstraintsProperty, value);
                OnPropertyChanged(nameof(RemovePlaceholderConstraints));
            }
        }
    }
}
