using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Internals;
using PointerEventArgs = Syncfusion.Maui.Core.Internals.PointerEventArgs;
using Syncfusion.Maui.Themes;

#nullable disable
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Menu item label that changes its own colours for press, move and exit, and raises
    /// PointerPressed when pressed.
    /// </summary>
    internal class GestureLabel : Label, ITouchListener, IThemeElement
    {
        #region Fields

        /// <summary>
        /// Initializes an instance for hover color
        /// </summary>
        private static readonly BindableProperty ContextMenuHoverColorProperty=
        BindableProperty.Create(
        "CopyMenuHoverColor",
        typeof(Color),
        typeof(GestureLabel),
        Color.FromArgb("#141C1B1F"),
        BindingMode.TwoWay);

        /// <summary>
        /// Initializes an instance for Pressed color
        /// </summary>
        private static readonly BindableProperty ContextMenuPressedColorProperty=
        BindableProperty.Create(
        "ContextMenuPressedColor",
        typeof(Color),
        typeof(GestureLabel),
        Color.FromArgb("#261C1B1E"),
        BindingMode.TwoWay);

        /// <summary>
        /// Initializes an instance for Text color for inactive state of item.
        /// </summary>
        private static readonly BindableProperty ContextMenuTextColorProperty =
        BindableProperty.Create(
        "ContextMenuTextColor",
        typeof(Color),
        typeof(GestureLabel),
        Color.FromArgb("#1C1B1F"),
        BindingMode.TwoWay);

        /// <summary>
        /// Initializes an instance for Text color of pressed item.
        /// </summary>
        private static readonly BindableProperty ContextMenuPressedTextColorProperty =
        BindableProperty.Create(
        "ContextMenuPressedTextColor",
        typeof(Color),
        typeof(GestureLabel),
        Color.FromArgb("#1C1B1F"),
        BindingMode.TwoWay);

        /// <summary>
        /// Initializes an instance for Text color of hovered item.
        /// </summary>
        private static readonly BindableProperty ContextMenuHoverTextColorProperty =
        BindableProperty.Create(
        "ContextMenuHoverTextColor",
        typeof(Color),
        typeof(GestureLabel),
        Color.FromArgb("#1C1B1F"),
        BindingMode.TwoWay);

        /// <summary>
        /// Handling the back ground of the Element when in Normal state.
        /// <see cref="Color"/> is Transparent
        /// </summary>
        private Color normalColor = Colors.Transparent;

        /// <summary>
        /// Handling the back ground of the Element when in mouse hover state.
        /// </summary>
        private Color mouseHoverColor = Color.FromArgb("#141C1B1F");

        /// <summary>
        /// Handling the back ground of the Element when in pressed state.
        /// </summary>
        private Color pressedColor = Color.FromArgb("#261C1B1E");
        #endregion

        #region Events

        /// <summary>
        /// Occurs when item pressed.
        /// </summary>
        internal event EventHandler<EventArgs>? PointerPressed;
        #endregion

        #region Internal_Properties
        /// <summary>
        /// Gets the Hover color of the GestureLabel.
        /// </summary>
        internal Color ContextMenuHoverColor
        {
            get
            {
                return (Color)GetValue(ContextMenuHoverColorProperty);
            }
            set
            {
                SetValue(ContextMenuHoverColorProperty, value);
            }
        }

        /// <summary>
        /// Gets the back ground Pressed Color of the GestureLabel.
        /// </summary>
        internal Color ContextMenuPressedColor
        {
            get
            {
                return (Color)GetValue(ContextMenuPressedColorProperty);
            }
            set
            {
                SetValue(ContextMenuPressedColorProperty, value);
            }
        }

        /// <summary>
        /// Gets the Pressed Text color of the GestureLabel.
        /// </summary>
        internal Color ContextMenuPressedTextColor
        {
            get
            {
                return (Color)GetValue(ContextMenuPressedTextColorProperty);
            }
            set
            {
                SetValue(ContextMenuPressedTextColorProperty, value);
            }
        }

        /// <summary>
        /// Gets the Hover Text color of the GestureLabel.
        /// </summary>
        internal Color ContextMenuHoverTextColor
        {
            get
            {
                return (Color)GetValue(ContextMenuHoverTextColorProperty);
            }
            set
            {
                SetValue(ContextMenuHoverTextColorProperty, value);
            }
        }

        /// <summary>
        /// Gets the Text color of the GestureLabel.
        /// </summary>
        internal Color ContextMenuTextColor
        {
            get
            {
                return (Color)GetValue(ContextMenuTextColorProperty);
            }
            set
            {
                SetValue(ContextMenuTextColorProperty, value);
            }
        } 
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="GestureLabel" /> class.
        /// </summary>
        internal GestureLabel()
        {
            // Registering as its own touch listener sends pointer events to OnTouch.
            this.AddTouchListener(this);
            // Theme resources come first so the colour read below is the themed text colour.
            ApplyDynamicStyles();
            // Assigned once; a later theme change updates ContextMenuTextColor but not TextColor
            // until the next Exited event.
            TextColor = ContextMenuTextColor;
        }
        #endregion

        #region Internal_Method

        /// <summary>
        /// Change the background and visibility when occur touch.
        /// </summary>
        /// <param name="e">The e<see cref="PointerEventArgs"/>.</param>
        public void OnTouch(PointerEventArgs e)
        {
            switch (e.Action)
            {
                // The colours change before PointerPressed is raised, so a handler can still clear
                // the background afterwards, as the toggle does.
                case PointerActions.Pressed:
                    this.TextColor = ContextMenuPressedTextColor;
                    this.BackgroundColor = ContextMenuPressedColor;
                    PointerPressed?.Invoke(this, EventArgs.Empty);
                    break;
                // Moved is used for the hover look. A press followed by a move therefore swaps the
                // pressed shade for the hover shade.
                case PointerActions.Moved:
                    this.TextColor = ContextMenuHoverTextColor;
                    this.BackgroundColor = ContextMenuHoverColor;
                    break;
                // Only Exited restores the normal look; other pointer actions not listed here
                // leave the current colours unchanged.
                case PointerActions.Exited:
                    this.TextColor = ContextMenuTextColor;
                    this.BackgroundColor = normalColor;
                    break;
            }
        }

        /// <summary>
        /// Clears the highlights in selected item
        /// </summary>
        internal void ClearBackground() 
        {
            // Only the background is reset; the text colour keeps its pressed or hover value until
            // Exited.
            this.BackgroundColor = this.normalColor;
        }
        #endregion

        #region Interfaces
        /// <summary>
        /// Apply the  background of the <see cref="GestureLabel" /> control.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            this.InitializeThemeResources("SfPdfViewerTheme");
        }
        /// <summary>
        /// Handle the when the theme change.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Binds the state colours to the theme keys so they follow light and dark themes.
            SetDynamicResource(ContextMenuHoverColorProperty, "SfPdfViewerNormalContextMenuHoverColor");
            SetDynamicResource(ContextMenuPressedColorProperty, "SfPdfViewerNormalContextMenuPressedColor");
            SetDynamicResource(ContextMenuHoverTextColorProperty, "SfPdfViewerNormalContextMenuHoverTextColor");
            SetDynamicResource(ContextMenuPressedTextColorProperty, "SfPdfViewerNormalContextMenuPressedTextColor");
            SetDynamicResource(ContextMenuTextColorProperty, "SfPdfViewerNormalContextMenuTextColor");
        }

        /// <summary>
        /// Handle the when the theme change.
        /// </summary>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
            
        } 
        #endregion
    }
}
