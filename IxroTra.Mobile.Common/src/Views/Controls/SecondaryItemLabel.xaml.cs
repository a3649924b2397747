/*
 * Shows a plain type caption above a formatted value. Each comes from a bindable property, and the
 * constructor binds one inner label to each, so a change from code or from a consumer's binding
 * reaches the label.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Strings;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SecondaryItemLabel : ContentView
    {
        /// <summary>
        /// Bindings that target this property are two-way unless a mode is given, so a consumer's
        /// binding can also push changes back to its source.
        /// </summary>
        public static readonly BindableProperty ItemTypeTextProperty = BindableProperty.Create(nameof(ItemTypeText), typeof(string), typeof(SecondaryItemLabel), default(string), defaultBindingMode: BindingMode.TwoWay);

        public string ItemTypeText
        {
            get => (string)GetValue(ItemTypeTextProperty);
            set
            {
                // This guard only covers assignments made through the setter, because bindings
                // write with SetValue directly.
                if (Equals(ItemTypeText, value))
                {
                    return;
                }

                SetValue(ItemTypeTextProperty, value);
                OnPropertyChanged(nameof(ItemTypeText));
            }
        }

        public static readonly BindableProperty ItemValueTextProperty = BindableProperty.Create(nameof(ItemValueText), typeof(FormattedString), typeof(SecondaryItemLabel), default(FormattedString), defaultBindingMode: BindingMode.TwoWay);

        public FormattedString ItemValueText
        {
            get => (FormattedString)GetValue(ItemValueTextProperty);
            set
            {
                if (Equals(ItemValueText, value))
                {
                    return;
                }

                SetValue(ItemValueTextProperty, value);
                OnPropertyChanged(nameof(ItemValueText));
            }
        }

        public SecondaryItemLabel()
        {
            InitializeComponent();
            // Making this control the binding source keeps the inner labels working even when a
            // consumer sets its own view model as the BindingContext.
            ItemTypeLabel.SetBinding(Label.TextProperty, new Binding(nameof(ItemTypeText), source: this));
            ItemValueLabel.SetBinding(Label.FormattedTextProperty, new Binding(nameof(ItemValueText), source: this));
        }
    }
}
