/*
 * Shows a tile made of an icon, a label, a summary and an error icon, whose content is set through
 * bindable properties on the control. The constructor binds each inner element to the matching
 * property, so changing a property updates the element it feeds. TileSelectedCommand is stored as
 * a bindable property, but nothing in this code binds or runs it. TileSelectedCommandParameter is
 * kept in a plain field, so a XAML binding cannot target it.
 */
#pragma warning disable RCS1213 // Remove unused member declaration.
using System;
using System.Windows.Input;

using IxroTra.Strings.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccessiblePageButton : ContentView
    {
        #region Properties

        /// <summary>
        /// Each bindable property defaults to TwoWay binding, so a binding set on it without a mode
        /// also writes changes back to its source.
        /// </summary>
        public static readonly BindableProperty IconFilePathProperty =
            BindableProperty.Create(nameof(IconFilePath), typeof(string), typeof(AccessiblePageButton), null,
                BindingMode.TwoWay);

        public static readonly BindableProperty ItemLabelTextProperty =
            BindableProperty.Create(nameof(ItemLabelText), typeof(string), typeof(AccessiblePageButton), null,
                BindingMode.TwoWay);

        public static readonly BindableProperty ItemSummaryTextProperty =
            BindableProperty.Create(nameof(ItemSummaryText), typeof(string), typeof(AccessiblePageButton), null,
                BindingMode.TwoWay);

        public static readonly BindableProperty TileSelectedCommandProperty =
            BindableProperty.Create(nameof(TileSelectedCommand), typeof(ICommand), typeof(AccessiblePageButton), null,
                BindingMode.TwoWay);

        /// <summary>
        /// The default of false keeps the error icon hidden until a caller sets the flag.
        /// </summary>
        public static readonly BindableProperty IsErrorExistProperty =
            BindableProperty.Create(nameof(IsErrorExist), typeof(bool), typeof(AccessiblePageButton), false,
                BindingMode.TwoWay);
        public ICommand TileSelectedCommand
        {
            get => (ICommand)GetValue(TileSelectedCommandProperty);
            set
            {
                // The setter returns early when the command is unchanged, using object equality,
                // so re-assigning the same instance does not raise a change notification.
                if (Equals(TileSelectedCommand, value))
                {
                    return;
                }

                SetValue(TileSelectedCommandProperty, value);
                OnPropertyChanged(nameof(TileSelectedCommand));
            }
        }
        /// <summary>
        /// This field backs TileSelectedCommandParameter and has no BindableProperty, so it is not
        /// reached through GetValue or SetValue.
        /// </summary>
        string menuItemParam;
        public string TileSelectedCommandParameter
        {
            get => menuItemParam;
            set
            {
                // The ordinal comparison is case-sensitive, so "Home" replacing "home" counts as a
                // change and raises a notification.
                if (string.Equals(menuItemParam, value, StringComparison.Ordinal))
                {
                    return;
                }

                menuItemParam = value;
                OnPropertyChanged(nameof(TileSelectedCommandParameter));
            }
        }

        public string IconFilePath
        {
            get => (string)GetValue(IconFilePathProperty);
            set
            {
                if (string.Equals(IconFilePath, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(IconFilePathProperty, value);
                OnPropertyChanged(nameof(IconFilePath));
            }
        }
       
        public string ItemLabelText
        {
            get => (string)GetValue(ItemLabelTextProperty);
            set
            {
                if (string.Equals(ItemLabelText, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ItemLabelTextProperty, value);
                OnPropertyChanged(nameof(ItemLabelText));
            }
        }

        public string ItemSummaryText
        {
            get => (string)GetValue(ItemSummaryTextProperty);
            set
            {
                if (string.Equals(ItemSummaryText, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ItemSummaryTextProperty, value);
                OnPropertyChanged(nameof(ItemSummaryText));
            }
        }

        public bool IsErrorExist
        {
            get => (bool)GetValue(IsErrorExistProperty);
            set
            {
                if (IsErrorExist == value)
                {
                    return;
                }

                SetValue(IsErrorExistProperty, value);
                OnPropertyChanged(nameof(IsErrorExist));
            }
        }

        #endregion
        /// <summary>
        /// The control sets these bindings in code instead of relying on an inherited
        /// BindingContext.
        /// </summary>
        public AccessiblePageButton()
        {
            // InitializeComponent must run first, because it creates ItemIcon, ItemLabel,
            // ItemSummary and ErrorIcon, which the bindings below use.
            InitializeComponent();
            // Setting source to this makes each binding read this control's properties whatever
            // BindingContext the hosting page supplies.
            ItemIcon.SetBinding(SvgIcon.IconFilePathProperty, new Binding(nameof(IconFilePath), source: this));
            ItemLabel.SetBinding(Label.TextProperty, new Binding(nameof(ItemLabelText), source: this));
            ItemSummary.SetBinding(Label.TextProperty, new Binding(nameof(ItemSummaryText), source: this));
            // Binding IsVisible to the bool flag shows ErrorIcon only while IsErrorExist is true.
            ErrorIcon.SetBinding(IsVisibleProperty, new Binding(nameof(IsErrorExist), source: this));
        }
    }
}
