/*
 * Displays a placeholder for an empty list: an image, a title, a text and an optional reload
 * button, all set through bindable properties on this ContentView. Each property pairs a static
 * BindableProperty with a CLR wrapper. The wrapper's setter returns early on an equal value;
 * otherwise it stores the value and raises a change notification. The constructor first builds the
 * XAML tree, then binds each named child element to one of these properties with this control as
 * the binding source. Values therefore flow from the properties to the image, labels and button.
 */
using System.Windows.Input;
using IxroTra.Mobile.Common.Style;
using IxroTra.Strings.XamlMarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TextAlignment = Xamarin.Forms.TextAlignment;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmptyListPlaceholder : ContentView
    {
        /// <summary>
        /// Bindable property for showing or hiding the reload or retry button.
        /// </summary>
        public static readonly BindableProperty IsReloadButtonVisibleProperty = BindableProperty.Create(nameof(EmptyListPlaceholder.IsReloadButtonVisible), typeof(bool), typeof(EmptyListPlaceholder), false, BindingMode.TwoWay);

        /// <summary>
        /// Defaults to false, so the reload button stays hidden until a consumer sets it to true.
        /// The value reaches the button through the IsVisible binding set up in the constructor.
        /// </summary>
        public bool IsReloadButtonVisible
        {
            get => (bool)GetValue(EmptyListPlaceholder.IsReloadButtonVisibleProperty);
            set
            {
                // Only assignments through this wrapper reach this check. A binding that targets
                // IsReloadButtonVisibleProperty writes the bindable property directly and skips
                // the setter.
                if (IsReloadButtonVisible == value)
                    return;
                SetValue(EmptyListPlaceholder.IsReloadButtonVisibleProperty, value);
                OnPropertyChanged(nameof(IsReloadButtonVisible));
            }
        }

        /// <summary>
        /// Bindable Property for showing or hiding the image.
        /// </summary>
        public static readonly BindableProperty IsImageVisibleProperty = BindableProperty.Create(nameof(EmptyListPlaceholder.IsImageVisible), typeof(bool), typeof(EmptyListPlaceholder), true, BindingMode.TwoWay);

        /// <summary>
        /// Defaults to true, unlike the reload button, so the image shows unless it is hidden
        /// explicitly.
        /// </summary>
        public bool IsImageVisible
        {
            get => (bool)GetValue(EmptyListPlaceholder.IsImageVisibleProperty);
            set
            {
                if (IsImageVisible == value)
                    return;
                SetValue(EmptyListPlaceholder.IsImageVisibleProperty, value);
                OnPropertyChanged(nameof(IsImageVisible));
            }
        }

        /// <summary>
        /// Bindable Property to specify the vertical text alignment of the Text Label.
        /// </summary>
        public static readonly BindableProperty PlaceholderTextAlignmentProperty = BindableProperty.Create(nameof(PlaceholderTextAlignment), typeof(TextAlignment), typeof(EmptyListPlaceholder), TextAlignment.Center, BindingMode.TwoWay);

        /// <summary>
        /// Applied to the text label's VerticalTextAlignment, not its horizontal alignment;
        /// defaults to Center.
        /// </summary>
        public TextAlignment PlaceholderTextAlignment
        {
            get => (TextAlignment)GetValue(PlaceholderTextAlignmentProperty);
            set
            {
                if (PlaceholderTextAlignment == value)
                    return;
                SetValue(PlaceholderTextAlignmentProperty, value);
                OnPropertyChanged(nameof(PlaceholderTextAlignment));
            }
        }

        /// <summary>
        /// Bindable property to specify the image source.
        /// </summary>
        public static readonly BindableProperty ImageNameProperty = BindableProperty.Create(nameof(ImageName), typeof(ImageSource), typeof(EmptyListPlaceholder), default(ImageSource), BindingMode.OneWay);

        /// <summary>
        /// Holds an ImageSource, which is passed unchanged to the image's Source property. It is
        /// null by default, which leaves the image without content.
        /// </summary>
        public ImageSource ImageName
        {
            get => (ImageSource)GetValue(ImageNameProperty);
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the current
                // source's own Equals. A distinct source instance that does not compare equal is
                // therefore stored and announced.
                if (Equals(ImageName, value))
                    return;
                SetValue(ImageNameProperty, value);
                OnPropertyChanged(nameof(ImageName));
            }
        }

        /// <summary>
        /// Bindable property to specify the title.
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(EmptyListPlaceholder), default(string), BindingMode.OneWay);

        /// <summary>
        /// Shown by the title label; null by default.
        /// </summary>
        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set
            {
                // Ordinal comparison treats two nulls as equal and is case-sensitive. Setting
                // "Retry" and then "retry" counts as a change, so the second value is stored.
                if (string.Equals(Title, value, System.StringComparison.Ordinal))
                    return;
                SetValue(TitleProperty, value);
                OnPropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// Bindable Property for specifying the text.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(EmptyListPlaceholder), default(string), BindingMode.OneWay);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set
            {
                if (string.Equals(Text, value, System.StringComparison.Ordinal))
                    return;
                SetValue(TextProperty, value);
                OnPropertyChanged(nameof(Text));
            }
        }

        /// <summary>
        /// Bindable Property for specifying the reload text.
        /// </summary>
        public static readonly BindableProperty ReloadTextProperty = BindableProperty.Create(nameof(ReloadButtonText), typeof(string), typeof(EmptyListPlaceholder), default(string), BindingMode.OneWay);

        /// <summary>
        /// This is the button caption. Its bindable field is named ReloadTextProperty, so code that
        /// binds or sets it directly must use that field, while the registered property name is
        /// ReloadButtonText.
        /// </summary>
        public string ReloadButtonText
        {
            get => (string)GetValue(ReloadTextProperty);
            set
            {
                if (string.Equals(ReloadButtonText, value, System.StringComparison.Ordinal))
                    return;
                SetValue(ReloadTextProperty, value);
                OnPropertyChanged(nameof(ReloadButtonText));
            }
        }

        /// <summary>
        /// Bindable property to specify the image height.
        /// </summary>
        public static readonly BindableProperty ImageHeightProperty = BindableProperty.Create(nameof(ImageHeight), typeof(double), typeof(EmptyListPlaceholder), -1.0, BindingMode.OneWay);

        /// <summary>
        /// The default of -1.0 is handed to the image's HeightRequest, where -1 means no explicit
        /// size request. The image keeps its natural height until a non-negative value is set.
        /// </summary>
        public double ImageHeight
        {
            get => (double)GetValue(ImageHeightProperty);
            set
            {
                // Exact double comparison: setting 40.0 twice returns early on the second call,
                // while 40.0 followed by 40.000001 is stored.
                if (ImageHeight == value)
                    return;
                SetValue(ImageHeightProperty, value);
                OnPropertyChanged(nameof(ImageHeight));
            }
        }

        /// <summary>
        /// Bindable property to specify the image width.
        /// </summary>
        public static readonly BindableProperty ImageWidthProperty = BindableProperty.Create(nameof(ImageWidth), typeof(double), typeof(EmptyListPlaceholder), -1.0, BindingMode.OneWay);

        /// <summary>
        /// As with ImageHeight, the default of -1.0 leaves the image's WidthRequest unset.
        /// </summary>
        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set
            {
                if (ImageWidth == value)
                    return;
                SetValue(ImageWidthProperty, value);
                OnPropertyChanged(nameof(ImageWidth));
            }
        }

        /// <summary>
        /// BindingMode.Default on a bindable property resolves to OneWay, so a consumer's binding
        /// pushes a command in but never reads one back.
        /// </summary>
        public static readonly BindableProperty RetryCommandProperty =
            BindableProperty.Create(
                propertyName: nameof(RetryCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(TeamNavigationBar),
                defaultValue: null,
                defaultBindingMode: BindingMode.Default);

        /// <summary>
        /// Command that gets invoked when Button is tapped or clicked.
        /// </summary>
        public ICommand RetryCommand
        {
            get => (ICommand)GetValue(RetryCommandProperty);
            set
            {
                // Reassigning the same command instance returns here, so no extra change
                // notification is raised for it.
                if (Equals(RetryCommand, value))
                    return;
                SetValue(RetryCommandProperty, value);
                OnPropertyChanged(nameof(RetryCommand));
            }
        }

        public EmptyListPlaceholder()
        {
            // InitializeComponent creates PlaceholderImage, PlaceholderTitle, PlaceholderText and
            // PlaceholderButton from the XAML. It must run first, because the SetBinding calls
            // below dereference those fields.
            InitializeComponent();

            // Bind the appropriate values.
            this.PlaceholderImage.SetBinding(Image.SourceProperty,
                new Binding(
                    path: nameof(ImageName),
                    mode: BindingMode.Default,
                    converter: null,
                    converterParameter: null,
                    stringFormat: null,
                    source: this));

            // Every binding names this control as its source, so the children read these
            // properties rather than whatever BindingContext a consuming page supplies.
            // BindingMode.Default lets each target property use its own default mode.
            this.PlaceholderImage.SetBinding(Image.HeightRequestProperty,
                new Binding(
                    path: nameof(ImageHeight),
                    mode: BindingMode.Default,
                    source: this));

            this.PlaceholderImage.SetBinding(Image.WidthRequestProperty,
                new Binding(
                    path: nameof(ImageWidth),
                    mode: BindingMode.Default,
                    source: this));

            // Setting IsImageVisible to false hides the image even when ImageName holds a source.
            this.PlaceholderImage.SetBinding(Image.IsVisibleProperty,
                new Binding(
                    path: nameof(IsImageVisible),
                    mode: BindingMode.Default,
                    source: this));

            this.PlaceholderTitle.SetBinding(Label.TextProperty,
                new Binding(
                    path: nameof(Title),
                    mode: BindingMode.Default,
                    source: this));

            this.PlaceholderText.SetBinding(Label.TextProperty,
                new Binding(
                    path: nameof(Text),
                    mode: BindingMode.Default,
                    source: this));

            // Only the text label gets an alignment binding here; the title keeps whatever
            // alignment its XAML gives it.
            this.PlaceholderText.SetBinding(Label.VerticalTextAlignmentProperty,
                new Binding(
                    path: nameof(PlaceholderTextAlignment),
                    mode: BindingMode.Default,
                    source: this));

            // Visibility and command are bound separately. Hiding the button leaves RetryCommand
            // bound, and a visible button with a null command does nothing when tapped.
            this.PlaceholderButton.SetBinding(Button.IsVisibleProperty,
                new Binding(
                    path: nameof(IsReloadButtonVisible),
                    mode: BindingMode.Default,
                    source: this));

            this.PlaceholderButton.SetBinding(Button.TextProperty,
                new Binding(
                    path: nameof(ReloadButtonText),
                    mode: BindingMode.Default,
                    source: this));

            // Button.Command also consults the command's CanExecute, so a command that returns
            // false leaves the button disabled even while it is visible.
            this.PlaceholderButton.SetBinding(Button.CommandProperty,
                new Binding(
                    path: nameof(RetryCommand),
                    mode: BindingMode.Default,
                    source: this));
        }
    }
}
