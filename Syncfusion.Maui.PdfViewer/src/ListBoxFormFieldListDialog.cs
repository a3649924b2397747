/*
 * Builds a full-size overlay with a dimmed backdrop in which the user picks values for a list box
 * form field, and writes the choice back to that field only when OK is pressed. The constructor
 * wraps each of the field's items in a FormListItem, checked if it is in the field's current
 * SelectedItems, and shows them in an SfListView. Rows use check boxes for multi-select fields and
 * radio buttons otherwise. Taps and control changes flow into FormListItem.IsChecked; in
 * single-select mode FormListItem_PropertyChanged clears the other items and stores the picked one
 * as the list view's CurrentItem, which ExecuteOkCommand later reads. OK and Cancel both end in
 * Close, which only raises CloseRequested, and colors, sizes and radii come from bindable
 * properties whose defaults give way to theme resources set in OnControlThemeChanged.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Themes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// List view dialog for list box.
    /// </summary>
    internal class ListBoxFormFieldListDialog : Grid, IThemeElement
    {
        #region Internal Events

        /// <summary>
        /// Function to close the dialog.
        /// </summary>
        internal event EventHandler<EventArgs>? CloseRequested;

        #endregion

        #region Fields

        /// <summary>
        /// Field whose Items fill the list and whose SelectedItems are read in the constructor and
        /// replaced by ExecuteOkCommand; ExecuteOkCommand closes without writing anything when it
        /// is null.
        /// </summary>
        private ListBoxFormField? listBoxField;
        /// <summary>
        /// Hosts listSource. In single-select mode its CurrentItem holds the selection that OK
        /// commits, so it is state shared between FormListItem_PropertyChanged and
        /// ExecuteOkCommand.
        /// </summary>
        private SfListView listView;
        /// <summary>
        /// One FormListItem per field item, in the field's item order. The single-select handler
        /// walks it to uncheck the other items, and the multi-select OK path reads Titles from it
        /// in this order.
        /// </summary>
        private List<FormListItem> listSource;
        /// <summary>
        /// Base layout unit: each row's content is 20 tall, while the list view's ItemSize and the
        /// button row are both twice this, 40.
        /// </summary>
        private const int listItemHeight = 20;
        /// <summary>
        /// Assigned in CreateOptions, so it stays null until the constructor has built the buttons.
        /// Its CanExecute always returns true, so the command never disables the OK button.
        /// </summary>
        internal Command? OKCommand;
        /// <summary>
        /// Padding on every side of the dialog grid; the height formula in the constructor counts
        /// it twice, for top and bottom, 48 in all.
        /// </summary>
        private const int paddingValue = 24;

        /// <summary>
        /// Height when list item height exceeds height of the dialog.
        /// </summary>
        private double maximumDialogHeight;

        #endregion

        #region Internal Property

        /// <summary>
        /// Each themed property below only reads or writes its BindableProperty, declared at the
        /// end of the class. The container values are copied into the Border once in the
        /// constructor, as plain values rather than bindings.
        /// </summary>
        internal Color ListBoxDialogContainerBackgroundColor
        {
            get { return (Color)GetValue(ListBoxDialogContainerBackgroundColorProperty); }
            set { SetValue(ListBoxDialogContainerBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Uniform radius for the dialog's rounded border; the constructor turns it into a
        /// CornerRadius with the same value on all four corners.
        /// </summary>
        internal double ListBoxDialogContainerCornerRadius
        {
            get { return (double)GetValue(ListBoxDialogContainerCornerRadiusProperty); }
            set { SetValue(ListBoxDialogContainerCornerRadiusProperty, value); }
        }

        /// <summary>
        /// Label color for an unselected row. Only single-select rows use it, read by the row
        /// template and by RadioButton_PropertyChanged.
        /// </summary>
        internal Color ListBoxDialogListNormalTextColor
        {
            get { return (Color)GetValue(ListBoxDialogListNormalTextColorProperty); }
            set { SetValue(ListBoxDialogListNormalTextColorProperty, value); }
        }

        /// <summary>
        /// Label color for the selected row in single-select mode. Multi-select rows never set the
        /// Label's color and show selection through the check box color instead.
        /// </summary>
        internal Color ListBoxDialogListSelectedTextColor
        {
            get { return (Color)GetValue(ListBoxDialogListSelectedTextColorProperty); }
            set { SetValue(ListBoxDialogListSelectedTextColorProperty, value); }
        }

        /// <summary>
        /// Check box color for unchecked rows in multi-select mode, read by the row template and by
        /// CheckBox_PropertyChanged.
        /// </summary>
        internal Color ListBoxDialogListNormalCheckBoxColor
        {
            get { return (Color)GetValue(ListBoxDialogListNormalCheckBoxColorProperty); }
            set { SetValue(ListBoxDialogListNormalCheckBoxColorProperty, value); }
        }

        /// <summary>
        /// Check box color for checked rows in multi-select mode; CheckBox_PropertyChanged switches
        /// to it whenever a box becomes checked.
        /// </summary>
        internal Color ListBoxDialogListSelectedCheckBoxColor
        {
            get { return (Color)GetValue(ListBoxDialogListSelectedCheckBoxColorProperty); }
            set { SetValue(ListBoxDialogListSelectedCheckBoxColorProperty, value); }
        }

        /// <summary>
        /// OK button text colors for the normal, hover, pressed and disabled states; CreateOptions
        /// copies all four onto the MaterialTextButton.
        /// </summary>
        internal Color OkButtonTextColor
        {
            get { return (Color)GetValue(OkButtonTextColorProperty); }
            set { SetValue(OkButtonTextColorProperty, value); }
        }

        internal Color OkButtonHoverTextColor
        {
            get { return (Color)GetValue(OkButtonHoverTextColorProperty); }
            set { SetValue(OkButtonHoverTextColorProperty, value); }
        }

        internal Color OkButtonPressedTextColor
        {
            get { return (Color)GetValue(OkButtonPressedTextColorProperty); }
            set { SetValue(OkButtonPressedTextColorProperty, value); }
        }

        internal Color OkButtonDisabledTextColor
        {
            get { return (Color)GetValue(OkButtonDisabledTextColorProperty); }
            set { SetValue(OkButtonDisabledTextColorProperty, value); }
        }

        /// <summary>
        /// OK button border colors per state. All four default to transparent, so no border shows
        /// unless a theme resource supplies one.
        /// </summary>
        internal Color OkButtonBorderColor
        {
            get
            {
                return (Color)GetValue(OkButtonBorderColorProperty);
            }

            set
            {
                SetValue(OkButtonBorderColorProperty, value);
            }
        }

        internal Color OkButtonHoverBorderColor
        {
            get
            {
                return (Color)GetValue(OkButtonHoverBorderColorProperty);
            }

            set
            {
                SetValue(OkButtonHoverBorderColorProperty, value);
            }
        }

        internal Color OkButtonPressedBorderColor
        {
            get
            {
                return (Color)GetValue(OkButtonPressedBorderColorProperty);
            }

            set
            {
                SetValue(OkButtonPressedBorderColorProperty, value);
            }
        }

        internal Color OkButtonDisabledBorderColor
        {
            get
            {
                return (Color)GetValue(OkButtonDisabledBorderColorProperty);
            }

            set
            {
                SetValue(OkButtonDisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// OK button border thickness per state, each defaulting to 0.
        /// </summary>
        internal double OkButtonBorderThickness
        {
            get
            {
                return (double)GetValue(OkButtonBorderThicknessProperty);
            }

            set
            {
                SetValue(OkButtonBorderThicknessProperty, value);
            }
        }

        internal double OkButtonHoverBorderThickness
        {
            get
            {
                return (double)GetValue(OkButtonHoverBorderThicknessProperty);
            }

            set
            {
                SetValue(OkButtonHoverBorderThicknessProperty, value);
            }
        }

        internal double OkButtonPressedBorderThickness
        {

            get
            {
                return (double)GetValue(OkButtonPressedBorderThicknessProperty);
            }

            set
            {
                SetValue(OkButtonPressedBorderThicknessProperty, value);
            }
        }

        internal double OkButtonDisabledBorderThickness
        {
            get
            {
                return (double)GetValue(OkButtonDisabledBorderThicknessProperty);
            }

            set
            {
                SetValue(OkButtonDisabledBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// OK button background per state. Normal and disabled default to transparent; hover and
        /// pressed default to translucent tints.
        /// </summary>
        internal Color OkButtonBackgroundColor
        {
            get
            {
                return (Color)GetValue(OkButtonBackgroundColorProperty);
            }

            set
            {
                SetValue(OkButtonBackgroundColorProperty, value);
            }
        }

        internal Color OkButtonHoverBackgroundColor
        {
            get
            {
                return (Color)GetValue(OkButtonHoverBackgroundColorProperty);
            }

            set
            {
                SetValue(OkButtonHoverBackgroundColorProperty, value);
            }
        }

        internal Color OkButtonPressedBackgroundColor
        {
            get
            {
                return (Color)GetValue(OkButtonPressedBackgroundColorProperty);
            }

            set
            {
                SetValue(OkButtonPressedBackgroundColorProperty, value);
            }
        }

        internal Color OkButtonDisabledBackgroundColor
        {
            get
            {
                return (Color)GetValue(OkButtonDisabledBackgroundColorProperty);
            }

            set
            {
                SetValue(OkButtonDisabledBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// The OK button has only a normal-state font size, which CreateOptions assigns to
        /// NormalFontSize.
        /// </summary>
        internal double OkButtonFontSize
        {
            get
            {
                return (double)GetValue(OkButtonFontSizeProperty);
            }

            set
            {
                SetValue(OkButtonFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Normal-state corner radius for the OK button, assigned to NormalCornerRadius in
        /// CreateOptions.
        /// </summary>
        internal double OkButtonCornerRadius
        {
            get
            {
                return (double)GetValue(OkButtonCornerRadiusProperty);
            }

            set
            {
                SetValue(OkButtonCornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Cancel button text colors per state. They mirror the OK group and are copied onto the
        /// Cancel button by CreateOptions.
        /// </summary>
        internal Color CancelButtonTextColor
        {
            get { return (Color)GetValue(CancelButtonTextColorProperty); }
            set { SetValue(CancelButtonTextColorProperty, value); }
        }

        internal Color CancelButtonHoverTextColor
        {
            get { return (Color)GetValue(CancelButtonHoverTextColorProperty); }
            set { SetValue(CancelButtonHoverTextColorProperty, value); }
        }

        internal Color CancelButtonPressedTextColor
        {
            get { return (Color)GetValue(CancelButtonPressedTextColorProperty); }
            set { SetValue(CancelButtonPressedTextColorProperty, value); }
        }

        internal Color CancelButtonDisabledTextColor
        {
            get { return (Color)GetValue(CancelButtonDisabledTextColorProperty); }
            set { SetValue(CancelButtonDisabledTextColorProperty, value); }
        }

        /// <summary>
        /// Cancel button border colors per state, all transparent by default.
        /// </summary>
        internal Color CancelButtonBorderColor
        {
            get
            {
                return (Color)GetValue(CancelButtonBorderColorProperty);
            }

            set
            {
                SetValue(CancelButtonBorderColorProperty, value);
            }
        }

        internal Color CancelButtonHoverBorderColor
        {
            get
            {
                return (Color)GetValue(CancelButtonHoverBorderColorProperty);
            }

            set
            {
                SetValue(CancelButtonHoverBorderColorProperty, value);
            }
        }

        internal Color CancelButtonPressedBorderColor
        {
            get
            {
                return (Color)GetValue(CancelButtonPressedBorderColorProperty);
            }

            set
            {
                SetValue(CancelButtonPressedBorderColorProperty, value);
            }
        }

        internal Color CancelButtonDisabledBorderColor
        {
            get
            {
                return (Color)GetValue(CancelButtonDisabledBorderColorProperty);
            }

            set
            {
                SetValue(CancelButtonDisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Cancel button border thickness per state, each defaulting to 0.
        /// </summary>
        internal double CancelButtonBorderThickness
        {
            get
            {
                return (double)GetValue(CancelButtonBorderThicknessProperty);
            }

            set
            {
                SetValue(CancelButtonBorderThicknessProperty, value);
            }
        }

        internal double CancelButtonHoverBorderThickness
        {
            get
            {
                return (double)GetValue(CancelButtonHoverBorderThicknessProperty);
            }

            set
            {
                SetValue(CancelButtonHoverBorderThicknessProperty, value);
            }
        }

        internal double CancelButtonPressedBorderThickness
        {

            get
            {
                return (double)GetValue(CancelButtonPressedBorderThicknessProperty);
            }

            set
            {
                SetValue(CancelButtonPressedBorderThicknessProperty, value);
            }
        }

        internal double CancelButtonDisabledBorderThickness
        {
            get
            {
                return (double)GetValue(CancelButtonDisabledBorderThicknessProperty);
            }

            set
            {
                SetValue(CancelButtonDisabledBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Cancel button background per state; the defaults match the OK button's.
        /// </summary>
        internal Color CancelButtonBackgroundColor
        {
            get
            {
                return (Color)GetValue(CancelButtonBackgroundColorProperty);
            }

            set
            {
                SetValue(CancelButtonBackgroundColorProperty, value);
            }
        }

        internal Color CancelButtonHoverBackgroundColor
        {
            get
            {
                return (Color)GetValue(CancelButtonHoverBackgroundColorProperty);
            }

            set
            {
                SetValue(CancelButtonHoverBackgroundColorProperty, value);
            }
        }

        internal Color CancelButtonPressedBackgroundColor
        {
            get
            {
                return (Color)GetValue(CancelButtonPressedBackgroundColorProperty);
            }

            set
            {
                SetValue(CancelButtonPressedBackgroundColorProperty, value);
            }
        }

        internal Color CancelButtonDisabledBackgroundColor
        {
            get
            {
                return (Color)GetValue(CancelButtonDisabledBackgroundColorProperty);
            }

            set
            {
                SetValue(CancelButtonDisabledBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Normal-state font size for the Cancel button.
        /// </summary>
        internal double CancelButtonFontSize
        {
            get
            {
                return (double)GetValue(CancelButtonFontSizeProperty);
            }

            set
            {
                SetValue(CancelButtonFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Normal-state corner radius for the Cancel button.
        /// </summary>
        internal double CancelButtonCornerRadius
        {
            get
            {
                return (double)GetValue(CancelButtonCornerRadiusProperty);
            }

            set
            {
                SetValue(CancelButtonCornerRadiusProperty, value);
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="ListBoxFormFieldListDialog"/>.
        /// </summary>
        /// <param name="listBoxField">List box field.</param>
        internal ListBoxFormFieldListDialog(ListBoxFormField? listBoxField, double viewerHeight)
        {
            // Runs first so that theme resources are in place before the rest of the constructor
            // reads themed properties such as the container radius and background.
            ApplyDynamicStyles();

            this.listBoxField = listBoxField;
            // Cap for the list area: 80 percent of the viewer height. A viewer 600 tall stops the
            // list area from growing past 480.
            this.maximumDialogHeight = viewerHeight* 0.8f;

            // Semi-transparent black layer. It is added as the first child, so it fills the Grid
            // beneath the dialog and dims whatever is behind it.
            var shadowGrid = new Grid();
            shadowGrid.BackgroundColor = Colors.Black;
            shadowGrid.Opacity = 0.5;

            Children.Add(shadowGrid);

            // Rounded container centered in the overlay. Corner radius and background are taken
            // from the themed properties at this moment only.
            var containerBorder = new Border
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                StrokeShape = new RoundRectangle
                {
                    CornerRadius = new CornerRadius(ListBoxDialogContainerCornerRadius)
                },
                BackgroundColor = ListBoxDialogContainerBackgroundColor,
            };

            // Inner layout with a fixed width of 300 and two rows: the list on top and the buttons
            // below.
            var dialogGrid = new Grid
            {
                Padding = paddingValue,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 300
            };

            // Wrapper around the list view; its HeightRequest, not the list's own measured size,
            // sets how tall the list area is.
            Grid listViewContainer = new Grid();

            listView = new SfListView();
            // A transparent selection background keeps the list view's own highlight out of the
            // way, so selection shows only through the check box, radio button and label colors.
            listView.SelectionBackground = Colors.Transparent;
            // A tap anywhere on a row goes to ListView_ItemTapped, which changes that item's
            // IsChecked.
            listView.ItemTapped += ListView_ItemTapped;
            this.listSource = new List<FormListItem>();
            // Wraps each field item in a FormListItem, checked when it appears in the field's
            // SelectedItems. If SelectedItems is null, every item starts unchecked. Example: Items
            // {A, B, C} and SelectedItems {B} give rows A unchecked, B checked, C unchecked.
            for (int i = 0; i < listBoxField.Items.Count(); i++)
            {
                var item = listBoxField.Items[i];
                bool isSelected = false;
                if (listBoxField.SelectedItems != null)
                {
                    isSelected = listBoxField.SelectedItems.Contains(item);
                }
                var formlistItem = new FormListItem(item, isSelected);
                // The handler is attached after the item is built, so the initial isSelected value
                // never reaches FormListItem_PropertyChanged. In single-select mode a preselected
                // item is therefore not made CurrentItem at this point.
                formlistItem.PropertyChanged += FormListItem_PropertyChanged;
                listSource.Add(formlistItem);
            }
            listView.ItemsSource = listSource;
            // Each row reserves 40, twice the content height of 20. The same value drives the
            // list-height calculation further down.
            listView.ItemSize = listItemHeight * 2;
            // The template runs for each row the list view creates, before that row's FormListItem
            // is assigned as binding context; controls bind to IsChecked and Title by property
            // name.
            listView.ItemTemplate = new DataTemplate(() =>
            {
                ViewCell viewCell = new ViewCell();

                HorizontalStackLayout horizontalStackLayout = new HorizontalStackLayout
                {
                    Spacing = 1,
                    HeightRequest = listItemHeight
                };

                Label textView = new Label
                {
                    LineBreakMode = LineBreakMode.NoWrap,
                    VerticalTextAlignment = TextAlignment.Center,
                };

                // Multi-select rows get a check box bound two-way to IsChecked, so clicking the
                // box itself also updates the item. Selection shows through the box color.
                if (listBoxField.IsMultiSelect == true)
                {
                    CheckBox checkbox = new CheckBox();
                    checkbox.BackgroundColor = Colors.Transparent;
                    checkbox.SetBinding(CheckBox.IsCheckedProperty, "IsChecked", BindingMode.TwoWay);
                    checkbox.BindingContextChanged += CheckBox_BindingContextChanged;
                    checkbox.PropertyChanged += CheckBox_PropertyChanged;
                    // No binding context exists yet, so IsChecked still holds the control's
                    // default and this branch picks the normal color. CheckBox_PropertyChanged
                    // switches to the selected color once the bound value arrives.
                    if (checkbox.IsChecked)
                    {
                        checkbox.Color = ListBoxDialogListSelectedCheckBoxColor;
                    }
                    else
                    {
                        checkbox.Color = ListBoxDialogListNormalCheckBoxColor;
                    }
                    horizontalStackLayout.Add(checkbox);
                }
                else
                {
                    // Single-select rows get a radio button bound two-way to IsChecked. Each radio
                    // button sits in its own row layout, so exclusivity across rows comes from
                    // FormListItem_PropertyChanged unchecking the other items.
                    RadioButton radioButton = new RadioButton();
                    radioButton.BackgroundColor = Colors.Transparent;
                    radioButton.VerticalOptions = LayoutOptions.Center;
                    radioButton.BindingContextChanged += RadioButton_BindingContextChanged;
                    radioButton.SetBinding(RadioButton.IsCheckedProperty, "IsChecked", BindingMode.TwoWay);
                    radioButton.PropertyChanged += RadioButton_PropertyChanged;
                    // As with the check box, the unbound default applies here, so the label starts
                    // with the normal color. RadioButton_PropertyChanged updates it when the bound
                    // value arrives.
                    if (radioButton.IsChecked)
                    {
                        textView.TextColor = ListBoxDialogListSelectedTextColor;
                    }
                    else
                    {
                        textView.TextColor = ListBoxDialogListNormalTextColor;
                    }
                    horizontalStackLayout.Add(radioButton);
                }

                // The label shows the item's Title. It is added after the selector, so the
                // selector sits to its left.
                textView.SetBinding(Label.TextProperty, "Title");
                horizontalStackLayout.Add(textView);
                viewCell.View = horizontalStackLayout;
                return viewCell;
            });

            // Button row anchored bottom-right, 40 tall to match the fixed second row definition.
            var optionsStack = new HorizontalStackLayout
            {
                HeightRequest = 2 * listItemHeight,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
            };

            // CreateOptions returns Cancel then OK, and the stack keeps that order from left to
            // right.
            foreach (var option in CreateOptions())
            {
                option.HorizontalOptions = LayoutOptions.End;
                optionsStack.Children.Add(option);
            }

            Grid.SetRow(optionsStack, 1);

            // List height is the item count times ItemSize, capped at maximumDialogHeight.
            // Example: 5 items give 5 × 40 = 200, under a 480 cap, so the area is 200. With 20
            // items, 800 is held at 480 and the rest is reached by scrolling the list view. With
            // no items the area is 0.
            var listViewHeight = listBoxField.Items.Count() * listView.ItemSize;
            if (maximumDialogHeight > listViewHeight)
            {
                listViewContainer.HeightRequest = listViewHeight;
            }
            else
            {
                listViewContainer.HeightRequest = maximumDialogHeight;
            }
            Grid.SetRow(listViewContainer, 0);

            // Row 0 takes the star space and row 1 is fixed at 40 for the buttons.
            dialogGrid.AddRowDefinition(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            dialogGrid.AddRowDefinition(new RowDefinition { Height = new GridLength(2 * listItemHeight) });


            // Placement comes from the rows set earlier with Grid.SetRow, so the order in which
            // the children are added does not change where they appear.
            dialogGrid.Children.Add(optionsStack);
            listViewContainer.Children.Add(listView);
            dialogGrid.Children.Add(listViewContainer);

            // The dialog height is set from its parts: list area plus button row plus top and
            // bottom padding. With a 200-tall list area that is 200 + 40 + 48 = 288.
            dialogGrid.HeightRequest = listViewContainer.HeightRequest + optionsStack.HeightRequest + (paddingValue * 2);

            containerBorder.Content = dialogGrid;
            // Added after shadowGrid, so the dialog is drawn above the dimmed backdrop.
            this.Children.Add(containerBorder);

            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += TapGestureRecognizer_Tapped;
            this.GestureRecognizers.Add(tapGestureRecognizer);
        }


        #endregion

        #region Private Method

        /// <summary>
        /// Recolors a check box when its IsChecked changes, whether from a click on the box, from
        /// ListView_ItemTapped through the two-way binding, or from the binding context first
        /// arriving. The check box itself is recolored, not the label. The loop over siblings only
        /// requires that the row holds a Label, which the template always adds, and the color is
        /// set once for each Label found.
        /// </summary>
        private void CheckBox_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsChecked")
            {
                CheckBox? checkBox = sender as CheckBox;
                // Parent is the row's HorizontalStackLayout; a check box not yet placed in a row
                // is skipped.
                if (checkBox?.Parent is HorizontalStackLayout horizontalStackLayout)
                {
                    foreach (var child in horizontalStackLayout.Children)
                    {
                        if (child is Label textView)
                        {
                            if (checkBox.IsChecked)
                            {
                                checkBox.Color = ListBoxDialogListSelectedCheckBoxColor;
                            }
                            else
                            {
                                checkBox.Color = ListBoxDialogListNormalCheckBoxColor;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for radio buttons, but here the sibling Label's text color marks the
        /// selection. When FormListItem_PropertyChanged unchecks the other items, their radio
        /// buttons follow through the binding and this handler sets their labels back to the normal
        /// color.
        /// </summary>
        private void RadioButton_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsChecked")
            {
                RadioButton? radioButton = sender as RadioButton;
                if (radioButton?.Parent is HorizontalStackLayout horizontalStackLayout)
                {
                    foreach (var child in horizontalStackLayout.Children)
                    {
                        if (child is Label textView)
                        {
                            if (radioButton.IsChecked)
                            {
                                textView.TextColor = ListBoxDialogListSelectedTextColor;
                            }
                            else
                            {
                                textView.TextColor = ListBoxDialogListNormalTextColor;
                            }
                        }
                    }
                }
            }
        }

        private void TapGestureRecognizer_Tapped(object? sender, TappedEventArgs e)
        {
        }

        /// <summary>
        /// Sets accessibility text from the item's Title once the list view gives the radio button
        /// its FormListItem. BindingContextChanged is used because the item is unknown when the
        /// template runs; a context of any other type, including null, is ignored.
        /// </summary>
        private void RadioButton_BindingContextChanged(object? sender, EventArgs e)
        {
            if (sender is RadioButton radioButton && radioButton.BindingContext is FormListItem dataContext)
                radioButton.SetAccessibility(dataContext.Title, "", SemanticHeadingLevel.None);
        }
        /// <summary>
        /// Same as the radio button handler, but for check boxes in multi-select rows.
        /// </summary>
        private void CheckBox_BindingContextChanged(object? sender, EventArgs e)
        {
            if (sender is CheckBox checkBox && checkBox.BindingContext is FormListItem dataContext)
                checkBox.SetAccessibility(dataContext.Title, "", SemanticHeadingLevel.None);
        }

        /// <summary>
        /// Keeps single selection. It reacts to any property change of a checked item. When the
        /// field is not multi-select, every other item in listSource is unchecked and the checked
        /// one becomes CurrentItem, which ExecuteOkCommand commits. The unchecked items raise
        /// PropertyChanged too, but they fail the IsChecked test, so the handler goes no further.
        /// Example: B is checked and the user taps C; C turns on, B is set to false and CurrentItem
        /// becomes C.
        /// </summary>
        private void FormListItem_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            FormListItem? listItem = sender as FormListItem;
            if (listItem != null && listItem.IsChecked == true)
            {
                if (listBoxField != null && listBoxField.IsMultiSelect == false)
                {
                    foreach (var item in listSource)
                    {
                        if (item != listItem)
                        {
                            item.IsChecked = false;
                        }
                        else
                        {
                            listView.CurrentItem = item;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Row taps toggle the item in multi-select mode. In single-select mode they only ever
        /// check, so tapping the row that is already selected leaves it selected. The cast holds
        /// because listSource, made only of FormListItems, is the ItemsSource.
        /// </summary>
        private void ListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            FormListItem item = (FormListItem)e.DataItem;
            if (listBoxField != null && listBoxField.IsMultiSelect == true)
            {
                item.IsChecked = !item.IsChecked;
            }
            else
            {
                item.IsChecked = true;
            }
        }

        /// <summary>
        /// Builds Cancel and OK as MaterialTextButtons and copies the themed per-state text,
        /// background, border color and thickness values, plus font size and corner radius, onto
        /// each. Cancel uses a Clicked handler while OK uses OKCommand; both lead to Close. The
        /// returned order, Cancel then OK, is the order on screen.
        /// </summary>
        private List<Button> CreateOptions()
        {
            // Button captions are localized strings looked up by key.
            var cancelButton = CreateTextButton(SfPdfViewerResources.GetLocalizedString("Cancel"));
            cancelButton.Clicked += CancelButton_Clicked;

            if (cancelButton as MaterialTextButton is MaterialTextButton cancelMaterialTextButton)
            {
                cancelMaterialTextButton.NormalTextColor = CancelButtonTextColor;
                cancelMaterialTextButton.HoverTextColor = CancelButtonHoverTextColor;
                cancelMaterialTextButton.PressedTextColor = CancelButtonPressedTextColor;
                cancelMaterialTextButton.DisabledTextColor = CancelButtonDisabledTextColor;

                cancelMaterialTextButton.NormalBackgroundColor = CancelButtonBackgroundColor;
                cancelMaterialTextButton.HoverBackgroundColor = CancelButtonHoverBackgroundColor;
                cancelMaterialTextButton.PressedBackgroundColor = CancelButtonPressedBackgroundColor;
                cancelMaterialTextButton.DisabledBackgroundColor = CancelButtonDisabledBackgroundColor;

                cancelMaterialTextButton.NormalBorderColor = CancelButtonBorderColor;
                cancelMaterialTextButton.HoverBorderColor = CancelButtonHoverBorderColor;
                cancelMaterialTextButton.PressedBorderColor = CancelButtonPressedBorderColor;
                cancelMaterialTextButton.DisabledBorderColor = CancelButtonDisabledBorderColor;

                cancelMaterialTextButton.NormalBorderThickness = CancelButtonBorderThickness;
                cancelMaterialTextButton.HoverBorderThickness = CancelButtonHoverBorderThickness;
                cancelMaterialTextButton.PressedBorderThickness = CancelButtonPressedBorderThickness;
                cancelMaterialTextButton.DisabledBorderThickness = CancelButtonDisabledBorderThickness;

                cancelMaterialTextButton.NormalFontSize = CancelButtonFontSize;
                cancelMaterialTextButton.NormalCornerRadius = CancelButtonCornerRadius;
            }

            var okButton = CreateTextButton(SfPdfViewerResources.GetLocalizedString("Ok"));
            // Each call creates a new command, so OKCommand always refers to the one attached to
            // the latest OK button.
            OKCommand = new Command(ExecuteOkCommand, () => { return true; });
            okButton.Command = OKCommand;

            if (okButton as MaterialTextButton is MaterialTextButton okMaterialTextButton)
            {
                okMaterialTextButton.NormalTextColor = OkButtonTextColor;
                okMaterialTextButton.HoverTextColor = OkButtonHoverTextColor;
                okMaterialTextButton.PressedTextColor = OkButtonPressedTextColor;
                okMaterialTextButton.DisabledTextColor = OkButtonDisabledTextColor;

                okMaterialTextButton.NormalBackgroundColor = OkButtonBackgroundColor;
                okMaterialTextButton.HoverBackgroundColor = OkButtonHoverBackgroundColor;
                okMaterialTextButton.PressedBackgroundColor = OkButtonPressedBackgroundColor;
                okMaterialTextButton.DisabledBackgroundColor = OkButtonDisabledBackgroundColor;

                okMaterialTextButton.NormalBorderColor = OkButtonBorderColor;
                okMaterialTextButton.HoverBorderColor = OkButtonHoverBorderColor;
                okMaterialTextButton.PressedBorderColor = OkButtonPressedBorderColor;
                okMaterialTextButton.DisabledBorderColor = OkButtonDisabledBorderColor;

                okMaterialTextButton.NormalBorderThickness = OkButtonBorderThickness;
                okMaterialTextButton.HoverBorderThickness = OkButtonHoverBorderThickness;
                okMaterialTextButton.PressedBorderThickness = OkButtonPressedBorderThickness;
                okMaterialTextButton.DisabledBorderThickness = OkButtonDisabledBorderThickness;

                okMaterialTextButton.NormalFontSize = OkButtonFontSize;
                okMaterialTextButton.NormalCornerRadius = OkButtonCornerRadius;
            }


            List<Button> options = new List<Button>() { cancelButton, okButton };

            return options;

        }

        /// <summary>
        /// On ok command of list box dialog.
        /// </summary>
        private void ExecuteOkCommand()
        {
            // With no field there is nothing to write, so the dialog only closes.
            if (listBoxField == null)
            {
                Close();
                return;
            }

            // Multi-select: the new selection is a fresh collection of the Titles of all checked
            // items, in listSource order. Example: A and C checked give {A, C}. With nothing
            // checked it is an empty collection, not null.
            if (listBoxField.IsMultiSelect == true)
            {

                ObservableCollection<string> selectedItems = new ObservableCollection<string>();
                foreach (var item in listSource)
                {
                    if (item.IsChecked == true)
                    {
                        selectedItems.Add(item.Title);
                    }
                }
                // A new collection replaces the field's previous one; it is not edited in place.
                listBoxField.SelectedItems = selectedItems;
            }
            else
            {
                // Single-select: the selection is the list view's CurrentItem, set by
                // FormListItem_PropertyChanged. When CurrentItem is not a FormListItem, the
                // field's SelectedItems is left as it was.
                if (listView.CurrentItem is FormListItem listItem)
                {
                    ObservableCollection<string> selectedItems = new ObservableCollection<string>();
                    selectedItems.Add(listItem.Title);
                    listBoxField.SelectedItems = selectedItems;
                }
            }
            // Close runs after the field is updated, so CloseRequested handlers already see the
            // new selection.
            Close();
        }

        /// <summary>
        /// On cancel icon clicked.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event args.</param>
        private void CancelButton_Clicked(object? sender, EventArgs e)
        {
            // Cancel closes without touching listBoxField, so the field's SelectedItems stays as
            // it was, whatever was checked in the dialog.
            ResetButtonStyleOnClose(sender);
            Close();
        }

        /// <summary>
        /// Method to reset the style of the button when the dialog is closed.
        /// </summary>
        protected void ResetButtonStyleOnClose(object? button)
        {
            // A null button, or one that is not a MaterialButton, is ignored. Otherwise
            // ResetStyleOnDisappearing is called on it before the dialog closes.
            if (button != null)
            {
                MaterialButton? materialToolbarItem = button as MaterialButton;
                materialToolbarItem?.ResetStyleOnDisappearing();
            }
        }

        /// <summary>
        /// Function to close the dialog.
        /// </summary>
        private void Close()
        {
            // Only raises CloseRequested; the dialog does not remove itself, so a subscriber must
            // take it off screen. With no subscriber nothing happens.
            CloseRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Create button.
        /// </summary>
        /// <returns>Button object.</returns>
        internal Button CreateTextButton(string text)
        {
            // The result is typed as Button but is always a MaterialTextButton with font size 14
            // and the MauiMaterialAssets font family. CreateOptions relies on the concrete type to
            // apply the themed styling.
            Button button = new MaterialTextButton
            {
                Text = text,
                FontSize = 14,
                FontFamily = "MauiMaterialAssets",
            };
            return button;
        }

        /// <summary>
        /// Method to initialize the dynamic resources properties
        /// </summary>
        private void ApplyDynamicStyles()
        {
            // Passes the SfPdfViewerTheme key to InitializeThemeResources; the constructor calls
            // this before reading any themed property.
            this.InitializeThemeResources("SfPdfViewerTheme");
        }

        #endregion

        #region IThemeElement Impl

        /// <summary>
        /// Binds every themed property to its resource key with SetDynamicResource, so the values
        /// follow the resource dictionary. Values already copied into controls, such as the
        /// container Border and the two buttons, are not re-applied here.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // The container background and corner radius keys feed the rounded Border built in the
            // constructor.
            SetDynamicResource(ListBoxDialogContainerBackgroundColorProperty, "SfPdfViewerNormalDialogBackgroundColor");
            SetDynamicResource(ListBoxDialogContainerCornerRadiusProperty, "SfPdfViewerNormalDialogCornerRadius");

            // The list text and check box colors each have a normal and a selected key, matching
            // the two states that the row template and property-changed handlers choose between.
            SetDynamicResource(ListBoxDialogListNormalTextColorProperty, "SfPdfViewerNormalDialogListTextColor");
            SetDynamicResource(ListBoxDialogListSelectedTextColorProperty, "SfPdfViewerSelectedDialogListTextColor");

            SetDynamicResource(ListBoxDialogListNormalCheckBoxColorProperty, "SfPdfViewerNormalDialogNormalListCheckBoxColor");
            SetDynamicResource(ListBoxDialogListSelectedCheckBoxColorProperty, "SfPdfViewerNormalDialogSelectedListCheckBoxColor");

            // OK and Cancel each map four states (normal, hover, pressed and disabled) for text,
            // background, border color and border thickness, plus a normal-only font size and
            // corner radius.
            SetDynamicResource(OkButtonTextColorProperty, "SfPdfViewerNormalDialogOkButtonTextColor");
            SetDynamicResource(OkButtonHoverTextColorProperty, "SfPdfViewerHoverDialogOkButtonTextColor");
            SetDynamicResource(OkButtonPressedTextColorProperty, "SfPdfViewerPressedDialogOkButtonTextColor");
            SetDynamicResource(OkButtonDisabledTextColorProperty, "SfPdfViewerDisabledDialogOkButtonTextColor");

            SetDynamicResource(OkButtonBackgroundColorProperty, "SfPdfViewerNormalDialogOkButtonBackgroundColor");
            SetDynamicResource(OkButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogOkButtonBackgroundColor");
            SetDynamicResource(OkButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogOkButtonBackgroundColor");
            SetDynamicResource(OkButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogOkButtonBackgroundColor");

            SetDynamicResource(OkButtonBorderColorProperty, "SfPdfViewerNormalDialogOkButtonBorderColor");
            SetDynamicResource(OkButtonHoverBorderColorProperty, "SfPdfViewerHoverDialogOkButtonBorderColor");
            SetDynamicResource(OkButtonPressedBorderColorProperty, "SfPdfViewerPressedDialogOkButtonBorderColor");
            SetDynamicResource(OkButtonDisabledBorderColorProperty, "SfPdfViewerDisabledDialogOkButtonBorderColor");

            SetDynamicResource(OkButtonBorderThicknessProperty, "SfPdfViewerNormalDialogOkButtonBorderThickness");
            SetDynamicResource(OkButtonHoverBorderThicknessProperty, "SfPdfViewerHoverDialogOkButtonBorderThickness");
            SetDynamicResource(OkButtonPressedBorderThicknessProperty, "SfPdfViewerPressedDialogOkButtonBorderThickness");
            SetDynamicResource(OkButtonDisabledBorderThicknessProperty, "SfPdfViewerDisabledDialogOkButtonBorderThickness");

            SetDynamicResource(OkButtonFontSizeProperty, "SfPdfViewerNormalDialogOkButtonFontSize");
            SetDynamicResource(OkButtonCornerRadiusProperty, "SfPdfViewerNormalDialogOkButtonCornerRadius");

            // The Cancel keys follow the same layout as the OK keys above, with Cancel in place of
            // Ok in each key name.
            SetDynamicResource(CancelButtonTextColorProperty, "SfPdfViewerNormalDialogCancelButtonTextColor");
            SetDynamicResource(CancelButtonHoverTextColorProperty, "SfPdfViewerHoverDialogCancelButtonTextColor");
            SetDynamicResource(CancelButtonPressedTextColorProperty, "SfPdfViewerPressedDialogCancelButtonTextColor");
            SetDynamicResource(CancelButtonDisabledTextColorProperty, "SfPdfViewerDisabledDialogCancelButtonTextColor");

            SetDynamicResource(CancelButtonBackgroundColorProperty, "SfPdfViewerNormalDialogCancelButtonBackgroundColor");
            SetDynamicResource(CancelButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogCancelButtonBackgroundColor");
            SetDynamicResource(CancelButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogCancelButtonBackgroundColor");
            SetDynamicResource(CancelButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogCancelButtonBackgroundColor");

            SetDynamicResource(CancelButtonBorderColorProperty, "SfPdfViewerNormalDialogCancelButtonBorderColor");
            SetDynamicResource(CancelButtonHoverBorderColorProperty, "SfPdfViewerHoverDialogCancelButtonBorderColor");
            SetDynamicResource(CancelButtonPressedBorderColorProperty, "SfPdfViewerPressedDialogCancelButtonBorderColor");
            SetDynamicResource(CancelButtonDisabledBorderColorProperty, "SfPdfViewerDisabledDialogCancelButtonBorderColor");

            SetDynamicResource(CancelButtonBorderThicknessProperty, "SfPdfViewerNormalDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonHoverBorderThicknessProperty, "SfPdfViewerHoverDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonPressedBorderThicknessProperty, "SfPdfViewerPressedDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonDisabledBorderThicknessProperty, "SfPdfViewerDisabledDialogCancelButtonBorderThickness");

            SetDynamicResource(CancelButtonFontSizeProperty, "SfPdfViewerNormalDialogCancelButtonFontSize");
            SetDynamicResource(CancelButtonCornerRadiusProperty, "SfPdfViewerNormalDialogCancelButtonCornerRadius");
        }

        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {

        }

        #endregion

        #region Bindable Properties
        /// <summary>
        /// Backing stores for the themed properties. Each is private static, registered with this
        /// class as owner and with OneWay as default binding mode, and its default value applies
        /// until OnControlThemeChanged attaches a resource.
        /// </summary>
        private static readonly BindableProperty ListBoxDialogContainerBackgroundColorProperty =
              BindableProperty.Create(nameof(ListBoxDialogContainerBackgroundColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Color.FromArgb("#F3EDF7"), BindingMode.OneWay);

        /// <summary>
        /// The default must be a double literal because the property is registered as
        /// typeof(double) and the wrapper casts to double; an int default would not match the
        /// declared type.
        /// </summary>
        private static readonly BindableProperty ListBoxDialogContainerCornerRadiusProperty =
              BindableProperty.Create(nameof(ListBoxDialogContainerCornerRadius),
                  typeof(double), typeof(ListBoxFormFieldListDialog),
                  24.0, BindingMode.OneWay);

        /// <summary>
        /// List text and check box colors all default to black, so normal and selected rows look
        /// the same until a theme supplies distinct values.
        /// </summary>
        private static readonly BindableProperty ListBoxDialogListNormalTextColorProperty =
              BindableProperty.Create(nameof(ListBoxDialogListNormalTextColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Colors.Black, BindingMode.OneWay);

        private static readonly BindableProperty ListBoxDialogListSelectedTextColorProperty =
              BindableProperty.Create(nameof(ListBoxDialogListSelectedTextColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Colors.Black, BindingMode.OneWay);

        private static readonly BindableProperty ListBoxDialogListNormalCheckBoxColorProperty =
              BindableProperty.Create(nameof(ListBoxDialogListNormalCheckBoxColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Colors.Black, BindingMode.OneWay);

        private static readonly BindableProperty ListBoxDialogListSelectedCheckBoxColorProperty =
              BindableProperty.Create(nameof(ListBoxDialogListSelectedCheckBoxColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Colors.Black, BindingMode.OneWay);

        /// <summary>
        /// By default the OK text uses the same color in the normal, hover and pressed states.
        /// </summary>
        private static readonly BindableProperty OkButtonTextColorProperty =
              BindableProperty.Create(nameof(OkButtonTextColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Color.FromRgb(103, 80, 164), BindingMode.OneWay);

        private static readonly BindableProperty OkButtonHoverTextColorProperty =
              BindableProperty.Create(nameof(OkButtonHoverTextColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Color.FromRgb(103, 80, 164), BindingMode.OneWay);

        private static readonly BindableProperty OkButtonPressedTextColorProperty =
              BindableProperty.Create(nameof(OkButtonPressedTextColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Color.FromRgb(103, 80, 164), BindingMode.OneWay);

        /// <summary>
        /// The disabled text default is built with FromRgba and carries an alpha component, unlike
        /// the opaque normal, hover and pressed defaults.
        /// </summary>
        private static readonly BindableProperty OkButtonDisabledTextColorProperty =
              BindableProperty.Create(nameof(OkButtonDisabledTextColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Color.FromRgba(28, 27, 31, 97), BindingMode.OneWay);

        /// <summary>
        /// Border colors default to transparent for every OK state.
        /// </summary>
        private static readonly BindableProperty OkButtonBorderColorProperty =
              BindableProperty.Create(nameof(OkButtonBorderColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Colors.Transparent, BindingMode.OneWay);

        private static readonly BindableProperty OkButtonHoverBorderColorProperty =
            BindableProperty.Create(nameof(OkButtonHoverBorderColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Colors.Transparent, BindingMode.OneWay);

        private static readonly BindableProperty OkButtonPressedBorderColorProperty =
            BindableProperty.Create(nameof(OkButtonPressedBorderColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Colors.Transparent, BindingMode.OneWay);

        private static readonly BindableProperty OkButtonDisabledBorderColorProperty =
            BindableProperty.Create(nameof(OkButtonDisabledBorderColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Colors.Transparent, BindingMode.OneWay);

        /// <summary>
        /// Border thickness defaults to 0.0 for every OK state, written as a double to match the
        /// registered type.
        /// </summary>
        private static readonly BindableProperty OkButtonBorderThicknessProperty =
            BindableProperty.Create(nameof(OkButtonBorderThickness),
                typeof(double), typeof(ListBoxFormFieldListDialog),
                0.0, BindingMode.OneWay);

        private static readonly BindableProperty OkButtonHoverBorderThicknessProperty =
            BindableProperty.Create(nameof(OkButtonHoverBorderThickness),
                typeof(double), typeof(ListBoxFormFieldListDialog),
                0.0, BindingMode.OneWay);

        private static readonly BindableProperty OkButtonPressedBorderThicknessProperty =
            BindableProperty.Create(nameof(OkButtonPressedBorderThickness),
                typeof(double), typeof(ListBoxFormFieldListDialog),
                0.0, BindingMode.OneWay);

        private static readonly BindableProperty OkButtonDisabledBorderThicknessProperty =
            BindableProperty.Create(nameof(OkButtonDisabledBorderThickness),
                typeof(double), typeof(ListBoxFormFieldListDialog),
                0.0, BindingMode.OneWay);

        private static readonly BindableProperty OkButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonBackgroundColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Colors.Transparent, BindingMode.OneWay);

        /// <summary>
        /// Hover and pressed backgrounds reuse the RGB components of the default text color with
        /// alpha 20 and 31, so pressed is slightly more opaque than hover.
        /// </summary>
        private static readonly BindableProperty OkButtonHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonHoverBackgroundColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Color.FromRgba(103, 80, 164, 20), BindingMode.OneWay);

        private static readonly BindableProperty OkButtonPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonPressedBackgroundColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Color.FromRgba(103, 80, 164, 31), BindingMode.OneWay);

        private static readonly BindableProperty OkButtonDisabledBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonDisabledBackgroundColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Colors.Transparent, BindingMode.OneWay);

        /// <summary>
        /// The default of 14.0 matches the FontSize given to each button in CreateTextButton.
        /// </summary>
        private static readonly BindableProperty OkButtonFontSizeProperty =
              BindableProperty.Create(nameof(OkButtonFontSize),
                  typeof(double), typeof(ListBoxFormFieldListDialog),
                  14.0, BindingMode.OneWay);

        /// <summary>
        /// Default normal-state corner radius of 20.0 for the OK button.
        /// </summary>
        private static readonly BindableProperty OkButtonCornerRadiusProperty =
              BindableProperty.Create(nameof(OkButtonCornerRadius),
                  typeof(double), typeof(ListBoxFormFieldListDialog),
                  20.0, BindingMode.OneWay);

        /// <summary>
        /// The Cancel defaults mirror the OK defaults state for state.
        /// </summary>
        private static readonly BindableProperty CancelButtonTextColorProperty =
              BindableProperty.Create(nameof(CancelButtonTextColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Color.FromRgb(103, 80, 164), BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonHoverTextColorProperty =
              BindableProperty.Create(nameof(CancelButtonHoverTextColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Color.FromRgb(103, 80, 164), BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonPressedTextColorProperty =
              BindableProperty.Create(nameof(CancelButtonPressedTextColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Color.FromRgb(103, 80, 164), BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonDisabledTextColorProperty =
              BindableProperty.Create(nameof(CancelButtonDisabledTextColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Color.FromRgba(28, 27, 31, 97), BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonBorderColorProperty =
              BindableProperty.Create(nameof(CancelButtonBorderColor),
                  typeof(Color), typeof(ListBoxFormFieldListDialog),
                  Colors.Transparent, BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonHoverBorderColorProperty =
             BindableProperty.Create("CancelButtonHoverBorder",
                 typeof(Color), typeof(ListBoxFormFieldListDialog),
                 Colors.Transparent, BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonPressedBorderColorProperty =
            BindableProperty.Create(nameof(CancelButtonPressedBorderColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Colors.Transparent, BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonDisabledBorderColorProperty =
            BindableProperty.Create(nameof(CancelButtonDisabledBorderColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Colors.Transparent, BindingMode.OneWay);

        /// <summary>
        /// Border thickness defaults to 0.0 for every Cancel state.
        /// </summary>
        private static readonly BindableProperty CancelButtonBorderThicknessProperty =
            BindableProperty.Create(nameof(CancelButtonBorderThickness),
                typeof(double), typeof(ListBoxFormFieldListDialog),
                0.0, BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonHoverBorderThicknessProperty =
            BindableProperty.Create(nameof(CancelButtonHoverBorderThickness),
                typeof(double), typeof(ListBoxFormFieldListDialog),
                0.0, BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonPressedBorderThicknessProperty =
            BindableProperty.Create(nameof(CancelButtonPressedBorderThickness),
                typeof(double), typeof(ListBoxFormFieldListDialog),
                0.0, BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonDisabledBorderThicknessProperty =
            BindableProperty.Create(nameof(CancelButtonDisabledBorderThickness),
                typeof(double), typeof(ListBoxFormFieldListDialog),
                0.0, BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonBackgroundColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Colors.Transparent, BindingMode.OneWay);

        /// <summary>
        /// Hover and pressed Cancel backgrounds use the same translucent tints as the OK button.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonHoverBackgroundColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Color.FromRgba(103, 80, 164, 20), BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonPressedBackgroundColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Color.FromRgba(103, 80, 164, 31), BindingMode.OneWay);

        private static readonly BindableProperty CancelButtonDisabledBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonDisabledBackgroundColor),
                typeof(Color), typeof(ListBoxFormFieldListDialog),
                Colors.Transparent, BindingMode.OneWay);

        /// <summary>
        /// The default Cancel font size of 14.0 matches the OK default.
        /// </summary>
        private static readonly BindableProperty CancelButtonFontSizeProperty =
              BindableProperty.Create(nameof(CancelButtonFontSize),
                  typeof(double), typeof(ListBoxFormFieldListDialog),
                  14.0, BindingMode.OneWay);

        /// <summary>
        /// Default normal-state corner radius of 20.0 for the Cancel button.
        /// </summary>
        private static readonly BindableProperty CancelButtonCornerRadiusProperty =
              BindableProperty.Create(nameof(CancelButtonCornerRadius),
                  typeof(double), typeof(ListBoxFormFieldListDialog),
                  20.0, BindingMode.OneWay);

        #endregion
    }
}
