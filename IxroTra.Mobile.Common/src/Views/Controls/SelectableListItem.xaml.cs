/*
 * A list row view whose secondary label's visibility follows its own Text through
 * StringNullOrEmptyToBooleanConverter, and whose bottom border's visibility follows
 * ShowBottomBorder. Both bindings are set in code in the constructor, after InitializeComponent
 * creates the named controls.
 */
using IxroTra.Mobile.Common.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectableListItem : ContentView
    {
        /// <summary>
        /// Defaults to true, so the bottom border shows unless a page sets this to false.
        /// </summary>
        public static readonly BindableProperty ShowBottomBorderProperty =
            BindableProperty.Create(
                propertyName: nameof(ShowBottomBorder),
                returnType: typeof(bool),
                declaringType: typeof(SelectableListItem),
                defaultValue: true,
                defaultBindingMode: BindingMode.OneWay);

        public bool ShowBottomBorder
        {
            get { return (bool)GetValue(ShowBottomBorderProperty); }
            set
            {
                // Returns early when the value is unchanged, skipping SetValue and the extra
                // notification. Bindings set the bindable property directly and bypass this
                // setter.
                if (ShowBottomBorder == value) return;
                SetValue(ShowBottomBorderProperty, value);
                OnPropertyChanged(nameof(ShowBottomBorder));
            }
        }

        public SelectableListItem()
        {
            // Must run first, because SecondaryText and BottomBorder are null until the XAML is
            // loaded.
            InitializeComponent();

            // HACK: Sometimes the Xamarin XAML binding to `SecondaryText` does not hide the `Label` control even when it has no text.
            // (Does usually hide, but not always).
            SecondaryText.SetBinding(
                targetProperty: IsVisibleProperty,
                binding: new Binding(
                    path: nameof(SecondaryText.Text),
                    converter: new StringNullOrEmptyToBooleanConverter(),
                    source: SecondaryText));

            // Uses this view as the source, so the border follows the control's own property
            // whatever the row's BindingContext is.
            BottomBorder.SetBinding(
                targetProperty: IsVisibleProperty,
                binding: new Binding(
                    path: nameof(ShowBottomBorder),
                    source: this));
        }
    }
}
