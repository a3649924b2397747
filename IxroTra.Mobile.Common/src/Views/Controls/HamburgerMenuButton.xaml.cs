/*
 * A tappable hamburger-menu entry that hosts arbitrary child content, highlights itself when a
 * shared selected-menu title matches its own command parameter, and runs a bound command on tap.
 * SelectedMenu and CommandParameter each have a change callback that does the same comparison, so
 * whichever is set last decides the colours. A match paints the button asphalt and the
 * SelectedMenuIndicator blue; a mismatch makes both transparent. A tap flashes the background for
 * 250 ms, then executes Command with CommandParameter.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxroTra.Mobile.Common.Style;
using IxroTra.Strings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ContentProperty(nameof(InnerContent))]
    public partial class HamburgerMenuButton : ContentView
    {
        #region Private Fields

        /// <summary>
        /// Plain backing field, not bindable; the setter below also rebuilds MenuLayout's children.
        /// </summary>
        private View _innerContent;

        private bool _isSelected;

        #endregion

        #region Properties

        /// <summary>
        /// The default is the open-assignments title, so a button whose CommandParameter is set to
        /// that title is highlighted even if SelectedMenu is never assigned.
        /// </summary>
        public static readonly BindableProperty SelectedMenuProperty =
            BindableProperty.Create(nameof(SelectedMenu),
                typeof(string),
                typeof(HamburgerMenuButton),
                IxroTraLocalization.HamburgerMenu_OpenAssignments,
                BindingMode.Default,
                null,
                OnSelectedMenuChanged);

        private static void OnSelectedMenuChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null or empty selection returns early, so the colours from the previous comparison
            // stay as they are.
            if (bindable is HamburgerMenuButton menuButton &&
                !string.IsNullOrEmpty(menuButton.SelectedMenu))
            {
                // Only string parameters are compared; any other type leaves the colours
                // untouched. For example, with SelectedMenu "Settings", the button whose parameter
                // is "Settings" turns asphalt with a blue indicator, and one with "Help" goes
                // transparent.
                if (menuButton.CommandParameter is string menuTitle)
                {
                    var isSelected = menuButton.SelectedMenu == menuTitle;

                    menuButton.BackgroundColor = isSelected ? Colors.BritetecAsphalt : Colors.BritetecTransparent;
                    menuButton.SelectedMenuIndicator.BackgroundColor = isSelected ? Colors.BritetecBlue : Colors.BritetecTransparent;
                }
            }
        }

        /// <summary>
        /// Has no change callback; the command is only read when the button is tapped.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command),
                typeof(ICommand),
                typeof(HamburgerMenuButton),
                null,
                BindingMode.OneWay,
                propertyChanged: null,
                validateValue: null,
                coerceValue: null);

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter),
                typeof(object),
                typeof(HamburgerMenuButton),
                string.Empty,
                BindingMode.Default,
                null,
                OnCommandParameterChanged);

        /// <summary>
        /// This mirrors OnSelectedMenuChanged, so the highlight is correct regardless of whether
        /// XAML assigns SelectedMenu or CommandParameter first.
        /// </summary>
        private static void OnCommandParameterChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is HamburgerMenuButton menuButton &&
                !string.IsNullOrEmpty(menuButton.SelectedMenu))
            {
                if (menuButton.CommandParameter is string selectedCommand)
                {
                    var isSelected = menuButton.SelectedMenu == selectedCommand;

                    menuButton.BackgroundColor = isSelected ? Colors.BritetecAsphalt : Colors.BritetecTransparent;
                    menuButton.SelectedMenuIndicator.BackgroundColor = isSelected ? Colors.BritetecBlue : Colors.BritetecTransparent;
                }
            }
        }

        public View InnerContent
        {
            get => _innerContent;
            set
            {
                if (Equals(_innerContent, value))
                {
                    return;
                }

                _innerContent = value;
                OnPropertyChanged(nameof(InnerContent));

                // Clearing first keeps MenuLayout holding exactly the single current content view.
                MenuLayout.Children.Clear();
                MenuLayout.Children.Add(_innerContent);
            }
        }

        public string SelectedMenu
        {
            get => (string)GetValue(SelectedMenuProperty);
            set
            {
                // Uses an ordinal comparison, so titles differing only in case or culture count as
                // different menus.
                if (string.Equals(SelectedMenu, value, StringComparison.Ordinal))
                {
                    return;
                }
                SetValue(SelectedMenuProperty, value);
                OnPropertyChanged(nameof(SelectedMenu));
            }
        }

        /// <summary>
        /// This is independent of SelectedMenu and changes only the button background; the
        /// indicator bar is not touched here.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged("IsSelected");
                BackgroundColor = _isSelected ? Colors.BritetecAsphalt : Colors.BritetecTransparent;
            }
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set
            {
                if (Equals(Command, value))
                {
                    return;
                }
                SetValue(CommandProperty, value);
                OnPropertyChanged(nameof(Command));
            }
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set
            {
                if (Equals(CommandParameter, value))
                {
                    return;
                }
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged(nameof(CommandParameter));
            }
        }
        #endregion

        public HamburgerMenuButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is an async void event handler, so the delay does not block the UI thread. The
        /// command runs only after the 250 ms flash ends, and nothing runs if Command is null.
        /// </summary>
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            BackgroundColor = Colors.BritetecAsphalt;
            await Task.Delay(250);
            BackgroundColor = Color.Transparent;

            Command?.Execute(CommandParameter);
        }
    }
}
