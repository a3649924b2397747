/*
 * Builds the toolbar buttons of the PDF viewer as a rounded Border around a Grid of shapes and
 * glyph labels. Each constructor produces one layout: a color circle or a single font glyph, a
 * glyph beside a text name, or a glyph beside a drop-down glyph. Every constructor initializes
 * theme resources first, reads ToolbarIconTextColor while it creates the child views, and then
 * subscribes to PropertyChanging. That handler changes opacity when the button is enabled or
 * disabled, and resets the style when it loses focus. Theme changes reach the icon through
 * OnControlThemeChanged, which ties the text color property to a theme resource key.
 */
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    internal class ToolbarButtonIcon : Border, IThemeElement, IKeyboardListener
    {
        #region Binding

        /// <summary>
        /// Backs ToolbarIconTextColor. The default gray applies until OnControlThemeChanged
        /// attaches a theme resource, and child views take whatever value the property holds when
        /// they are created.
        /// </summary>
        private static readonly BindableProperty ToolbarIconTextColorProperty =
            BindableProperty.Create(nameof(ToolbarIconTextColor), typeof(Color), typeof(ToolbarButtonIcon), Color.FromArgb("#49454F"), BindingMode.OneWayToSource);

        #endregion

        #region Fields
        /// <summary>
        /// Holds the name text in the icon-and-name layout and the drop-down glyph in the drop-down
        /// layout; the first constructor never assigns it.
        /// </summary>
        private Label iconNameLabel;
        #endregion

        #region Internal Properties

        /// <summary>
        /// Set only by the name and drop-down constructors, and internal so other toolbar code can
        /// reach the main glyph; the first constructor leaves it null.
        /// </summary>
        internal Label IconLabel { get; set; }

        internal Color ToolbarIconTextColor 
        { 
            get => (Color)GetValue(ToolbarIconTextColorProperty);
            set => SetValue(ToolbarIconTextColorProperty, value);
        }

        #endregion

        #region Constructor.
        /// <summary>
        /// Chooses one of three contents: a color with an empty icon gives a filled circle, a color
        /// with an icon gives an outlined circle, and a null color gives the icon glyph as a label.
        /// For example, a color, an empty icon and a ShapeAnnotationSettings as bindingBase produce
        /// a 24-unit circle whose Fill follows that object's FillColor.
        /// </summary>
        public ToolbarButtonIcon(string icon = "", Color color = null, object bindingBase = null)
        {
            // Runs before any child is built, so theme resources are initialized before
            // ToolbarIconTextColor is read below.
            this.ApplyDynamicStyles();
            Grid grid = new Grid();
            if (bindingBase != null)
            {
                // The bindings below use property-name paths that resolve against this context;
                // without bindingBase no binding is created and the circle keeps its defaults.
                BindingContext = bindingBase;
            }

            if (color != null && string.IsNullOrEmpty(icon))
            {
                Ellipse ellipse = new Ellipse();
                if (bindingBase != null)
                {
                    // Text markup and sticky note settings bind Fill through a property named
                    // Color, and all other settings bind through FillColor; nameof only supplies
                    // the path string.
                    if (bindingBase is TextMarkupAnnotationSettings || bindingBase is StickyNoteAnnotationSettings)
                        ellipse.SetBinding(Ellipse.FillProperty, nameof(StickyNoteAnnotationSettings.Color));
                    else
                        ellipse.SetBinding(Ellipse.FillProperty, nameof(ShapeAnnotationSettings.FillColor));
                }

                ellipse.Stroke = this.ToolbarIconTextColor;
                ellipse.StrokeThickness = 2;
                ellipse.HeightRequest = 24;
                ellipse.WidthRequest = 24;
                ellipse.Margin = 8;
                ellipse.HorizontalOptions = LayoutOptions.Center;
                ellipse.VerticalOptions = LayoutOptions.Center;

                grid.Add(ellipse);
            }
            else if (color != null && !string.IsNullOrEmpty(icon))
            {
                // The icon text is not displayed in this branch; only a circle outline appears,
                // and its stroke follows the bound object's Color.
                Ellipse ellipse = new Ellipse();
                if (color != null && !string.IsNullOrEmpty(icon))
                {
                    if (bindingBase != null)
                    {
                        ellipse.SetBinding(Ellipse.StrokeProperty, nameof(StickyNoteAnnotationSettings.Color));
                    }
                }
                else
                {
                    ellipse.Stroke = this.ToolbarIconTextColor;
                }

                ellipse.StrokeThickness = 2;
                ellipse.HeightRequest = 24;
                ellipse.WidthRequest = 24;
                ellipse.Margin = 8;
                ellipse.HorizontalOptions = LayoutOptions.Center;
                ellipse.VerticalOptions = LayoutOptions.Center;

                grid.Add(ellipse);
            }
            else
            {
                // Reached whenever color is null, whatever the icon, so the glyph is drawn in the
                // theme text color.
                Label label = new Label();
                if (color != null && !string.IsNullOrEmpty(icon))
                {
                    if (bindingBase != null)
                    {
                        label.SetBinding(Label.TextColorProperty, nameof(StickyNoteAnnotationSettings.Color));
                    }
                }
                else
                {
                    label.TextColor = this.ToolbarIconTextColor;
                }

                label.HeightRequest = 40;
                label.Text = icon;
                label.FontAutoScalingEnabled = false;
                label.FontFamily = "MauiMaterialAssets";
                label.HorizontalOptions = LayoutOptions.Center;
                label.VerticalOptions = LayoutOptions.Center;
                label.BackgroundColor = Colors.Transparent;
                // The glyph checked here gets 45-point text in a fixed 40 by 40 box without
                // padding, while every other glyph gets 24-point text with 8 units of padding.
                if (!icon.Equals("\uE76D"))
                {
                    label.FontSize = 24;
                    label.Padding = 8;
                }
                else
                {
                    label.FontSize = 45;
                    label.HeightRequest = 40;
                    label.WidthRequest = 40;
                }

                grid.Add(label);
            }

            HeightRequest = 40;

            RoundRectangle roundRectangle = new RoundRectangle();
            roundRectangle.CornerRadius = 4;
            Stroke = Brush.Transparent;

            // For that same glyph the whole button shrinks to 32 by 32 with a corner radius of 70
            // instead of 4, and a negative left padding of 4 moves its content left.
            if (icon.Equals("\uE76D"))
            {
                HeightRequest = 32;
                WidthRequest = 32;
                Stroke = Colors.Transparent;
                roundRectangle.CornerRadius = 70;
                VerticalOptions = LayoutOptions.Center;
                Padding = new Thickness(-4, 0, 0, 0);
            }

            StrokeShape = roundRectangle;

            Content = grid;
            // Only this constructor registers the icon as a keyboard listener.
            this.AddKeyboardListener(this);
            PropertyChanging += MaterialButton_PropertyChanging;
        }

        /// <summary>
        /// Required by IKeyboardListener; key events received here change nothing.
        /// </summary>
        public void OnKeyDown(KeyEventArgs args)
        {
        }

        public void OnKeyUp(KeyEventArgs args)
        {
        }

        /// <summary>
        /// Builds a 184-unit wide row of an 18-point glyph and a 16-point Roboto name. With
        /// isIconFirst, the glyph comes first with 16 units of left padding and the name follows
        /// with 12; otherwise the name comes first with its default padding of 8 and the glyph
        /// follows.
        /// </summary>
        public ToolbarButtonIcon(string icon, string name, bool isIconFirst)
        {
            this.ApplyDynamicStyles();
            Grid grid = new Grid { HeightRequest = 40, WidthRequest = 184 };
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            HorizontalStackLayout layout = new HorizontalStackLayout();

            Label label = new Label()
            {
                FontSize = 18,
                FontAutoScalingEnabled = false,
                HeightRequest = 18,
                TextColor = this.ToolbarIconTextColor,
                FontFamily = "MauiMaterialAssets",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                Text = icon,
            };
            IconLabel = label;

            // Its width comes from ToolbarConstants.ToolBarButtonIconLabelWidthRequest, which is
            // 143, leaving 41 of the grid's 184 units for the glyph and its padding.
            iconNameLabel = new Label()
            {
                FontSize = 16,
                FontAutoScalingEnabled = false,
                FontFamily = "Roboto",
                TextColor = this.ToolbarIconTextColor,
                WidthRequest = ToolbarConstants.ToolBarButtonIconLabelWidthRequest,
                Padding = new Thickness(8, 0, 0, 0),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HeightRequest = 40,
                Text = name
            };

            if (IconLabel != null)
            {
                if (isIconFirst)
                {
                    this.iconNameLabel.Padding = new Thickness(12, 0, 0, 0);
                    this.IconLabel.Padding = new Thickness(16, 0, 0, 0);
                    layout.Children.Add(this.IconLabel);
                    layout.Children.Add(this.iconNameLabel);
                }
                else
                {
                    layout.Children.Add(this.iconNameLabel);
                    layout.Children.Add(this.IconLabel);
                }
            }
            grid.Children.Add(layout);
            HeightRequest = 40;

            RoundRectangle roundRectangle = new RoundRectangle();
            roundRectangle.CornerRadius = 4;
            Stroke = Brush.Transparent;
            StrokeShape = roundRectangle;

            Content = grid;
            PropertyChanging += MaterialButton_PropertyChanging;
        }

        /// <summary>
        /// Builds a 60-unit wide button: a 24-point glyph in a 40-unit box followed by a 16-unit
        /// drop-down glyph, so the two take 56 of the 60 units.
        /// </summary>
        public ToolbarButtonIcon(string icon, string dropDownIcon)
        {
            this.ApplyDynamicStyles();
            Grid grid = new Grid { HeightRequest = 40, WidthRequest = 60 };
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            HorizontalStackLayout horizontalLayout = new HorizontalStackLayout();

            this.IconLabel = new Label()
            {
                FontSize = 24,
                FontAutoScalingEnabled = false,
                HeightRequest = 40,
                WidthRequest = 40,
                Padding = new Thickness(8, 8, 0, 8),
                TextColor = this.ToolbarIconTextColor,
                FontFamily = "MauiMaterialAssets",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Text = icon,
            };

            this.iconNameLabel = new Label()
            {
                HeightRequest = 16,
                WidthRequest = 16,
                FontAutoScalingEnabled = false,
                TextColor = this.ToolbarIconTextColor,
                Padding = new Thickness(0, 0, 0, 0),
                FontFamily = "MauiMaterialAssets",
                VerticalOptions = LayoutOptions.Center,
                Text = dropDownIcon,
            };

            horizontalLayout.Children.Add(this.IconLabel);
            horizontalLayout.Children.Add(this.iconNameLabel);
            grid.Children.Add(horizontalLayout);
            HeightRequest = 40;

            RoundRectangle roundRectangle = new RoundRectangle();
            roundRectangle.CornerRadius = 4;
            Stroke = Brush.Transparent;
            StrokeShape = roundRectangle;

            Content = grid;
            PropertyChanging += MaterialButton_PropertyChanging;
        }

        #endregion

        #region Methods

        /// <summary>
        /// PropertyChanging fires before the new value is stored, so IsEnabled and IsFocused still
        /// hold their old values here. An enabled button that is changing is therefore being
        /// disabled and gets half opacity, a disabled one is being enabled and returns to full
        /// opacity, and a focused one is losing focus.
        /// </summary>
        private void MaterialButton_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Button.IsEnabled):
                    if (IsEnabled)
                        ApplyDisabledStyle();
                    else
                        ApplyNormalStyle();
                    break;

                case nameof(Button.IsFocused):
                    if (IsFocused)
                        ApplyNormalStyle();
                    break;
            }
        }

        private void ApplyNormalStyle()
        {
            // The reset to full opacity is queued through DispatcherUtils.Dispatch, while the
            // disabled style below is applied directly.
            DispatcherUtils.Dispatch(this, () =>
            {
                BackgroundColor = Colors.Transparent;
                Opacity = 1;
            });
        }

        private void ApplyDisabledStyle()
        {
            BackgroundColor = Colors.Transparent;
            Opacity = 0.5;
        }

        void ApplyDynamicStyles()
        {
            this.InitializeThemeResources("SfPdfViewerTheme");
        }

        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Binds the text color property to the theme's toolbar icon color resource, so it
            // follows the active theme from then on.
            SetDynamicResource(ToolbarIconTextColorProperty, "SfPdfViewerToolbarIconColor");
        }

        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion

    }
}
