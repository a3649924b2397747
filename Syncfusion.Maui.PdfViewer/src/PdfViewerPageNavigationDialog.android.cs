/*
 * Shows a modal page-number prompt for the PDF viewer on Android, built on DialogBase with a
 * title, a description label, a numeric entry and Cancel and OK buttons. The constructor builds
 * the whole view tree once. Each keystroke in the entry is parsed into SubmittedPageNumber, and
 * Enter or OK raises PageNavigationSubmitted for a subscriber to read that number. OnClose then
 * clears the title, description, entry text and number so the next opening starts empty. The
 * colors come from seventeen bindable properties that OnControlThemeChanged ties to theme resource
 * keys.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using Syncfusion.Maui.Core;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// PageNavigationDialog
    /// </summary>
    internal class PageNavigationDialog : DialogBase, Themes.IThemeElement
    {
        #region Statics

        /// <summary>
        /// Identifies the <see cref="PageNavigationDialogBackgroundColor"/> dependency property.
        /// </summary> 
        private static readonly BindableProperty PageNavigationDialogBackgroundColorProperty =
           BindableProperty.Create(nameof(PageNavigationDialogBackgroundColor), typeof(Color), typeof(PageNavigationDialog), Color.FromArgb("#EEE8F4"));

        /// <summary>
        /// Identifies the <see cref="PageNavigationDialogTextColor"/> dependency property.
        /// </summary> 
        private static readonly BindableProperty PageNavigationDialogTextColorProperty =
            BindableProperty.Create(nameof(PageNavigationDialogTextColor), typeof(Color), typeof(PageNavigationDialog), Color.FromArgb("#49454F"));
        /// <summary>
        /// Identifies the PageNavigationDialogCancelButtonTextColor dependency property, which
        /// CreateOptions copies into the Cancel button's normal, hover and pressed text colors.
        /// </summary>
        private static readonly BindableProperty PageNavigationDialogCancelButtonTextColorProperty =
            BindableProperty.Create(nameof(PageNavigationDialogCancelButtonTextColor), typeof(Color), typeof(PageNavigationDialog), Color.FromArgb("#6750A4"));

        /// <summary>
        /// Identifies the <see cref="PageNavigationDialogOkButtonTextColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty PageNavigationDialogOkButtonTextColorProperty =
        BindableProperty.Create(nameof(PageNavigationDialogOkButtonTextColor), typeof(Color), typeof(PageNavigationDialog), Color.FromArgb("#6750A4"));

        /// <summary>
        /// Identifies the <see cref="PageNavigationDialogCloseTextColor"/> dependency property.
        /// </summary>        
        private static readonly BindableProperty PageNavigationDialogCloseTextColorProperty =
        BindableProperty.Create(nameof(PageNavigationDialogCloseTextColor), typeof(Color), typeof(PageNavigationDialog), Color.FromArgb("#49454F"));

        /// <summary>
        /// Identifies the <see cref="PageNavigationDialogTitleTextColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty PageNavigationDialogTitleTextColorProperty =
        BindableProperty.Create(nameof(PageNavigationDialogTitleTextColor), typeof(Color), typeof(PageNavigationDialog), Color.FromArgb("#1C1B1F"));

        /// <summary>
        /// Identifies the <see cref="PageNavigationDialogPageBoxNormalStateColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty PageNavigationDialogPageBoxNormalStateColorProperty =
        BindableProperty.Create(nameof(PageNavigationDialogPageBoxNormalStateColor), typeof(Color), typeof(PageNavigationDialog), Color.FromArgb("#79747E"));

        /// <summary>
        /// Identifies the <see cref="PageNavigationDialogPageBoxFocusedStateColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty PageNavigationDialogPageBoxFocusedStateColorProperty =
        BindableProperty.Create(nameof(PageNavigationDialogPageBoxFocusedStateColor), typeof(Color), typeof(PageNavigationDialog), Color.FromArgb("#6750A4"));

        /// <summary>
        /// Identifies the <see cref="PageNavigationDialogPageBoxErrorStateColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty PageNavigationDialogPageBoxErrorStateColorProperty =
        BindableProperty.Create(nameof(PageNavigationDialogPageBoxErrorStateColor), typeof(Color), typeof(PageNavigationDialog), Color.FromArgb("#B3261E"));

        /// <summary>
        /// Identifies the <see cref="OkButtonBackgroundColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty OkButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonBackgroundColor), typeof(Color), typeof(PageNavigationDialog), Colors.Transparent);

        /// <summary>
        /// Identifies the <see cref="OkButtonHoverBackgroundColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty OkButtonHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonHoverBackgroundColor), typeof(Color), typeof(PageNavigationDialog), Color.FromRgba(73, 69, 79, 20));

        /// <summary>
        /// Identifies the <see cref="OkButtonPressedBackgroundColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty OkButtonPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonPressedBackgroundColor), typeof(Color), typeof(PageNavigationDialog), Color.FromRgba(73, 69, 79, 31));

        /// <summary>
        /// Identifies the <see cref="OkButtonDisabledBackgroundColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty OkButtonDisabledBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonDisabledBackgroundColor), typeof(Color), typeof(PageNavigationDialog), Colors.Transparent);

        /// <summary>
        /// Identifies the <see cref="CancelButtonBackgroundColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty CancelButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonBackgroundColor), typeof(Color), typeof(PageNavigationDialog), Colors.Transparent);

        /// <summary>
        /// Identifies the <see cref="CancelButtonHoverBackgroundColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonHoverBackgroundColor), typeof(Color), typeof(PageNavigationDialog), Color.FromRgba(73, 69, 79, 20));

        /// <summary>
        /// Identifies the <see cref="CancelButtonPressedBackgroundColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonPressedBackgroundColor), typeof(Color), typeof(PageNavigationDialog), Color.FromRgba(73, 69, 79, 31));

        /// <summary>
        /// Identifies the <see cref="CancelButtonDisabledBackgroundColor"/> dependency property.
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonDisabledBackgroundColor), typeof(Color), typeof(PageNavigationDialog), Colors.Transparent);

        #endregion

        #region Fields

        /// <summary>
        /// Created by CreateDescription during construction and filled later by SetContent; OnClose
        /// empties its text.
        /// </summary>
        private Label? DescriptionLabel = null;
        /// <summary>
        /// The numeric text box. Its TextChanged handler keeps SubmittedPageNumber in step with the
        /// text, and its Completed handler submits like the OK button.
        /// </summary>
        internal CustomizedEntry? PageEntry = null;
        /// <summary>
        /// Wraps PageEntry and carries the Normal, Focused and Error stroke colors through the
        /// style built in CreatePageBox.
        /// </summary>
        private SfTextInputLayout? PageBox = null;
        /// <summary>
        /// The last parsed entry value, or 0 when the text is empty or not an integer. It is also
        /// reset to 0 on close, so subscribers must read it while PageNavigationSubmitted is being
        /// raised.
        /// </summary>
        internal int SubmittedPageNumber;

        #endregion

        #region Event

        /// <summary>
        /// Raised by both OK and Enter before the dialog closes, with EventArgs.Empty; the
        /// requested page is read from SubmittedPageNumber, not from the arguments.
        /// </summary>
        internal event EventHandler<EventArgs>? PageNavigationSubmitted;

        #endregion


        #region Constructor

        /// <summary>
        /// Builds the full dialog once. Every color below is read from its property at this moment
        /// and copied into a child view or visual-state setter, so a later change to a property
        /// does not reach views that were already set here.
        /// </summary>
        internal PageNavigationDialog()
        {
            // Runs first so that any theme values it sets up are in place before the color
            // properties below are read and copied into the child views.
            ApplyDynamicStyles();
            if (this.TitleLabel != null)
            {
                this.TitleLabel.TextColor = this.PageNavigationDialogTitleTextColor;
            }

            if (CloseButton != null)
            {
                CloseButton.TextColor = PageNavigationDialogCloseTextColor;
                // Hides the soft keyboard when the header close button is used; without this the
                // keyboard opened for PageEntry could stay on screen after the dialog closes.
                CloseButton.Clicked += CloseButton_Clicked;
            }
            // The same color goes to all three text states, so hover and press do not change the
            // close glyph's text color; this is skipped if the base class created a plain Button.
            if (CloseButton is MaterialTextButton materialTextButton)
            {
                materialTextButton.NormalTextColor = PageNavigationDialogCloseTextColor;
                materialTextButton.HoverTextColor = PageNavigationDialogCloseTextColor;
                materialTextButton.PressedTextColor = PageNavigationDialogCloseTextColor;
            }

            if (Dialog != null)
            {
                Dialog.BackgroundColor = this.PageNavigationDialogBackgroundColor;
                // Fixed dialog size of 312 by 212; CreateDescription caps the description width at
                // the same 312.
                Dialog.HeightRequest = 212;
                Dialog.WidthRequest = 312;

                // Assumes the base dialog grid already has at least two rows; the first row is set
                // to 32 and the second to 60.
                Dialog.RowDefinitions[0].Height = 32;
                Dialog.RowDefinitions[1].Height = 60;
                // The pattern checks guard against a header that is not a Grid whose first child
                // is a Label; in that case the 24-point title font is silently not applied.
                if (Dialog.Children[0] is Grid grid && grid.Children[0] is Label label)
                {
                    label.FontSize = 24;
                }
            }

            // CreateBody also assigns DescriptionLabel and PageEntry, so those fields are non-null
            // from here on.
            AddBody(CreateBody());

            // Puts 14 units of space above the footer buttons; the body's -14 top margin in
            // CreateBody pulls the content up by the same amount.
            Thickness thickness = new Thickness(0, 14, 0, 0);
            AddFooterOptions(CreateOptions(), thickness);
            // The handler refocuses the entry when a property changes while the dialog is visible,
            // so showing the dialog brings up the entry ready for typing.
            this.PropertyChanged += PageNavigationDialog_PropertyChanged;
        }

        private void CloseButton_Clicked(object? sender, EventArgs e)
        {
            PageEntry?.HideKeyboard();
        }

        /// <summary>
        /// Runs for every property change on the dialog, not just IsVisible, so each change made
        /// while visible moves focus back to PageEntry. Changes made while hidden are ignored.
        /// </summary>
        private void PageNavigationDialog_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                PageEntry?.Focus();
            }
        }

        #endregion

        #region View method

        /// <summary>
        /// Builds the description label with an empty accessibility setup and stores it in
        /// DescriptionLabel so SetContent and OnClose can change its text later.
        /// </summary>
        private Label CreateDescription()
        {
            DescriptionLabel = new Label()
            {
                VerticalOptions = LayoutOptions.Start,
                MaximumWidthRequest = 312,
                LineHeight = 1.25,
                FontSize = 14,
                TextColor = PageNavigationDialogTextColor,
            };
            SfPdfViewerExtensions.SetAccessibility(this.DescriptionLabel, string.Empty, string.Empty, SemanticHeadingLevel.None);
            return DescriptionLabel;
        }

        /// <summary>
        /// Stacks the description above the page box with 5 units between them. The negative
        /// margins (-10 left, -14 top, -10 bottom) pull the body toward the dialog edges.
        /// </summary>
        private VerticalStackLayout CreateBody()
        {
            VerticalStackLayout layout = new VerticalStackLayout()
            {
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(-10, -14, 0, -10),
                Spacing = 5,
            };

            // The order matters for layout: the description sits above the entry box.
            layout.Children.Add(CreateDescription());
            layout.Children.Add(CreatePageBox());
            return layout;
        }

        /// <summary>
        /// Sets the visible texts for one showing; OnClose clears both, so this must be called
        /// again before each opening. DescriptionLabel is set in the constructor, so the null check
        /// only guards a label that was never created.
        /// </summary>
        internal void SetContent(string title, string description)
        {
            Title = title;
            if (DescriptionLabel != null)
            {
                DescriptionLabel.Text = description;
            }
        }

        /// <summary>
        /// Builds PageEntry and wraps it in an SfTextInputLayout whose stroke color follows three
        /// visual states. The hint and the space for assistive labels are turned off, so the box
        /// shows only the typed digits.
        /// </summary>
        private View CreatePageBox()
        {
            PageEntry = new CustomizedEntry();
            PageEntry.TextColor = PageNavigationDialogTextColor;
            PageEntry.IsTextPredictionEnabled = false;
            PageEntry.FontAutoScalingEnabled = false;
            // Subscribes TextChanged before any text is set, so every edit, including the clear
            // done in OnClose, updates SubmittedPageNumber.
            PageEntry.TextChanged += PageEntry_TextChanged;
            PageEntry.Completed += PageEntry_Completed;
            PageEntry.FontSize = 20;
            // The numeric keyboard only limits what the soft keyboard offers;
            // PageEntry_TextChanged still handles text that is not a number by storing 0.
            PageEntry.Keyboard = Keyboard.Numeric;

            PageBox = new SfTextInputLayout
            {
                VerticalOptions = LayoutOptions.Start,
                ContainerType = ContainerType.Filled,
                ContainerBackground = PageNavigationDialogBackgroundColor,
                FocusedStrokeThickness = 1,
                Content = PageEntry,
                WidthRequest = 264,
                ReserveSpaceForAssistiveLabels = false,
                ShowHint = false,
            };

            // A single CommonStates group with Normal, Focused and Error states, each setting only
            // the stroke property. The colors are copied now, so later theme changes to these
            // three properties do not repaint the stroke.
            VisualStateGroupList visualStateGroups = new VisualStateGroupList();
            VisualStateGroup visualStateGrp = new VisualStateGroup();
            visualStateGrp.Name = "CommonStates";
            {
                VisualState normalState = new VisualState { Name = "Normal" };
                Setter normalColorSetter = new()
                {
                    Property = SfTextInputLayout.StrokeProperty,
                    Value = PageNavigationDialogPageBoxNormalStateColor,
                };
                normalState.Setters.Add(normalColorSetter);

                VisualState focusedState = new VisualState { Name = "Focused" };
                Setter focusedColorSetter = new Setter()
                {
                    Property = SfTextInputLayout.StrokeProperty,
                    Value = PageNavigationDialogPageBoxFocusedStateColor,
                };
                focusedState.Setters.Add(focusedColorSetter);


                VisualState errorState = new VisualState { Name = "Error" };
                Setter errorColorSetter = new Setter()
                {
                    Property = SfTextInputLayout.StrokeProperty,
                    Value = PageNavigationDialogPageBoxErrorStateColor,
                };
                errorState.Setters.Add(errorColorSetter);


                visualStateGrp.States.Add(normalState);
                visualStateGrp.States.Add(focusedState);
                visualStateGrp.States.Add(errorState);

                visualStateGroups.Add(visualStateGrp);

                Setter visualStateGroupsSetter = new Setter()
                {
                    Property = VisualStateManager.VisualStateGroupsProperty,
                    Value = visualStateGroups
                };

                // An untyped-key style for SfTextInputLayout that carries the visual-state groups;
                // visual states can be given this way through a style setter.
                Style? style = new Style(typeof(SfTextInputLayout));

                style.Setters.Add(visualStateGroupsSetter);

                // Replaces the dialog's whole Resources with a new dictionary that holds only this
                // style. As an implicit style it applies to any SfTextInputLayout in this dialog,
                // on top of the explicit assignment to PageBox below.
                Resources = new ResourceDictionary
                 {
                    style
                 };

                PageBox.Style = style;
            }
            // Keeps the existing left and right input padding and sets top and bottom to 10; for
            // example, a padding of (4, 0, 4, 0) becomes (4, 10, 4, 10).
            var value = 10.0;
            var current = PageBox.InputViewPadding;
            PageBox.InputViewPadding = new Thickness(current.Left, value, current.Right, value);
            // The localized PageNumberHint string becomes the entry's accessibility hint; if no
            // localized string is found, the English text is used instead.
            SfPdfViewerExtensions.SetAccessibility(PageEntry,"",SfPdfViewerResources.GetLocalizedString("PageNumberHint")!=null ? SfPdfViewerResources.GetLocalizedString("PageNumberHint") : "Enter page number here",SemanticHeadingLevel.None);
            return PageBox;
        }

        /// <summary>
        /// Pressing Enter on the soft keyboard submits the same way as OK. The event comes before
        /// Close so subscribers can still read SubmittedPageNumber; OnClose resets it to 0.
        /// </summary>
        private void PageEntry_Completed(object? sender, EventArgs e)
        {
            PageNavigationSubmitted?.Invoke(this, EventArgs.Empty);
            PageEntry?.HideKeyboard();
            Close();
        }

        /// <summary>
        /// Recomputes SubmittedPageNumber from the full text on each change, with no range check
        /// against the document's page count. For example, "12" gives 12, "" gives 0, "abc" gives
        /// 0, "-3" gives -3, and "99999999999" gives 0 because it overflows int and TryParse fails.
        /// </summary>
        private void PageEntry_TextChanged(object? sender, TextChangedEventArgs e)
        {
            int value;
            if (int.TryParse(e.NewTextValue, out value))
            {
                SubmittedPageNumber = value;
            }
            else
            {
                SubmittedPageNumber = 0;
            }
        }

        /// <summary>
        /// Creates the footer buttons in the order Cancel, then OK, which is the order the list
        /// passes to AddFooterOptions. Theme colors are applied only when CreateTextButton returns
        /// a MaterialTextButton.
        /// </summary>
        private List<Button> CreateOptions()
        {
            Button cancelButton = CreateTextButton(SfPdfViewerResources.GetLocalizedString("Cancel"));
            cancelButton.Clicked += CancelButton_Clicked;
            cancelButton.FontAutoScalingEnabled = false;

            // Text color is the same in the normal, hover and pressed states, while the background
            // changes through the four Cancel background properties.
            if (cancelButton is MaterialTextButton materialTextButton)
            {
                materialTextButton.NormalTextColor = PageNavigationDialogCancelButtonTextColor;
                materialTextButton.HoverTextColor = PageNavigationDialogCancelButtonTextColor;
                materialTextButton.PressedTextColor = PageNavigationDialogCancelButtonTextColor;
                materialTextButton.NormalBackgroundColor = CancelButtonBackgroundColor;
                materialTextButton.HoverBackgroundColor = CancelButtonHoverBackgroundColor;
                materialTextButton.PressedBackgroundColor = CancelButtonPressedBackgroundColor;
                materialTextButton.DisabledBackgroundColor = CancelButtonDisabledBackgroundColor;
            }
            Button okButton = CreateTextButton(SfPdfViewerResources.GetLocalizedString("Ok"));

            // Turns off font auto scaling, as it is for Cancel and the entry, so the system font
            // size setting does not enlarge the text in the fixed 312 by 212 dialog.
            okButton.FontAutoScalingEnabled = false;
            if (okButton is MaterialTextButton button)
            {
                button.NormalTextColor = PageNavigationDialogOkButtonTextColor;
                button.HoverTextColor = PageNavigationDialogOkButtonTextColor;
                button.PressedTextColor = PageNavigationDialogOkButtonTextColor;
                button.NormalBackgroundColor = OkButtonBackgroundColor;
                button.HoverBackgroundColor = OkButtonHoverBackgroundColor;
                button.PressedBackgroundColor = OkButtonPressedBackgroundColor;
                button.DisabledBackgroundColor = OkButtonDisabledBackgroundColor;
            }

            // OK is wired after styling; its handler submits the current SubmittedPageNumber even
            // when it is 0 from empty or invalid text.
            okButton.Clicked += OkButton_Clicked;

            List<Button> list = new List<Button>
            {
                cancelButton,
                okButton,
            };
            return list;
        }

        /// <summary>
        /// Same order as PageEntry_Completed: raise the event while SubmittedPageNumber still holds
        /// the entered value, hide the keyboard, then close.
        /// </summary>
        private void OkButton_Clicked(object? sender, EventArgs e)
        {
            PageNavigationSubmitted?.Invoke(this, EventArgs.Empty);
            PageEntry?.HideKeyboard();
            Close();
        }

        /// <summary>
        /// Cancel closes without raising PageNavigationSubmitted, so no navigation request is made.
        /// The button's style is reset through the base helper before the dialog closes.
        /// </summary>
        private void CancelButton_Clicked(object? sender, EventArgs e)
        {
            ResetButtonStyleOnClose(sender);
            PageEntry?.HideKeyboard();
            Close();
        }

        /// <inheritdoc/>
        protected override void OnClose()
        {
            // Clears everything SetContent and the user supplied, so the next opening begins
            // blank.
            Title = "";
            if (DescriptionLabel != null)
                DescriptionLabel.Text = "";
            // Setting the text to empty fires TextChanged, which already stores 0, but no change
            // event fires when the text is already empty. The explicit reset below covers that
            // case.
            if (PageEntry != null)
                PageEntry.Text = "";
            SubmittedPageNumber = 0;
            // The base close logic runs last, after this dialog's own state has been cleared.
            base.OnClose();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the background color for the page navigation dialog element.
        /// </summary>       
        internal Color PageNavigationDialogBackgroundColor
        {
            // Each color property is a plain wrapper over its bindable property. Its value is read
            // when the constructor builds the views, and it is changed later through the dynamic
            // resources set in OnControlThemeChanged.
            get => (Color)GetValue(PageNavigationDialogBackgroundColorProperty);
            set => SetValue(PageNavigationDialogBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the color of the text in the page navigation dialog element.
        /// </summary>
        internal Color PageNavigationDialogTextColor
        {
            get => (Color)GetValue(PageNavigationDialogTextColorProperty);
            set => SetValue(PageNavigationDialogTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the color of the close button text in the navigation dialog element.
        /// </summary>
        internal Color PageNavigationDialogCloseTextColor
        {
            get => (Color)GetValue(PageNavigationDialogCloseTextColorProperty);
            set => SetValue(PageNavigationDialogCloseTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the color of the OK button text in the navigation dialog element.
        /// </summary>
        internal Color PageNavigationDialogOkButtonTextColor
        {
            get => (Color)GetValue(PageNavigationDialogOkButtonTextColorProperty);
            set => SetValue(PageNavigationDialogOkButtonTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the color of the cancel button text in the navigation dialog element.
        /// </summary>
        internal Color PageNavigationDialogCancelButtonTextColor
        {
            get => (Color)GetValue(PageNavigationDialogCancelButtonTextColorProperty);
            set => SetValue(PageNavigationDialogCancelButtonTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the color of the title text in the page navigation dialog element.
        /// </summary>        
        internal Color PageNavigationDialogTitleTextColor
        {
            get => (Color)GetValue(PageNavigationDialogTitleTextColorProperty);
            set => SetValue(PageNavigationDialogTitleTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the normal state color of the page box in the page navigation dialog element.
        /// </summary>       
        internal Color PageNavigationDialogPageBoxNormalStateColor
        {
            get => (Color)GetValue(PageNavigationDialogPageBoxNormalStateColorProperty);
            set => SetValue(PageNavigationDialogPageBoxNormalStateColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the focused state color of the page box in the page navigation dialog element.
        /// </summary>        
        internal Color PageNavigationDialogPageBoxFocusedStateColor
        {
            get => (Color)GetValue(PageNavigationDialogPageBoxFocusedStateColorProperty);
            set => SetValue(PageNavigationDialogPageBoxFocusedStateColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the error state color of the page box in the navigation dialog element.
        /// </summary>       
        internal Color PageNavigationDialogPageBoxErrorStateColor
        {
            get => (Color)GetValue(PageNavigationDialogPageBoxErrorStateColorProperty);
            set => SetValue(PageNavigationDialogPageBoxErrorStateColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color for the OK button in the navigation dialog element.
        /// </summary>
        internal Color OkButtonBackgroundColor
        {
            get => (Color)GetValue(OkButtonBackgroundColorProperty);
            set => SetValue(OkButtonBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the hover background color for the OK button in the navigation dialog element.
        /// </summary>        
        internal Color OkButtonHoverBackgroundColor
        {
            get => (Color)GetValue(OkButtonHoverBackgroundColorProperty);
            set => SetValue(OkButtonHoverBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the pressed background color for the OK button in the navigation dialog element.
        /// </summary>
        internal Color OkButtonPressedBackgroundColor
        {
            get => (Color)GetValue(OkButtonPressedBackgroundColorProperty);
            set => SetValue(OkButtonPressedBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the disabled state background color for the OK button in the navigation dialog element.
        /// </summary>        
        internal Color OkButtonDisabledBackgroundColor
        {
            get => (Color)GetValue(OkButtonDisabledBackgroundColorProperty);
            set => SetValue(OkButtonDisabledBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color of the cancel button in the navigation dialog element.
        /// </summary>
        internal Color CancelButtonBackgroundColor
        {
            get => (Color)GetValue(CancelButtonBackgroundColorProperty);
            set => SetValue(CancelButtonBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color of the cancel button on hover in navigation dialog element.
        /// </summary>
        internal Color CancelButtonHoverBackgroundColor
        {
            get => (Color)GetValue(CancelButtonHoverBackgroundColorProperty);
            set => SetValue(CancelButtonHoverBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color of the cancel button in the pressed state in navigation dialog element.
        /// </summary>
        internal Color CancelButtonPressedBackgroundColor
        {
            get => (Color)GetValue(CancelButtonPressedBackgroundColorProperty);
            set => SetValue(CancelButtonPressedBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color of the cancel button in the disabled state in navigation dialog element.
        /// </summary>
        internal Color CancelButtonDisabledBackgroundColor
        {
            get => (Color)GetValue(CancelButtonDisabledBackgroundColorProperty);
            set => SetValue(CancelButtonDisabledBackgroundColorProperty, value);
        }

        #endregion

        #region Theme
        /// <summary>
        /// Apply dynamic styles for controls.
        /// </summary>
        private void ApplyDynamicStyles() => Syncfusion.Maui.Themes.ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");

        /// <inheritdoc/>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Binds each of the seventeen color properties to a theme resource key, so the
            // property values follow theme changes. Views and setters that already copied a color
            // in the constructor are not updated here.
            this.SetDynamicResource(PageNavigationDialogBackgroundColorProperty, "SfPdfViewerPageNavigationDialogBackgroundColor");
            this.SetDynamicResource(PageNavigationDialogTextColorProperty, "SfPdfViewerPageNavigationDialogTextColor");
            this.SetDynamicResource(PageNavigationDialogTitleTextColorProperty, "SfPdfViewerPageNavigationDialogTitleTextColor");
            this.SetDynamicResource(PageNavigationDialogPageBoxNormalStateColorProperty, "SfPdfViewerPageNavigationDialogPageBoxNormalStateColor");
            this.SetDynamicResource(PageNavigationDialogPageBoxFocusedStateColorProperty, "SfPdfViewerPageNavigationDialogPageBoxFocusedStateColor");
            this.SetDynamicResource(PageNavigationDialogPageBoxErrorStateColorProperty, "SfPdfViewerPageNavigationDialogPageBoxErrorStateColor");
            this.SetDynamicResource(PageNavigationDialogCloseTextColorProperty, "SfPdfViewerPageNavigationDialogCloseTextColor");
            this.SetDynamicResource(PageNavigationDialogOkButtonTextColorProperty, "SfPdfViewerPageNavigationDialogOkButtonTextColor");
            this.SetDynamicResource(PageNavigationDialogCancelButtonTextColorProperty, "SfPdfViewerPageNavigationDialogCancelButtonTextColor");
            // The OK and Cancel background colors use keys shared with other dialogs, grouped by
            // state (normal, hover, pressed, disabled), rather than keys specific to page
            // navigation.
            this.SetDynamicResource(OkButtonBackgroundColorProperty, "SfPdfViewerNormalDialogOkButtonBackgroundColor");
            this.SetDynamicResource(OkButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogOkButtonBackgroundColor");
            this.SetDynamicResource(OkButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogOkButtonBackgroundColor");
            this.SetDynamicResource(OkButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogOkButtonBackgroundColor");
            this.SetDynamicResource(CancelButtonBackgroundColorProperty, "SfPdfViewerNormalDialogCancelButtonBackgroundColor");
            this.SetDynamicResource(CancelButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogCancelButtonBackgroundColor");
            this.SetDynamicResource(CancelButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogCancelButtonBackgroundColor");
            this.SetDynamicResource(CancelButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogCancelButtonBackgroundColor");
            
        }

        /// <inheritdoc/>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {

        }
        #endregion
    }
}
