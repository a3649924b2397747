/*
 * A list item view whose secondary label's visibility follows that label's own text, and whose
 * bottom border's visibility follows the ShowBottomBorder property.
 */
using IxroTra.Mobile.Common.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailSelectableListItem : ContentView
    {
        /// <summary>
        /// Defaults to true, so the border shows unless a caller turns it off.
        /// </summary>
        public static readonly BindableProperty ShowBottomBorderProperty = BindableProperty.Create(nameof(ShowBottomBorder), typeof(bool), typeof(DetailSelectableListItem), true, BindingMode.TwoWay);
        public bool ShowBottomBorder
        {
            get => (bool)GetValue(ShowBottomBorderProperty);
            set
            {
                // Skips the store and the notification when the value is unchanged.
                if (ShowBottomBorder == value)
                {
                    return;
                }

                SetValue(ShowBottomBorderProperty, value);

                OnPropertyChanged();
            }
        }

        public DetailSelectableListItem()
        {
            InitializeComponent();
            // The binding source is SecondaryText itself, so its Text, run through the converter,
            // decides its visibility.
            SecondaryText.SetBinding(IsVisibleProperty, new Binding(nameof(Label.Text), BindingMode.Default, new StringNullOrEmptyToBooleanConverter(), null, null, SecondaryText));
            // Using this as the source ties the border to ShowBottomBorder.
            BottomBorder.SetBinding(IsVisibleProperty, new Binding(nameof(ShowBottomBorder), BindingMode.Default, null, null, null, this));
        }
    }
}
