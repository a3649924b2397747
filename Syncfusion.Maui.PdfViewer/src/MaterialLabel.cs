using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// A rounded Border wrapping a Label that acts as a button. Taps come from a gesture recognizer
    /// on the label, and hover and exit come from a touch listener on the border. Colors change per
    /// state: normal, hover, pressed and disabled.
    /// </summary>
    internal class MaterialLabel : ContentView, ITouchListener
    {
        private bool IsMouseOver = false;

        private Color m_normalBorderColor = Colors.Transparent;

        /// <summary>
        /// Gets or sets the normal border color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Colors.Transparent"/>.</value>
        internal Color NormalBorderColor
        {
            get { return m_normalBorderColor; }
            set
            {
                m_normalBorderColor = value;

                // The live look changes only when the new value belongs to the current state. When
                // disabled, the value is just stored until ApplyNormalStyle runs.
                if (IsEnabled)
                {
                    CustomFrame.Stroke = value;
                    CustomFrame.Opacity = 1;
                }
            }
        }

        private Color m_hoverBorderColor = Colors.Transparent;

        /// <summary>
        /// Gets or sets the hover border color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Colors.Transparent"/>.</value>
        internal Color HoverBorderColor
        {
            get { return m_hoverBorderColor; }
            set
            {
                m_hoverBorderColor = value;
            }
        }

        private Color m_pressedBorderColor = Colors.Transparent;

        /// <summary>
        /// Gets or sets the pressed or focused border color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Colors.Transparent"/>.</value>
        internal Color PressedBorderColor
        {
            get { return m_pressedBorderColor; }
            set
            {
                m_pressedBorderColor = value;
            }
        }

        private Color m_disabledBorderColor = Colors.Transparent;

        /// <summary>
        /// Gets or sets the disabled border color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Colors.Transparent"/>.</value>
        internal Color DisabledBorderColor
        {
            get { return m_disabledBorderColor; }
            set
            {
                m_disabledBorderColor = value;

                // The live look changes only while the control is disabled, along with the half
                // opacity used for that state.
                if (!IsEnabled)
                {
                    CustomFrame.Stroke = value;
                    CustomFrame.Opacity = 0.5;
                }
            }
        }

        private Color m_normalBackgroundColor = Colors.Transparent;

        /// <summary>
        /// Gets or sets the normal background color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Colors.Transparent"/>.</value>
        internal Color NormalBackgroundColor
        {
            get { return m_normalBackgroundColor; }
            set
            {
                m_normalBackgroundColor = value;

                if (IsEnabled)
                {
                    CustomFrame.BackgroundColor = value;
                    CustomFrame.Opacity = 1;
                }
            }
        }

        /// <summary>
        /// Semi-transparent tint for hover. An alpha of 20 out of 255 is about 8 percent.
        /// </summary>
        private Color m_hoverBackgroundColor = Color.FromRgba(73, 69, 79, 20);

        /// <summary>
        /// Gets or sets the hover background color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Color.FromRgba(int, int, int, int)"/> (#49454F) with 8% opacity.</value>
        internal Color HoverBackgroundColor
        {
            get { return m_hoverBackgroundColor; }
            set
            {
                m_hoverBackgroundColor = value;
            }
        }

        /// <summary>
        /// Semi-transparent tint for pressed. An alpha of 31 out of 255 is about 12 percent.
        /// </summary>
        private Color m_pressedBackgroundColor = Color.FromRgba(73, 69, 79, 31);

        /// <summary>
        /// Gets or sets the pressed or focused background color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Color.FromRgba(int, int, int, int)"/> (#49454F) with 12% opacity.</value>
        internal Color PressedBackgroundColor
        {
            get { return m_pressedBackgroundColor; }
            set
            {
                m_pressedBackgroundColor = value;
            }
        }

        private Color m_disabledBackgroundColor = Colors.Transparent;

        /// <summary>
        /// Gets or sets the disabled background color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Colors.Transparent"/>.</value>
        internal Color DisabledBackgroundColor
        {
            get { return m_disabledBackgroundColor; }
            set
            {
                m_disabledBackgroundColor = value;

                if (!IsEnabled)
                {
                    CustomLabel.BackgroundColor = value;
                    CustomFrame.Opacity = 0.5;
                }
            }
        }

        private Color m_normalTextColor = Color.FromRgb(103, 80, 164);

        /// <summary>
        /// Gets or sets the normal text color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Color.FromRgb(int, int, int)"/> (#6750A4).</value>
        internal Color NormalTextColor
        {
            get { return m_normalTextColor; }
            set
            {
                m_normalTextColor = value;

                if (IsEnabled)
                {
                    CustomLabel.TextColor = value;
                    CustomFrame.Opacity = 1;
                }
            }
        }

        private Color m_hoverTextColor = Color.FromRgb(103, 80, 164);

        /// <summary>
        /// Gets or sets the hover text color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Color.FromRgb(int, int, int)"/> (#6750A4).</value>
        internal Color HoverTextColor
        {
            get { return m_hoverTextColor; }
            set
            {
                m_hoverTextColor = value;
            }
        }

        private Color m_pressedTextColor = Color.FromRgb(103, 80, 164);

        /// <summary>
        /// Gets or sets the pressed or focused text color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Color.FromRgb(int, int, int)"/> (#6750A4).</value>
        internal Color PressedTextColor
        {
            get { return m_pressedTextColor; }
            set
            {
                m_pressedTextColor = value;
            }
        }

        private Color m_disabledTextColor = Color.FromRgb(103, 80, 164);

        /// <summary>
        /// Gets or sets the disabled text color of a button.
        /// </summary>
        /// <value>It accepts color value and its default value is <see cref="Color.FromRgb(int, int, int)"/> (#6750A4).</value>
        internal Color DisabledTextColor
        {
            get { return m_disabledTextColor; }
            set
            {
                m_disabledTextColor = value;

                if (!IsEnabled)
                {
                    CustomLabel.TextColor = value;
                    CustomFrame.Opacity = 0.5;
                }
            }
        }

        private double m_normalFontSize = 14;

        /// <summary>
        /// Gets or sets the font size of a button's text.
        /// </summary>
        /// <value>It accepts double value and its default value is 14.</value>
        internal double NormalFontSize
        {
            get { return m_normalFontSize; }
            set
            {
                m_normalFontSize = value;
                // Font size applies at once whatever the state, because no state changes it.
                CustomLabel.FontSize = value;
            }
        }

        private float m_cornerRadius = 20;

        /// <summary>
        /// Gets or sets the normal corner radius of a button.
        /// </summary>
        /// <value>It accepts float value and its default value is 20.</value>
        internal float NormalCornerRadius
        {
            get { return m_cornerRadius; }
            set
            {
                m_cornerRadius = value;
                // The corner radius is truncated to a whole number, so 12.7 draws as 12. The
                // constructor does not truncate, so the default of 20 is unaffected.
                CustomFrame.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
                {
                    CornerRadius = new CornerRadius((int)value),
                };
            }
        }

        /// <summary>
        /// Gets or sets the border view of a button.
        /// </summary>
        /// <value>It accepts <see cref="Border"/> value.</value>
        internal Border CustomFrame { get; set; }

        /// <summary>
        /// Gets or sets the label view of a button.
        /// </summary>
        /// <value>It accepts <see cref="Label"/> value.</value>
        internal Label CustomLabel { get; set; }

        /// <summary>
        /// Gets or sets the clicked handler of a button.
        /// </summary>
        /// <value>It accepts <see cref="Microsoft.Maui.Controls.TapGestureRecognizer"/> value.</value>
        internal Microsoft.Maui.Controls.TapGestureRecognizer Clicked { get; set; }

        private bool m_isPressed = false;

        /// <summary>
        /// Gets or sets the pressed property of a button.
        /// </summary>
        /// <value>It accepts boolean value and its default value is 'false'.</value>
        internal bool IsPressed
        {
            get { return m_isPressed; }
            set
            {
                if (m_isPressed != value)
                    OnPropertyChanging(nameof(IsPressed));
                m_isPressed = value;
            }
        }

        /// <summary>
        /// Set when the IsPressed change has already shown the pressed style, so the next tap skips
        /// reapplying it.
        /// </summary>
        private bool IsPressedStyleApplied = false;

        internal MaterialLabel()
        {
            CustomFrame = new Border();
            CustomLabel = new Label();
            Clicked = new Microsoft.Maui.Controls.TapGestureRecognizer();
            // The tap recognizer sits on the label, which fills the border because the border has
            // no padding.
            CustomLabel.GestureRecognizers.Add(Clicked);

            CustomFrame.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
            {
                CornerRadius = new CornerRadius(NormalCornerRadius),
            };

            CustomLabel.FontSize = NormalFontSize;
            // The border and this view are both fixed at 40 by 40, so with the default radius of
            // 20 the button draws as a circle.
            CustomFrame.WidthRequest = 40;
            CustomFrame.HeightRequest = 40;
            WidthRequest = 40;
            HeightRequest = 40;
            CustomFrame.Padding = 0;
            CustomFrame.Margin = 0;
            CustomFrame.BackgroundColor = Colors.Transparent;
            // Register the Custom Frame with the TouchListener
            CustomFrame.AddTouchListener(this);
            // Subscribe the event to handle the control state
            PropertyChanging += MaterialButton_PropertyChanging;
            Clicked.Tapped += MaterialButton_Pressed;

            CustomFrame.Content = CustomLabel;
            // Add the CustomFrame.
            Content = CustomFrame;
        }

        private void MaterialButton_Pressed(object sender, EventArgs e)
        {
            // A tap applies the pressed style unless the IsPressed path already applied it. In
            // that case the tap only clears the flag, so the following tap applies it again.
            if (!IsPressedStyleApplied)
                ApplyPressedStyle();
            else
                IsPressedStyleApplied = false;
        }

        private void MaterialButton_PropertyChanging(object? sender, PropertyChangingEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Checking the control state and applying the style based on control state.
                case "IsEnabled":
                    // PropertyChanging fires before the new value is stored, so IsEnabled still
                    // holds the old value here. Currently enabled means it is about to become
                    // disabled, so the disabled style is applied, and the reverse for the other
                    // branch.
                    if (IsEnabled) { ApplyDisabledStyle(); }
                    else { ApplyNormalStyle(); }

                    break;

                case "IsPressed":
                    // This reads the backing field before the change, so false means the button is
                    // turning pressed. The flag records that the pressed style is already shown,
                    // so the next tap does not apply it a second time.
                    if (!m_isPressed)
                    {
                        ApplyPressedStyle();
                        IsPressedStyleApplied = true;
                    }
                    else
                    {
                        // When leaving the pressed state, the button returns to hover if the
                        // pointer is still over it, otherwise to normal.
                        if (IsMouseOver)
                            ApplyMouseOverStyle();
                        else
                            ApplyNormalStyle();
                    }

                    break;

                case "IsFocused":
                    // Only gaining focus changes the look. Losing focus leaves the current style
                    // as it is.
                    if (IsFocused) { ApplyNormalStyle(); }
                    else { return; }

                    break;
            }
        }

        /// <summary>
        /// This method resets the state and style of the button to its normal state when it disappears.
        /// </summary>
        internal void ResetStyleOnDisappearing()
        {
            // Clearing the hover flag stops a later release of IsPressed from restoring the hover
            // look for a pointer that is no longer there.
            ApplyNormalStyle();
            IsMouseOver = false;
        }

        /// <summary>
        /// This method applies the normal background, border, and text colors to the button.
        /// </summary>
        private void ApplyNormalStyle()
        {
            CustomFrame.BackgroundColor = NormalBackgroundColor;
            CustomLabel.TextColor = NormalTextColor;
            CustomFrame.Stroke = NormalBorderColor;
            // Opacity is restored to 1 because the disabled style drops it to 0.5.
            CustomFrame.Opacity = 1;
        }

        /// <summary>
        /// This method applies the disabled background, border, and text colors to the button.
        /// </summary>
        private void ApplyDisabledStyle()
        {
            CustomFrame.BackgroundColor = DisabledBackgroundColor;
            CustomLabel.TextColor = DisabledTextColor;
            CustomFrame.Stroke = DisabledBorderColor;
            // Half opacity dims the whole border, including the label inside it.
            CustomFrame.Opacity = 0.5;
        }

        /// <summary>
        /// This method applies the pressed background, border, and text colors to the button.
        /// </summary>
        private void ApplyPressedStyle()
        {
            // The pressed and hover styles leave Opacity untouched, so it keeps whatever the last
            // normal or disabled style set.
            CustomFrame.BackgroundColor = PressedBackgroundColor;
            CustomLabel.TextColor = PressedTextColor;
            CustomFrame.Stroke = PressedBorderColor;
        }

        /// <summary>
        /// This method applies the hover background, border, and text colors to the button.
        /// </summary>
        private void ApplyMouseOverStyle()
        {
            CustomFrame.BackgroundColor = HoverBackgroundColor;
            CustomLabel.TextColor = HoverTextColor;
            CustomFrame.Stroke = HoverBorderColor;
        }

        /// <summary>
        /// Invokes the event when hovering over the button.
        /// </summary>
        /// <param name="e">Event arguments containing pointer information.</param>
        public void OnTouch(Core.Internals.PointerEventArgs e)
        {
            switch (e.Action)
            {
                // Leaving the button always returns it to the normal style, even if it was showing
                // the pressed style.
                case PointerActions.Exited:
                    ApplyNormalStyle();
                    IsMouseOver = false;
                    break;
                // Each hover event reapplies the hover colors and marks the pointer as over the
                // button.
                case PointerActions.Hover:
                    ApplyMouseOverStyle();
                    IsMouseOver = true;
                    break;
            }
        }
    }
}
