using System.ComponentModel;
using System.Windows.Input;
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a dialog for displaying and selecting items from a combo box form field list.
    /// </summary>
    /// <remarks>
    /// This class is used to display a dialog containing a list of items for form fields that support combo box selection.
    /// Users can select an item from the list to be assigned to the combo box form field.
    /// </remarks>
    /// <seealso cref="SfPdfViewer"/>
    /// <seealso cref="Grid"/>
    internal partial class ComboBoxFormFieldListDialog : Grid, IThemeElement
    {
        #region Fields

        /// <summary>
        /// Represent a command that handles when the OK button in the dialog is clicked.
        /// </summary>
        internal Command OKCommand;

        /// <summary>
        /// Represents the combo box form field associated with the dialog.
        /// </summary>
        private ComboBoxFormField comboBoxField;

        /// <summary>
        /// The listView source that holds the item in the combo box form field.
        /// </summary>
        private SfListView listView;

        /// <summary>
        /// The source of the list view item.
        /// </summary>
        private List<FormListItem> listSource;

        /// <summary>
        /// Represents the maximum height of the dialog.
        /// </summary>
        private double maximumDialogHeight;

        /// <summary>
        /// Represents the maximum height of the listview.
        /// </summary>
        private const double maximumListViewHeight = 500;

        /// <summary>
        /// Represents the height of the list item.
        /// </summary>
        private const int listItemHeight = 20;

        /// <summary>
        /// Represents the padding of the content in the dialog.
        /// </summary>
        private const int paddingValue = 24;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxFormFieldListDialog"/> class.
        /// </summary>
        /// <param name="comboBoxField">The <see cref="ComboBoxFormField"/> that this dialog is associated with.</param>
        /// <param name="viewerHeight">Referance of the visible viewer height.</param>
        internal ComboBoxFormFieldListDialog(ComboBoxFormField comboBoxField, double viewerHeight)
        {
            // Theme resources are applied before any child view is built, because the container,
            // list and buttons copy the theme-backed property values once while they are
            // constructed. If this call moved later, those views would keep the hard-coded
            // defaults.
            this.ApplyDynamicStyles();
            this.comboBoxField = comboBoxField;
            // The list is capped at 80% of the visible viewer height. For example, a 700-unit
            // viewer gives a 560-unit cap.
            this.maximumDialogHeight = viewerHeight * 0.8f;

            // This is a half-transparent black layer that fills the whole dialog grid and dims the
            // viewer behind the dialog box.
            var overlay = new Grid()
            {
                BackgroundColor = Colors.Black,
                Opacity = 0.5,
            };

            this.Children.Add(overlay);

            // Corner radius and background are read once here. A theme change after construction
            // does not restyle this border.
            var containerBorder = new Border()
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                StrokeShape = new RoundRectangle
                {
                    CornerRadius = new CornerRadius(this.ComboBoxDialogContainerCornerRadius)
                },
                BackgroundColor = this.ComboBoxDialogContainerBackgroundColor
            };

            var dialogContentGrid = new Grid()
            {
                Padding = paddingValue,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 300,
            };

            var listViewGrid = new Grid();
            this.listView = new SfListView();
            // The transparent selection background leaves the radio button as the only selection
            // cue.
            this.listView.SelectionBackground = Colors.Transparent;
            this.listView.ItemTapped += this.ListView_ItemTapped;
            this.listSource = new List<FormListItem>();

            // Each form field item becomes one row. Only an item equal to the field's current
            // SelectedItem starts checked, so with no selection every row starts unchecked.
            for (int i = 0; i < comboBoxField.Items.Count(); i++)
            {
                var item = comboBoxField.Items[i];
                var isChecked = false;
                // With no current selection, every row keeps isChecked false.
                if (comboBoxField.SelectedItem is not null)
                {
                    isChecked = comboBoxField.SelectedItem.Equals(item);
                }

                var checkBoxItem = new FormListItem(item, isChecked);
                // Subscribing before the item is added lets a later check on any row clear all the
                // other rows.
                checkBoxItem.PropertyChanged += FormListItem_PropertyChanged;
                this.listSource.Add(checkBoxItem);
            }

            this.listView.ItemsSource = this.listSource;
            // ItemSize sets the row pitch used below to size the list area. ItemSize is 40 while
            // listItemHeight is 20, so each row holds a 20-unit layout inside a 40-unit slot.
            this.listView.ItemSize = 40;

            this.listView.ItemTemplate = new DataTemplate(() =>
            {
                var viewCell = new ViewCell();
                var itemLayout = new HorizontalStackLayout()
                {
                    Spacing = 1,
                    HeightRequest = listItemHeight,
                };

                var titleLabel = new Label()
                {
                    LineBreakMode = LineBreakMode.NoWrap,
                    VerticalTextAlignment = TextAlignment.Center
                };

                var radioButton = new RadioButton()
                {
                    BackgroundColor = Colors.Transparent,
                    VerticalOptions = LayoutOptions.Center,
                };

                titleLabel.SetBinding(Label.TextProperty, nameof(FormListItem.Title));
                // The two-way binding lets a tap on the radio button itself set
                // FormListItem.IsChecked. That raises PropertyChanged, which unchecks the other
                // rows.
                radioButton.SetBinding(RadioButton.IsCheckedProperty, nameof(FormListItem.IsChecked), BindingMode.TwoWay);
                // The accessibility text has to be set after binding, because the recycled
                // template only knows its item once BindingContext is assigned.
                radioButton.BindingContextChanged += this.RadioButton_BindingContextChanged;
                itemLayout.Add(radioButton);
                itemLayout.Add(titleLabel);
                viewCell.View = itemLayout;

                return viewCell;

            });

            var buttonsHSL = new HorizontalStackLayout()
            {
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
            };

            foreach (Button button in this.CreateOptions())
            {
                button.HorizontalOptions = LayoutOptions.End;
                buttonsHSL.Children.Add(button);
            }

            Grid.SetRow(buttonsHSL, 1);

            // The list height is rows × ItemSize. For example, 5 items give 5 × 40 = 200.
            double totalListHeight = comboBoxField.Items.Count() * this.listView.ItemSize;

            // The full list height is used only when it is under the cap; otherwise the cap is
            // used and the list scrolls. With 20 items (800) and a 560 cap, the height becomes
            // 560. maximumListViewHeight (500) takes no part in this limit.
            if (this.maximumDialogHeight > totalListHeight)
            {
                listViewGrid.HeightRequest = totalListHeight;
            }
            else
            {
                listViewGrid.HeightRequest = maximumDialogHeight;
            }

            Grid.SetRow(listViewGrid, 0);

            // Row 0 (star) holds the list and row 1 (40) holds the buttons. This matches the
            // Grid.SetRow calls above.
            dialogContentGrid.AddRowDefinition(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            dialogContentGrid.AddRowDefinition(new RowDefinition() { Height = 40 });

            dialogContentGrid.Children.Add(buttonsHSL);
            listViewGrid.Children.Add(listView);
            dialogContentGrid.Children.Add(listViewGrid);
            // The content height is the list height plus the button row plus padding on both
            // sides. For example, 200 + 40 + 24 × 2 = 288.
            dialogContentGrid.HeightRequest = listViewGrid.HeightRequest + buttonsHSL.HeightRequest + paddingValue * 2;

            containerBorder.Content = dialogContentGrid;
            this.Children.Add(containerBorder);

            // The handler is empty, but the recognizer still takes taps on the overlay, so a tap
            // outside the box does not close the dialog.
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += this.TapGestureRecognizer_Tapped;
            this.GestureRecognizers.Add(tapGestureRecognizer);
        }

        #endregion

        #region Events

        /// <summary>
        /// Gets or sets the event triggered when the dialog is requested to close.
        /// </summary>
        internal event EventHandler<EventArgs> CloseRequested;

        #endregion

        #region PrivateMethods

        /// <summary>
        /// Handles tap event on the grid control.
        /// </summary>
        /// <param name="sender">Grid tap gesture recognizer.</param>
        /// <param name="e">Touch event arguments.</param>
        private void TapGestureRecognizer_Tapped(object? sender, TappedEventArgs e)
        {
        }

        /// <summary>
        /// Handles the event of RadioButton's BindingContextChanged.
        /// </summary>
        /// <param name="sender">The RadioButton for each listview item.</param>
        /// <param name="e">Event argument.</param>
        private void RadioButton_BindingContextChanged(object? sender, EventArgs e)
        {
            // The cell may be rebound to a different item, so the accessible name is refreshed on
            // every context change.
            if (sender is RadioButton button && button.BindingContext is FormListItem item)
            {
                // The item title becomes the accessible name, so screen readers announce the entry
                // text instead of a bare radio button.
                button.SetAccessibility(item.Title, "", SemanticHeadingLevel.None);
            }
        }

        /// <summary>
        /// Handles property change event for the form list items.
        /// </summary>
        /// <param name="sender">Sender of the property change event.</param>
        /// <param name="e">Property change event arguments.</param>
        private void FormListItem_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only a change to checked triggers this. Unchecking another row raises the event
            // again with IsChecked false, which returns at once, so the loop does not recurse.
            if (sender is FormListItem item && item.IsChecked)
            {
                foreach (var otherItem in listSource)
                {
                    if (otherItem != item)
                    {
                        otherItem.IsChecked = false;
                    }
                    else
                    {
                        // CurrentItem tracks the checked row. This is what the OK command reads,
                        // not the radio state.
                        listView.CurrentItem = otherItem;
                    }
                }
            }
        }

        /// <summary>
        /// Handles item tapped event for the list view.
        /// </summary>
        /// <param name="sender">Sender of the item tapped event.</param>
        /// <param name="e">Item tapped event arguments.</param>
        private void ListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            // A tap anywhere on the row checks its item. The same single-selection path as a radio
            // tap then runs.
            var selectedItem = (FormListItem)e.DataItem;
            selectedItem.IsChecked = true;
        }

        /// <summary>
        /// Creates and returns a list of Buttons to display as options in the dialog.
        /// </summary>
        /// <remarks>Each Button in the list represents a specific action available to the user within
        /// the dialog. The returned Buttons are wired to their respective event handlers, and additional styling or
        /// behavior may be applied based on the underlying platform.</remarks>
        /// <returns>A list of <see cref="Button"/> objects representing the available actions for the dialog. The list
        /// always contains at least two buttons: one for cancel and one for confirm.</returns>
        private List<Button> CreateOptions()
        {
            Button cancelButton = this.CreateTextButton(SfPdfViewerResources.GetLocalizedString("Cancel"));
            cancelButton.Clicked += this.CancelButton_Clicked;

            // The theme values apply only when the factory returned a MaterialTextButton. They are
            // copied once, so a later theme change does not reach a button that already exists.
            if (cancelButton is MaterialTextButton cancelTextButton)
            {
                cancelTextButton.NormalTextColor = this.CancelButtonTextColor;
                cancelTextButton.HoverTextColor = this.CancelButtonHoverTextColor;
                cancelTextButton.PressedTextColor = this.CancelButtonPressedTextColor;
                cancelTextButton.DisabledTextColor = this.CancelButtonDisabledTextColor;
                cancelTextButton.NormalBackgroundColor = this.CancelButtonBackgroundColor;
                cancelTextButton.HoverBackgroundColor = this.CancelButtonHoverBackgroundColor;
                cancelTextButton.PressedBackgroundColor = this.CancelButtonPressedBackgroundColor;
                cancelTextButton.DisabledBackgroundColor = this.CancelButtonDisabledBackgroundColor;
                cancelTextButton.NormalBorderColor = this.CancelButtonBorderColor;
                cancelTextButton.HoverBorderColor = this.CancelButtonHoverBorderColor;
                cancelTextButton.PressedBorderColor = this.CancelButtonPressedBorderColor;
                cancelTextButton.DisabledBorderColor = this.CancelButtonDisabledBorderColor;
                cancelTextButton.NormalBorderThickness = this.CancelButtonBorderThickness;
                cancelTextButton.HoverBorderThickness = this.CancelButtonHoverBorderThickness;
                cancelTextButton.PressedBorderThickness = this.CancelButtonPressedBorderThickness;
                cancelTextButton.DisabledBorderThickness = this.CancelButtonDisabledBorderThickness;
                cancelTextButton.NormalFontSize = this.CancelButtonFontSize;
                cancelTextButton.NormalCornerRadius = this.CancelButtonCornerRadius;
            }

            // The Cancel button is added first, so in the right-aligned row it sits to the left of
            // OK.
            Button okButton = this.CreateTextButton(SfPdfViewerResources.GetLocalizedString("Ok"));
            // The command can always execute, so OK stays enabled even when nothing is checked.
            OKCommand = new Command(ExecuteOkCommand, () => true);
            okButton.Command = OKCommand;

            if (okButton is MaterialTextButton okTextButton)
            {
                okTextButton.NormalTextColor = this.OkButtonTextColor;
                okTextButton.HoverTextColor = this.OkButtonHoverTextColor;
                okTextButton.PressedTextColor = this.OkButtonPressedTextColor;
                okTextButton.DisabledTextColor = this.OkButtonDisabledTextColor;
                okTextButton.NormalBackgroundColor = this.OkButtonBackgroundColor;
                okTextButton.HoverBackgroundColor = this.OkButtonHoverBackgroundColor;
                okTextButton.PressedBackgroundColor = this.OkButtonPressedBackgroundColor;
                okTextButton.DisabledBackgroundColor = this.OkButtonDisabledBackgroundColor;
                okTextButton.NormalBorderColor = this.OkButtonBorderColor;
                okTextButton.HoverBorderColor = this.OkButtonHoverBorderColor;
                okTextButton.PressedBorderColor = this.OkButtonPressedBorderColor;
                okTextButton.DisabledBorderColor = this.OkButtonDisabledBorderColor;
                okTextButton.NormalBorderThickness = this.OkButtonBorderThickness;
                okTextButton.HoverBorderThickness = this.OkButtonHoverBorderThickness;
                okTextButton.PressedBorderThickness = this.OkButtonPressedBorderThickness;
                okTextButton.DisabledBorderThickness = this.OkButtonDisabledBorderThickness;
                okTextButton.NormalFontSize = this.OkButtonFontSize;
                okTextButton.NormalCornerRadius = this.OkButtonCornerRadius;
            }

            List<Button> options = new List<Button>() { cancelButton, okButton };
            return options;
        }

        /// <summary>
        /// Represent a method that handles when the OK button in the dialog is clicked
        /// </summary>
        private void ExecuteOkCommand()
        {
            // Without a field there is nothing to write, so the dialog only closes.
            if (this.comboBoxField == null)
            {
                this.Close();
                return;
            }

            // If nothing was checked or tapped, CurrentItem is not a FormListItem and the field
            // keeps its current selection.
            var selectedItem = listView.CurrentItem as FormListItem;
            if (selectedItem != null)
                this.comboBoxField.SelectedItem = selectedItem.Title;

            this.Close();
        }

        /// <summary>
        /// Handles the Cancel button click event in the dialog.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event data.</param>
        private void CancelButton_Clicked(object? sender, EventArgs e)
        {
            // The pressed or hover look is cleared before the dialog goes away, so the button does
            // not show a stale state.
            ResetButtonStyleOnClose(sender!);

            // Closes the dialog when the cancel button is clicked.
            this.Close();
        }

        /// <summary>
        /// Reset the MaterialButton to its normal style laout.
        /// </summary>
        /// <param name="button">The button instance.</param>
        protected void ResetButtonStyleOnClose(object button)
        {
            if (button != null && button is MaterialButton materialButton)
            {
                materialButton.ResetStyleOnDisappearing();
            }
        }

        /// <summary>
        /// Represents a method that raises the <see cref="CloseRequested"/> event to close the dialog box.
        /// </summary>
        private void Close()
        {
            // The dialog does not remove itself. Whoever subscribes to CloseRequested must take it
            // off screen, and with no subscriber nothing happens.
            this.CloseRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Initializes and returns a new instance of a <see cref="Button"/> with the <see cref="MaterialTextButton"/> style and text.
        /// </summary>
        /// <param name="text">Represents the button text content.</param>
        /// <returns>A new instance of a <see cref="Button"/> with the <see cref="MaterialTextButton"/> style and text.</returns>
        internal Button CreateTextButton(string text)
        {
            var textButton = new MaterialTextButton
            {
                Text = text,
                FontSize = 14,
                FontFamily = "MauiMaterialAssets",
            };

            return textButton;
        }

        #endregion

        #region ThemeManager

        /// <summary>
        /// Applies dynamic styles to the control based on the current theme.
        /// </summary>
        /// <remarks>This method initializes theme resources for the control, ensuring that its appearance
        /// reflects the selected theme. It is typically called during control initialization or when the theme
        /// changes.</remarks>
        private void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Called when the control theme is changed.
        /// </summary>
        /// <param name="oldTheme">The path to the old theme resource dictionary.</param>
        /// <param name="newTheme">The path to the new theme resource dictionary.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Each property is tied to a named resource in the SfPdfViewerTheme dictionary. Values
            // take effect only for views built after this runs.
            this.SetDynamicResource(ComboBoxDialogContainerBackgroundColorProperty, "SfPdfViewerNormalDialogBackgroundColor");
            this.SetDynamicResource(ComboBoxDialogContainerCornerRadiusProperty, "SfPdfViewerNormalDialogCornerRadius");

            // The list background properties get no resource here and keep their defaults.
            this.SetDynamicResource(ComboBoxDialogListNormalTextColorProperty, "SfPdfViewerNormalDialogListTextColor");
            this.SetDynamicResource(ComboBoxDialogListSelectedTextColorProperty, "SfPdfViewerSelectedDialogListTextColor");

            this.SetDynamicResource(OkButtonTextColorProperty, "SfPdfViewerNormalDialogOkButtonTextColor");
            this.SetDynamicResource(OkButtonHoverTextColorProperty, "SfPdfViewerHoverDialogOkButtonTextColor");
            this.SetDynamicResource(OkButtonPressedTextColorProperty, "SfPdfViewerPressedDialogOkButtonTextColor");
            this.SetDynamicResource(OkButtonDisabledTextColorProperty, "SfPdfViewerDisabledDialogOkButtonTextColor");
            this.SetDynamicResource(OkButtonBackgroundColorProperty, "SfPdfViewerNormalDialogOkButtonBackgroundColor");
            this.SetDynamicResource(OkButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogOkButtonBackgroundColor");
            this.SetDynamicResource(OkButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogOkButtonBackgroundColor");
            this.SetDynamicResource(OkButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogOkButtonBackgroundColor");
            this.SetDynamicResource(OkButtonBorderColorProperty, "SfPdfViewerNormalDialogOkButtonBorderColor");
            this.SetDynamicResource(OkButtonHoverBorderColorProperty, "SfPdfViewerHoverDialogOkButtonBorderColor");
            this.SetDynamicResource(OkButtonPressedBorderColorProperty, "SfPdfViewerPressedDialogOkButtonBorderColor");
            this.SetDynamicResource(OkButtonDisabledBorderColorProperty, "SfPdfViewerDisabledDialogOkButtonBorderColor");
            this.SetDynamicResource(OkButtonBorderThicknessProperty, "SfPdfViewerNormalDialogOkButtonBorderThickness");
            this.SetDynamicResource(OkButtonHoverBorderThicknessProperty, "SfPdfViewerHoverDialogOkButtonBorderThickness");
            this.SetDynamicResource(OkButtonPressedBorderThicknessProperty, "SfPdfViewerPressedDialogOkButtonBorderThickness");
            this.SetDynamicResource(OkButtonDisabledBorderThicknessProperty, "SfPdfViewerDisabledDialogOkButtonBorderThickness");
            this.SetDynamicResource(OkButtonFontSizeProperty, "SfPdfViewerNormalDialogOkButtonFontSize");
            this.SetDynamicResource(OkButtonCornerRadiusProperty, "SfPdfViewerNormalDialogOkButtonCornerRadius");

            this.SetDynamicResource(CancelButtonTextColorProperty, "SfPdfViewerNormalDialogCancelButtonTextColor");
            this.SetDynamicResource(CancelButtonHoverTextColorProperty, "SfPdfViewerHoverDialogCancelButtonTextColor");
            this.SetDynamicResource(CancelButtonPressedTextColorProperty, "SfPdfViewerPressedDialogCancelButtonTextColor");
            this.SetDynamicResource(CancelButtonDisabledTextColorProperty, "SfPdfViewerDisabledDialogCancelButtonTextColor");
            this.SetDynamicResource(CancelButtonBackgroundColorProperty, "SfPdfViewerNormalDialogCancelButtonBackgroundColor");
            this.SetDynamicResource(CancelButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogCancelButtonBackgroundColor");
            this.SetDynamicResource(CancelButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogCancelButtonBackgroundColor");
            this.SetDynamicResource(CancelButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogCancelButtonBackgroundColor");
            this.SetDynamicResource(CancelButtonBorderColorProperty, "SfPdfViewerNormalDialogCancelButtonBorderColor");
            this.SetDynamicResource(CancelButtonHoverBorderColorProperty, "SfPdfViewerHoverDialogCancelButtonBorderColor");
            this.SetDynamicResource(CancelButtonPressedBorderColorProperty, "SfPdfViewerPressedDialogCancelButtonBorderColor");
            this.SetDynamicResource(CancelButtonDisabledBorderColorProperty, "SfPdfViewerDisabledDialogCancelButtonBorderColor");
            this.SetDynamicResource(CancelButtonBorderThicknessProperty, "SfPdfViewerNormalDialogCancelButtonBorderThickness");
            this.SetDynamicResource(CancelButtonHoverBorderThicknessProperty, "SfPdfViewerHoverDialogCancelButtonBorderThickness");
            this.SetDynamicResource(CancelButtonPressedBorderThicknessProperty, "SfPdfViewerPressedDialogCancelButtonBorderThickness");
            this.SetDynamicResource(CancelButtonDisabledBorderThicknessProperty, "SfPdfViewerDisabledDialogCancelButtonBorderThickness");
            this.SetDynamicResource(CancelButtonFontSizeProperty, "SfPdfViewerNormalDialogCancelButtonFontSize");
            this.SetDynamicResource(CancelButtonCornerRadiusProperty, "SfPdfViewerNormalDialogCancelButtonCornerRadius");
        }

        /// <summary>
        /// Called when the common theme is changed.
        /// </summary>
        /// <param name="oldTheme">The path to the old theme resource dictionary.</param>
        /// <param name="newTheme">The path to the new theme resource dictionary.</param>
        /// <remarks>
        /// It is recommended to load all resources included in the implementation of this method to ensure that the theme is applied correctly.
        /// </remarks>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion
    }
}
