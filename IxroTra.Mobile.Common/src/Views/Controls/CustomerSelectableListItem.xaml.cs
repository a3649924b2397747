/*
 * A list item view with a bottom border whose visibility follows a bindable flag that defaults to
 * true, and a secondary label whose visibility follows its own text.
 */
using IxroTra.Mobile.Common.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomerSelectableListItem : ContentView
    {
        public static readonly BindableProperty ShowBottomBorderProperty = BindableProperty.Create(nameof(ShowBottomBorder), typeof(bool), typeof(SelectableListItem), defaultValue: true, BindingMode.OneWay);

        public bool ShowBottomBorder
        {
            get => (bool)GetValue(ShowBottomBorderProperty);
            set
            {
                // Returns early on an unchanged value, so no change notification is raised.
                if (ShowBottomBorder == value) return;

                SetValue(ShowBottomBorderProperty, value);
                OnPropertyChanged(nameof(ShowBottomBorder));
            }
        }

        public CustomerSelectableListItem()
        {
            // Must run first, because the bindings below use SecondaryText and BottomBorder.
            InitializeComponent();

            SecondaryText.SetBinding(IsVisibleProperty, new Binding("Text", BindingMode.Default, new StringNullOrEmptyToBooleanConverter(), source: SecondaryText));
            // The source is set to this view, so the border follows ShowBottomBorder whatever the
            // BindingContext is.
            BottomBorder.SetBinding(IsVisibleProperty, new Binding("ShowBottomBorder", BindingMode.Default, null, source: this));
        }
    }
}
