/*
 * A StackLayout subtype that holds a start and an end color, each raising a property-changed
 * notification only when its value really changes.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public class GradientStackLayout : StackLayout
    {
        public Color BackgroundColorStart
        {
            get => _backgroundColorStart;
            set
            {
                // Returning on an equal value means listeners are not notified when nothing
                // changed.
                if (_backgroundColorStart == value)
                    return;

                _backgroundColorStart = value;
                OnPropertyChanged(nameof(BackgroundColorStart));
            }
        }
        Color _backgroundColorStart;

        public Color BackgroundColorEnd
        {
            get => _backgroundColorEnd;
            set
            {
                // This uses the same equality guard as the start color; until it is set, the field
                // holds default(Color).
                if (_backgroundColorEnd == value)
                    return;

                _backgroundColorEnd = value;
                OnPropertyChanged(nameof(BackgroundColorEnd));
            }
        }
        Color _backgroundColorEnd;
    }
}
