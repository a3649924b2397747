/*
 * Displays a signature tile whose icon and label follow the tile's own bindable properties. The
 * constructor binds the XAML child views to those properties, so setting IconFilePath or
 * ItemLabelText updates the view. It also holds a command and a string parameter for tile
 * selection, though nothing in this file invokes the command.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views.Controls
{
    /// <summary>
    ///     Signature Tile ContentView
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureTileLayout : ContentView
    {
        #region Constructors

        /// <summary>
        ///     Constructor
        /// </summary>
        public SignatureTileLayout()
        {
            // Runs first because it creates ItemIcon and ItemLabel, which the bindings below need.
            InitializeComponent();
            // Using this control as the binding source ties the child views to its own properties,
            // whatever BindingContext the page sets.
            ItemIcon.SetBinding(IxroTra.Strings.Controls.SvgIcon.IconFilePathProperty, new Binding(nameof(IconFilePath),
                                    source: this));

            ItemLabel.SetBinding(Label.TextProperty, new Binding(nameof(ItemLabelText), source: this));
        }
        #endregion

        #region Binding Properties

        /// <summary>
        /// Binding Properties for IconFilePath
        /// </summary>
        public static readonly BindableProperty IconFilePathProperty = BindableProperty.Create(nameof(IconFilePath),
            typeof(string), typeof(AccessiblePageButton), default(string), BindingMode.TwoWay);

        /// <summary>
        /// Binding Properties for ItemLabelText
        /// </summary>
        public static readonly BindableProperty ItemLabelTextProperty = BindableProperty.Create(nameof(ItemLabelText),
            typeof(string), typeof(AccessiblePageButton), default(string), BindingMode.TwoWay);

        /// <summary>
        /// Binding Properties for TileSelectedCommand
        /// </summary>
        public static readonly BindableProperty TileSelectedCommandProperty = BindableProperty.Create(nameof(TileSelectedCommand),
            typeof(ICommand), typeof(AccessiblePageButton), default(ICommand), BindingMode.TwoWay);

        #endregion

        #region Properties

        /// <summary>
        /// Command which will be executed when the selection has changed
        /// </summary>
        public ICommand TileSelectedCommand
        {
            get => (ICommand)GetValue(TileSelectedCommandProperty);
            set
            {
                // The setter returns early when the command is unchanged, so no notification is
                // raised. Bindings write through the BindableProperty and skip this setter.
                if (Equals(TileSelectedCommand, value))
                {
                    return;
                }

                SetValue(TileSelectedCommandProperty, value);
                OnPropertyChanged(nameof(TileSelectedCommand));
            }
        }

        /// <summary>
        /// Kept in a plain field rather than a bindable property, so only code or a literal XAML
        /// value can set it.
        /// </summary>
        private string tileSelectedCommandParameter;
        /// <summary>
        /// Command parameter which will be returned when the <see cref="ICommand" /> is called
        /// </summary>
        public string TileSelectedCommandParameter
        {
            get => tileSelectedCommandParameter;
            set
            {
                // The comparison is ordinal and case-sensitive, so "Sign" replacing "sign" counts
                // as a change and raises a notification.
                if (string.Equals(tileSelectedCommandParameter, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                tileSelectedCommandParameter = value;
                OnPropertyChanged(nameof(TileSelectedCommandParameter));
            }
        }

        /// <summary>
        /// File path of the tile icon
        /// </summary>
        public string IconFilePath
        {
            get => (string)GetValue(IconFilePathProperty);
            set
            {
                // The same ordinal check applies here: assigning the current path again changes
                // nothing and raises no notification.
                if (string.Equals(IconFilePath, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(IconFilePathProperty, value);
                OnPropertyChanged(nameof(IconFilePath));
            }
        }

        /// <summary>
        /// Text of the tile label
        /// </summary>
        public string ItemLabelText
        {
            get => (string)GetValue(ItemLabelTextProperty);
            set
            {
                // If the label text is unchanged, the setter returns, so the label binding is not
                // triggered.
                if (string.Equals(ItemLabelText, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ItemLabelTextProperty, value);
                OnPropertyChanged(nameof(ItemLabelText));
            }
        }

        #endregion
    }
}
