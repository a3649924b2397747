/*
 * Builds a swipe-up panel with two tabs: a two-column grid of standard stamps, and a two-column
 * grid of custom stamps with a round button overlaid. Both grids bind to a StampsData instance
 * that serves as the BindingContext. Tapping a standard stamp records its StampType, and tapping a
 * custom stamp stores the item in CustomStampData and sets CustomStamp; in both cases a toast
 * appears and the panel hides, leaving the viewer to read those values. A long press on a custom
 * stamp enters an edit mode held in EditableStamp. In that mode the button removes the stamp
 * instead of opening the viewer's custom-stamp dialog. Colors come from bindable properties tied
 * to theme resources, and DisposeItem drops every held reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.TabView;
using Syncfusion.Maui.ListView;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Syncfusion.Maui.Themes;
using Microsoft.Maui.Graphics;
using Style = Microsoft.Maui.Controls.Style;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a stamp settings dialog in the PdfViewer.
    /// </summary>
    internal class StampViewDialog : SwipeUpView, IThemeElement
    {
        #region Fields

        #region Private Fields

        /// <summary>
        /// Specifies the SfTabView instance.
        /// </summary>
        private SfTabView? tabView;
        
        /// <summary>
        /// Holds the custom stamp data.
        /// </summary>
        private StandardStamps? customStampData;

        /// <summary>
        /// Specifies the pdfViewer instance.
        /// </summary>
        private SfPdfViewer? pdfViewer;

        /// <summary>
        /// Specifies the standard stamp ListView instance.
        /// </summary>
        private SfListView? standardStampListView;

        /// <summary>
        /// Specifies the custom stamp ListView instance.
        /// </summary>
        private SfListView? customStampListView;
        
        /// <summary>
        /// Specifies the create custom stamp button instance.
        /// </summary>
        private Button? createStampButton;

        /// <summary>
        /// Holds the stamp data.
        /// </summary>
        private StampsData? stampsData;

        /// <summary>
        /// Holds the instance of the custom stamp item which is in edit mode.
        /// </summary>
        private StandardStamps? editableStamp;

        /// <summary>
        /// Indicates whether the instance has been added to the view.
        /// </summary>
        private bool isAddedInView;

        /// <summary>
        /// Specifies the stamp type for the annotation.
        /// </summary>
        private StampType stampType;

        /// <summary>
        /// Specifies standard stamp text.
        /// </summary>
        private string standardStampText = SfPdfViewerResources.GetLocalizedString("StandardStamps") ?? "Standard Stamps";

        /// <summary>
        /// Specifies custom stamp text.
        /// </summary>
        private string customStampText = SfPdfViewerResources.GetLocalizedString("CustomStamps") ?? "Custom Stamps";

        /// <summary>
        /// Specifies whether the custom stamp is selected or not.
        /// </summary>
        private bool customStamp = false;

        /// <summary>
        /// Each color property starts from the default given here. OnControlThemeChanged later
        /// links every one of them to a theme resource key, which then supplies the value.
        /// </summary>
        private static readonly BindableProperty StampViewDialogBackgroundColorProperty =
            BindableProperty.Create(nameof(StampViewDialogBackgroundColor), typeof(Color), typeof(StampViewDialog), Color.FromArgb("#EEE8F4"), BindingMode.TwoWay);

        private static readonly BindableProperty StampViewDialogTextColorProperty =
            BindableProperty.Create(nameof(StampViewDialogTextColor), typeof(Color), typeof(StampViewDialog), Color.FromArgb("#49454F"),BindingMode.TwoWay);

        private static readonly BindableProperty StampViewTabViewSelectedTabTextColorProperty =
            BindableProperty.Create(nameof(StampViewTabViewSelectedTabTextColor), typeof(Color), typeof(StampViewDialog), Color.FromArgb("#6750A4"),BindingMode.TwoWay);

        private static readonly BindableProperty StampViewTabViewNormalTabTextColorProperty =
            BindableProperty.Create(nameof(StampViewTabViewNormalTabTextColorProperty), typeof(Color), typeof(StampViewDialog), Color.FromArgb("#49454F"), BindingMode.TwoWay);
        
        private static readonly BindableProperty CreateStampButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(CreateStampButtonBackgroundColor), typeof(Color), typeof(StampViewDialog), Color.FromArgb("#6750A4"),BindingMode.TwoWay);

        private static readonly BindableProperty CreateStampButtonTextColorProperty =
            BindableProperty.Create(nameof(CreateStampButtonTextColor), typeof(Color), typeof(StampViewDialog), Color.FromArgb("#FFFFFF"),BindingMode.TwoWay);
        
        private static readonly BindableProperty StampListViewSelectedItemBackgroundColorProperty =
            BindableProperty.Create(nameof(StampListViewSelectedItemBackgroundColor), typeof(Color), typeof(StampViewDialog), Color.FromArgb("#1C1B1F1F"),BindingMode.TwoWay);

        private static readonly BindableProperty CreateStampButtonLongPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(CreateStampButtonLongPressedBackgroundColor), typeof(Color), typeof(StampViewDialog), Color.FromArgb("#B3261E"),BindingMode.TwoWay);

        private static readonly BindableProperty StampViewEditableStampSelectionBorderColorProperty = 
            BindableProperty.Create(nameof(StampViewEditableStampSelectionBorderColor), typeof(Color),  typeof(StampViewDialog), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);

        #endregion

        #region Internal Field

        #region Internal Properties

        /// <summary>
        /// Gets or sets the standard stamp list view.
        /// </summary>
        internal SfListView? StandardStampListView
        {
            // A plain accessor over the field that CreateStampViewDialog fills and DisposeItem
            // sets back to null.
            get
            {
                return this.standardStampListView;
            }
            set
            {
                this.standardStampListView = value;
            }
        }

        /// <summary>
        /// Gets or sets the custom stamp list view.
        /// </summary>
        internal SfListView? CustomStampListView
        {
            get
            {
                return this.customStampListView;
            }
            set
            {
                this.customStampListView = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the custom stamp data.
        /// </summary>
        internal StandardStamps? CustomStampData
        {
            get
            {
                return this.customStampData;
            }
            set
            {
                this.customStampData = value;
            }
        }

        /// <summary>
        /// Gets or sets the value that determines whether the custom stamp or standard stamp is selected.
        /// </summary>
        internal bool CustomStamp
        {
            // Only CustomStampListView_ItemTapped writes this flag inside this class, and it only
            // ever sets it to true, alongside storing the tapped item in CustomStampData.
            get
            {
                return this.customStamp;
            }
            set
            {
                this.customStamp = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the stamps data.
        /// </summary>
        internal StampsData? StampsData
        {
            get
            {
                return this.stampsData;
            }
            set
            {
                this.stampsData = value;
            }
        }

        /// <summary>
        /// Gets or sets the value defining the custom stamp instance which is in edit mode.
        /// </summary>
        internal StandardStamps? EditableStamp
        {
            // A non-null value means the custom list is in edit mode. Every custom-tab handler
            // checks it first and, when it is set, clears the item's outline, sets it back to null
            // and restores the button's glyph and colors.
            get
            {
                return this.editableStamp;
            }
            set
            {
                this.editableStamp = value;
            }
        }

        /// <summary>
        /// Gets or sets the value that determines whether the instance has been added to the view.
        /// </summary>
        internal bool IsAddedInView
        {
            get
            {
                return this.isAddedInView;
            }
            // Button_Clicked uses this flag on the custom stamp dialogs to add them to the
            // viewer's children only once and to toggle their visibility afterwards.
            set
            {
                this.isAddedInView = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the stamp type.
        /// </summary>
        internal StampType StampType
        {
            get
            {
                // CreateStampViewDialog does not set this value; StandardStampsListView_ItemTapped
                // writes it from the tapped stamp's label text.
                return this.stampType;
            }
            set
            {
                this.stampType = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the stamp view dialog background color.
        /// </summary>
        internal Color StampViewDialogBackgroundColor
        {
            // Reads go through the bindable property, so a value set by a theme resource or a
            // binding is returned instead of the backing field default.
            get => (Color)this.GetValue(StampViewDialogBackgroundColorProperty);
            set => this.SetValue(StampViewDialogBackgroundColorProperty, value);
        }
        
        /// <summary>
        /// Gets or sets the value of the stamp view dialog tab text color.
        /// </summary>
        internal Color StampViewDialogTextColor
        {
            get => (Color)this.GetValue(StampViewDialogTextColorProperty);
            set => this.SetValue(StampViewDialogTextColorProperty, value);
        }
        
        /// <summary>
        /// Gets or sets the value of the create stamp button background color.
        /// </summary>
        internal Color CreateStampButtonBackgroundColor
        {
            get => (Color)this.GetValue(CreateStampButtonBackgroundColorProperty);
            set => this.SetValue(CreateStampButtonBackgroundColorProperty,  value);
        }
        
        /// <summary>
        /// Gets or sets the value of the create stamp button text color.
        /// </summary>
        internal Color CreateStampButtonTextColor
        {
            get => (Color)this.GetValue(CreateStampButtonTextColorProperty);
            set => this.SetValue(CreateStampButtonTextColorProperty, value);
        }
        
        /// <summary>
        /// Gets or sets the value of the stamp list view selected item background color.
        /// </summary>
        internal Color StampListViewSelectedItemBackgroundColor
        {
            get => (Color)this.GetValue(StampListViewSelectedItemBackgroundColorProperty);
            set => this.SetValue(StampListViewSelectedItemBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the create stamp button long pressed background color.
        /// </summary>
        internal Color CreateStampButtonLongPressedBackgroundColor
        {
            get => (Color)this.GetValue(CreateStampButtonLongPressedBackgroundColorProperty);
            set => this.SetValue(CreateStampButtonLongPressedBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the stamp view tab view selected tab text color.
        /// </summary>
        internal Color StampViewTabViewSelectedTabTextColor
        {
            get => (Color)this.GetValue(StampViewTabViewSelectedTabTextColorProperty);
            set => this.SetValue(StampViewTabViewSelectedTabTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the stamp view tab view normal tab text color.
        /// </summary>
        internal Color StampViewTabViewNormalTabTextColor
        {
            get => (Color)this.GetValue(StampViewTabViewNormalTabTextColorProperty);
            set => this.SetValue(StampViewTabViewNormalTabTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the editable stamp view selection border color.
        /// </summary>
        internal Color StampViewEditableStampSelectionBorderColor
        {
            get => (Color)this.GetValue(StampViewEditableStampSelectionBorderColorProperty);
            set => this.SetValue(StampViewEditableStampSelectionBorderColorProperty, value);
        }
        
        #endregion

        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="StampViewDialog" /> class.
        /// </summary>
        /// <param name="pdfviewer"> An instance of the <see cref="SfPdfViewer"/>.</param>
        internal StampViewDialog(SfPdfViewer pdfviewer)
        {
            // Runs before any view is built, so theme resources this call applies are already in
            // place when CreateStampViewDialog reads the color properties.
            this.ApplyDynamicStyles();
            this.StampsData = new StampsData();
            // Setting the BindingContext before the views are created lets the
            // "StandardStampItems" and "CustomStampItems" bindings on the two list views resolve
            // against this StampsData once the tab view becomes the panel's content.
            this.BindingContext = this.StampsData;
            this.pdfViewer = pdfviewer;
            // The pdfViewer field is assigned on the line above, before the dialog is built, so
            // that the handlers wired inside CreateStampViewDialog can reach it.
            this.CreateStampViewDialog();
            this.PropertyChanged += this.StampViewDialog_PropertyChanged;
        }

        /// <summary>
        /// Keeps the viewer's two scrollable indicators in step with the panel. Showing the panel
        /// hides both indicators, and hiding the panel may show them again. Events for any property
        /// other than IsVisible are ignored.
        /// </summary>
        private void StampViewDialog_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IsVisible":
                    if (this.IsVisible)
                    {
                        if (this.pdfViewer?.ScrollableIndicatorStart != null && this.pdfViewer.ScrollableIndicatorEnd != null)
                        {
                            this.pdfViewer.ScrollableIndicatorStart.IsVisible = false;
                            this.pdfViewer.ScrollableIndicatorEnd.IsVisible = false;
                        }
                    }
                    else
                    {

                        // Both indicators become visible again only when both exist and either the
                        // start indicator is visible or the end indicator is hidden. If the start
                        // indicator is hidden while the end one is visible, nothing changes.
                        if (this.pdfViewer?.ScrollableIndicatorStart != null && this.pdfViewer.ScrollableIndicatorEnd != null && (this.pdfViewer.ScrollableIndicatorStart.IsVisible || !this.pdfViewer.ScrollableIndicatorEnd.IsVisible))
                        {
                            this.pdfViewer.ScrollableIndicatorStart.IsVisible = true;
                            this.pdfViewer.ScrollableIndicatorEnd.IsVisible = true;
                        }
                    }
                    break;
            }
        }
        #endregion

        #region Methods

        #region Private Methods

        /// <summary>
        /// Creates stamp view dialog.
        /// </summary>
        private void CreateStampViewDialog()
        {
            // The background color is copied from the property once, at construction. With swiping
            // disabled, the user switches tabs only by tapping the headers.
            this.tabView = new SfTabView
            {
                BackgroundColor = StampViewDialogBackgroundColor,
                TabBarHeight = ToolbarConstants.StampTabBarHeight,
                EnableSwiping = false,
            };

            // A single style is shared by both tab items. Its visual state group swaps the header
            // text color between the "Selected" and "Normal" states, using the two tab text color
            // properties as they stand at build time.
            Style tabItemStyle = new Style(typeof(SfTabItem));

            VisualState visualStateSelected = new VisualState
            {
                Name = "Selected"
            };
            visualStateSelected.Setters.Add(new Setter 
            { 
                Property = SfTabItem.TextColorProperty, 
                Value = StampViewTabViewSelectedTabTextColor 
            });

            VisualState visualStateNormal = new VisualState
            {
                Name = "Normal",
            };
            visualStateNormal.Setters.Add(new Setter 
            { 
                Property = SfTabItem.TextColorProperty,
                Value = StampViewTabViewNormalTabTextColor
            });

            VisualStateGroup visualStateGroup = new VisualStateGroup();
            visualStateGroup.States.Add(visualStateSelected);
            visualStateGroup.States.Add(visualStateNormal);

            // The style sets VisualStateGroups through a Setter so that each tab item the style is
            // applied to gets its own copy of the state group.
            tabItemStyle.Setters.Add(new Setter{Property = VisualStateManager.VisualStateGroupsProperty, Value = new VisualStateGroupList{visualStateGroup}});            
            
            SfTabItem tabItem0 = new SfTabItem() { Header = this.standardStampText };

            // An ItemSize of 40 together with a two-span grid layout gives two columns with rows
            // 40 units high. The list is held to a fixed height of 295.
            this.standardStampListView = new SfListView() { ItemSize = 40 };
            this.standardStampListView.SetBinding(SfListView.ItemsSourceProperty, new Binding("StandardStampItems"));
            this.standardStampListView.HeightRequest = 295;
            this.standardStampListView.ItemTapped += this.StandardStampsListView_ItemTapped;
            this.standardStampListView.ItemsLayout = new GridLayout() { SpanCount = 2 };
            // Every visual in the cell is bound to the StandardStamps item: border color, size and
            // background come from BorderColor, BorderHeight, BorderWidth and BorderBackground,
            // and the label takes LabelText and LabelTextColor. This lets each stamp define its
            // own appearance.
            this.standardStampListView.ItemTemplate = new DataTemplate(() =>
            {
                Border border = new Border { StrokeThickness = 2 };
                border.SetBinding(Border.StrokeProperty, new Binding("BorderColor"));
                border.SetBinding(HeightRequestProperty, new Binding("BorderHeight"));
                border.SetBinding(WidthRequestProperty, new Binding("BorderWidth"));
                border.SetBinding(BackgroundProperty, new Binding("BorderBackground"));

                Label label = new Label
                {
                    CharacterSpacing = 0.1,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                    FontFamily = "Roboto",
                    FontAutoScalingEnabled = false,
                };
                label.SetBinding(Label.TextProperty, new Binding("LabelText"));
                label.SetBinding(Label.TextColorProperty, new Binding("LabelTextColor"));
                border.Content = label;

                this.standardStampListView.SelectedItem = StampListViewSelectedItemBackgroundColor;
                return new ViewCell()
                {
                    View = new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.Start,
                        Padding = new Thickness(19, 4, 19, 0),
                        Spacing = 0,
                        Children =
                        {
                            border
                        }
                    }
                };
            });
            
            // The same style instance as the custom tab is applied, so both headers react to
            // selection in the same way.
            tabItem0.Content = this.standardStampListView;
            tabItem0.Style = tabItemStyle;
        

            SfTabItem tabItem1 = new SfTabItem() { Header = this.customStampText};
            tabItem1.Style = tabItemStyle;
            // Tapping the custom tab item exits edit mode, through TapGestureRecognizer_Tapped.
            TapGestureRecognizer tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += this.TapGestureRecognizer_Tapped;
            tabItem1.GestureRecognizers.Add(tapGesture);

            // The list and the button share the single cell of this grid. The button's End
            // alignment on both axes places it over the bottom-right corner of the list.
            var grid = new Grid { Padding = new Thickness(0, 4, 0, 0) };
            
            this.customStampListView = new SfListView() { ItemSize = 40 };
            this.customStampListView.SetBinding(SfListView.ItemsSourceProperty, new Binding("CustomStampItems"));
            this.customStampListView.HeightRequest = 295;
            // A tap and a long press lead to different outcomes. A long press selects an item for
            // editing, while a tap either selects the stamp for placement or cancels edit mode.
            this.customStampListView.ItemTapped += this.CustomStampListView_ItemTapped;
            this.customStampListView.ItemLongPress += this.CustomStampListView_ItemLongPress;
            this.customStampListView.ItemsLayout = new GridLayout() { SpanCount = 2 };
            // Unlike the standard template, this one wraps the stamp border in an outer border1.
            // The stroke and thickness of border1 bind to SelectionBorderColor and
            // SelectionStrokeWidth, which the edit-mode handlers set to draw an outline around the
            // item being edited. The Transparent stroke given inline is superseded by that
            // binding.
            this.customStampListView.ItemTemplate = new DataTemplate(() =>
            {
                Border border = new Border { StrokeThickness = 2, HorizontalOptions = LayoutOptions.Start, Margin = new Thickness(0,4,0,4)};
                border.SetBinding(Border.StrokeProperty, new Binding("BorderColor"));
                border.SetBinding(HeightRequestProperty, new Binding("BorderHeight"));
                border.SetBinding(WidthRequestProperty, new Binding("BorderWidth"));
                border.SetBinding(BackgroundProperty, new Binding("BorderBackground"));

                Label label = new Label
                {
                    CharacterSpacing = 0.1,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                    FontFamily = "Roboto",
                };
                label.SetBinding(Label.TextProperty, new Binding("LabelText"));
                label.SetBinding(Label.TextColorProperty, new Binding("LabelTextColor"));
                
                border.Content = label;

                Border border1 = new Border()
                {
                    HorizontalOptions = LayoutOptions.Start,
                    Stroke = Colors.Transparent,
                    StrokeThickness = 0,
                    Padding = new Thickness(15, 4, 15, 4),
                    Content = border
                };

                border1.SetBinding(Border.StrokeProperty, new Binding("SelectionBorderColor"));
                border1.SetBinding(Border.StrokeThicknessProperty, new Binding(nameof(StandardStamps.SelectionStrokeWidth)));
                
                return new ViewCell()
                {
                    View = border1
                };
            });

            // The button's text is a glyph from the "MauiMaterialAssets" font. The handlers switch
            // it between this glyph for normal mode and a second glyph for edit mode. On iOS, a
            // corner radius of 28 is half the 56-unit width and height, which makes the button a
            // circle.
            this.createStampButton = new Button
            {
                Text = "\uE70D",
                TextColor = CreateStampButtonTextColor,
                Margin = new Thickness(0, 0, 16, 16),
                HeightRequest = 56,
                WidthRequest = 56,
                BackgroundColor = CreateStampButtonBackgroundColor,
                FontSize = 24,
                FontAutoScalingEnabled = false,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                CornerRadius = DeviceInfo.Platform == DevicePlatform.iOS ? 28 : 100,
                FontFamily = "MauiMaterialAssets"
            };
            // Button_Clicked decides at click time whether the press deletes the stamp being
            // edited or opens a custom stamp dialog.
            this.createStampButton.Clicked += this.Button_Clicked;

            grid.Children.Add(this.customStampListView);
            grid.Children.Add(this.createStampButton);

            tabItem1.Content = grid;

            this.tabView.Items.Add(tabItem0);
            this.tabView.Items.Add(tabItem1);
            this.AddContent(this.tabView, this);
        }
        
        /// <summary>
        /// Handles taps on the custom tab item. When a stamp is being edited, it removes the
        /// outline, clears EditableStamp and restores the normal glyph and background; when no
        /// stamp is being edited, the tap does nothing.
        /// </summary>
        private void TapGestureRecognizer_Tapped(object? sender, TappedEventArgs e)
        {
            if (this.EditableStamp != null && this.createStampButton != null)
            {
                this.EditableStamp.SelectionBorderColor = Colors.Transparent;
                this.EditableStamp.SelectionStrokeWidth = 0;
                this.EditableStamp = null;
                this.createStampButton.Text = "\uE70D";
                this.createStampButton.BackgroundColor = this.CreateStampButtonBackgroundColor;
            }
        }

        /// <summary>
        /// Any earlier editable item is cleared first, so at most one custom stamp carries the edit
        /// outline at a time. Long-pressing a second stamp moves the outline to it.
        /// </summary>
        private void CustomStampListView_ItemLongPress(object? sender, ItemLongPressEventArgs e)
        {
            if (this.EditableStamp != null)
            {                
                this.EditableStamp.SelectionBorderColor = Colors.Transparent;
                this.EditableStamp.SelectionStrokeWidth = 0;
                this.EditableStamp = null;
            }

            if (e?.DataItem != null && this.createStampButton != null)
            {
                // Looks up the pressed item in CustomStampItems using ==, so that EditableStamp
                // refers to the entry that Button_Clicked will later remove from that collection.
                this.EditableStamp = this.StampsData?.CustomStampItems?.FirstOrDefault(i => i == (e.DataItem as StandardStamps));
                if (this.EditableStamp != null)
                {
                    this.EditableStamp.SelectionBorderColor = StampViewEditableStampSelectionBorderColor;
                    this.EditableStamp.SelectionStrokeWidth = 2;
                }
                
                // The glyph and background switch whenever the event carries a data item, even if
                // the lookup above found no match.
                this.createStampButton.Text = "\uE70F";
                this.createStampButton.BackgroundColor = this.CreateStampButtonLongPressedBackgroundColor;
            }
        }
        
        /// <summary>
        /// Serves two roles, depending on EditableStamp. In edit mode, it removes that stamp from
        /// CustomStampItems and resets the button. Otherwise it hides this panel, raises the
        /// viewer's custom-stamp appearing event with a null argument, and opens the tablet or
        /// mobile custom stamp dialog unless a handler cancelled the event.
        /// </summary>
        private void Button_Clicked(object? sender, EventArgs e)
        {
            if(this.pdfViewer == null)
            {
                return;
            }

            if (this.EditableStamp != null && this.createStampButton != null)
            {
                // EditableStamp is cleared after the removal, so a second press in the same state
                // opens a dialog rather than trying to remove the stamp again.
                this.StampsData?.CustomStampItems?.Remove(this.EditableStamp);
                this.EditableStamp = null;
                this.createStampButton.Text = "\uE70D";
                this.createStampButton.TextColor = this.CreateStampButtonTextColor;
                this.createStampButton.BackgroundColor = this.CreateStampButtonBackgroundColor;
            }
            else
            {
                // The panel is hidden before the event is raised, so it stays hidden even when a
                // handler cancels the event.
                this.IsVisible = false;
                AnnotationModalViewAppearingEventArgs eventArgs = new AnnotationModalViewAppearingEventArgs(null);
                this.pdfViewer.OnCustomStampModalViewAppearing(eventArgs);

                if (!eventArgs.Cancel)
                {
                    // The tablet dialog is used only on tablet idioms and only when it exists. In
                    // every other case control falls to the mobile dialog branch.
                    if (this.pdfViewer.CustomStampViewDialog != null && DeviceInfo.Current.Idiom == DeviceIdiom.Tablet)
                    {
                        // The first press adds the dialog to the viewer's children and marks it
                        // added. Later presses only flip its visibility, so pressing while the
                        // dialog is already visible hides it.
                        if (!this.pdfViewer.CustomStampViewDialog.IsAddedInView)
                        {
                            this.pdfViewer.CustomStampViewDialog.IsAddedInView = true;
                            this.pdfViewer.Children.Add(this.pdfViewer.CustomStampViewDialog);
                            this.pdfViewer.CustomStampViewDialog.IsVisible = true;
                        }
                        else
                        {
                            this.pdfViewer.CustomStampViewDialog.IsVisible = !this.pdfViewer.CustomStampViewDialog.IsVisible;
                        }
                    }
                    else if (this.pdfViewer.CustomStampViewDialogMobile != null)
                    {
                        if (!this.pdfViewer.CustomStampViewDialogMobile.IsAddedInView)
                        {
                            this.pdfViewer.CustomStampViewDialogMobile.IsAddedInView = true;
                            this.pdfViewer.Children.Add(this.pdfViewer.CustomStampViewDialogMobile);
                            // On first use, the mobile dialog is added and its entry receives
                            // focus. IsVisible is not set here, unlike the tablet branch.
                            this.pdfViewer.CustomStampViewDialogMobile?.customStampDialogLayout?.CustomEntry?.Focus();
                        }
                        else
                        {
                            this.pdfViewer.CustomStampViewDialogMobile.IsVisible = !this.pdfViewer.CustomStampViewDialogMobile.IsVisible;
                        }
                    }
                }
                else
                {
                    // A cancelled event sets the viewer's annotation mode to None, so closing the
                    // panel also takes the viewer out of annotation mode.
                    if(this.pdfViewer != null)
                        this.pdfViewer.AnnotationMode = AnnotationMode.None;
                }
            }
        }

        /// <summary>
        /// Handles a tap on a standard stamp. It converts the stamp's LabelText into a StampType
        /// through GetStampType and shows the add-stamp toast. The panel is hidden whether or not
        /// the tapped item was usable.
        /// </summary>
        private void StandardStampsListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            if (sender is SfListView listView)
            {
                // Making the selection background transparent stops the tapped cell from showing a
                // highlight the next time the panel opens.
                listView.SelectionBackground = Colors.Transparent;
            }
            if (e.DataItem is StandardStamps stampItem && stampItem.LabelText != null)
            {
                this.StampType = stampItem.GetStampType(stampItem.LabelText);
                this.pdfViewer?.ShowToast(SfPdfViewerResources.GetLocalizedString("AddStampToastMessage")??"Tap to add the Stamp", LayoutOptions.Center);
            }

            this.IsVisible = false;
        }

        /// <summary>
        /// While a stamp is being edited, tapping any custom stamp only leaves edit mode and keeps
        /// the panel open. Only a tap made outside edit mode selects the stamp for placement and
        /// hides the panel.
        /// </summary>
        private void CustomStampListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            if (sender is SfListView listView)
            {
                listView.SelectionBackground = Colors.Transparent;
            }
            if (this.EditableStamp != null && this.createStampButton != null)
            {
                this.EditableStamp.SelectionBorderColor = Colors.Transparent;
                this.EditableStamp.SelectionStrokeWidth = 0;
                this.EditableStamp = null;
                this.createStampButton.Text = "\uE70D";
                this.createStampButton.TextColor = this.CreateStampButtonTextColor;
                this.createStampButton.BackgroundColor = this.CreateStampButtonBackgroundColor;
            }
            else
            {
                // The tapped item itself is stored, not a copy, and CustomStamp is set to true so
                // the viewer can tell a custom selection apart from a standard one.
                this.CustomStampData = (StandardStamps)e.DataItem;
                this.CustomStamp = true;
                this.pdfViewer?.ShowToast(SfPdfViewerResources.GetLocalizedString("AddStampToastMessage")??"Tap to add the Stamp", LayoutOptions.Center);
                this.IsVisible = false;
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// We need to do some clean-up to ensure our classes, references and controls can be garbage collected effectively.
        /// </summary>
        internal void DisposeItem()
        {
            // Releases the tab view and both list views: it clears their items, detaches their
            // handlers and drops the references. Once the fields are null, the click and tap
            // handlers have nothing to act on; for example, Button_Clicked returns at its first
            // check because pdfViewer is null.
            if (this.tabView != null)
            {
                this.tabView.Items.Clear();
                this.tabView.ItemsSource?.Clear();
                this.tabView.ItemsSource = null;
                this.tabView.Handler = null;
                this.tabView = null;
            }

            if (this.standardStampListView != null)
            {
                this.standardStampListView.Clear();
                this.standardStampListView.Handler = null;
                this.standardStampListView = null;
            }

            if (this.customStampListView != null)
            {
                this.customStampListView.Clear();
                this.customStampListView.Handler = null;
                this.customStampListView = null;
            }

            if (this.stampsData != null)
            {
                // Both collections are set to null before the StampsData reference is dropped. The
                // list views were bound to these collections through the BindingContext, which
                // still refers to the same object.
                this.stampsData.StandardStampItems = null;
                this.stampsData.CustomStampItems = null;
                this.stampsData = null;
            }
            this.editableStamp = null;
            this.createStampButton = null;
            this.pdfViewer = null;
            this.customStampData = null;


            // Remove the children so the tab view can be released.
            for (int i = this.Children.Count - 1; i >= 0; i--)
            {
                // Removing from the last index down keeps the indices of the remaining children
                // valid while the loop runs.
                this.Children.RemoveAt(i);
            }
        }
        #endregion

        #endregion

        #region IThemeElement Implementation

        /// <summary>
        /// Registers this element for theme resources under the "SfPdfViewerTheme" key. The
        /// constructor calls it before any view is built.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }
        
        /// <summary>
        /// Called when the control theme has changed.
        /// </summary>
        /// <param name="oldTheme">Previous theme.</param>
        /// <param name="newTheme">New theme.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Each call links a color property to a theme resource key, so the property follows
            // whatever the resource dictionary holds for that key. The oldTheme and newTheme
            // arguments are not used.
            this.SetDynamicResource(StampViewDialogBackgroundColorProperty, "SfPdfViewerStampListViewBackgroundColor");
            this.SetDynamicResource(StampViewDialogTextColorProperty, "SfPdfViewerStampListViewTextColor");
            this.SetDynamicResource(CreateStampButtonBackgroundColorProperty, "SfPdfViewerCreateStampButtonBackgroundColor");
            this.SetDynamicResource(CreateStampButtonTextColorProperty, "SfPdfViewerCreateStampButtonTextColor");
            this.SetDynamicResource(CreateStampButtonLongPressedBackgroundColorProperty, "SfPdfViewerCreateStampButtonLongPressedBackgroundColor");
            this.SetDynamicResource(StampListViewSelectedItemBackgroundColorProperty, "SfPdfViewerStampListViewSelectedItemBackgroundColor");
            this.SetDynamicResource(StampViewTabViewNormalTabTextColorProperty, "SfPdfViewerStampViewTabViewNormalTabTextColor");
            this.SetDynamicResource(StampViewTabViewSelectedTabTextColorProperty, "SfPdfViewerStampViewTabViewSelectedTabTextColor");
            this.SetDynamicResource(StampViewEditableStampSelectionBorderColorProperty, "SfPdfViewerStampViewEditableStampSelectionBorderColor");
        }
        
        /// <summary>
        /// Called when the common theme has changed.
        /// </summary>
        /// <param name="oldTheme">Previous theme.</param>
        /// <param name="newTheme">New theme.</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }
        
        #endregion
    }
}
