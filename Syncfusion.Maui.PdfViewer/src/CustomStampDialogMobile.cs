/*
 * Builds a full-screen custom stamp editor: a 64-unit top bar with two icon buttons sits above the
 * stamp layout that CustomStampDialogLayout builds, and both are wrapped in a scroll view.
 * Visibility drives the editor's lifecycle: when it is shown, the layout's entry gets focus after
 * a short delay, and when it is hidden, the layout is reset through InitializeDialog. The apply
 * button passes the layout's current border and label to CustomStampCreated subscribers. The back
 * button hides this view and shows the viewer's stamp view dialog again. Theme colors live in
 * bindable properties that OnControlThemeChanged fills from dynamic resource keys.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// A dialog that lets the user create a custom stamp on mobile platforms.
    /// </summary>
    internal class CustomStampDialogMobile : ContentView, IThemeElement
    {
        #region Fields

        /// <summary>
        /// Owning viewer. Every use is null-checked. Both buttons use it to set AnnotationMode to
        /// None, and the back button also uses it to raise the disappearing notification and to
        /// reach StampViewDialogMobile.
        /// </summary>
        private SfPdfViewer pdfViewer;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the dialog is added in the view.
        /// </summary>
        internal bool IsAddedInView { get; set; }

        /// <summary>
        /// Gets or sets the layout that holds the custom stamp content.
        /// </summary>
        internal CustomStampDialogLayout customStampDialogLayout { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a custom stamp is created.
        /// </summary>
        internal event EventHandler<CustomStampEventArgs> CustomStampCreated;

        #endregion

        #region Constructor

        /// <summary>
        /// The order matters. Theme resources are initialized before BuildGrid reads the color
        /// properties, and the layout is created before BuildGrid calls its BuildStampLayout.
        /// </summary>
        internal CustomStampDialogMobile(SfPdfViewer pdfviewer)
        {
            ApplyDynamicStyles();
            // The layout receives this view, so it is created after theme initialization and
            // before any content is built.
            customStampDialogLayout = new CustomStampDialogLayout(this);
            Background = Colors.White;
            pdfViewer = pdfviewer;
            BuildGrid();
            // The handler is subscribed only after the content exists, so its calls into the
            // layout always find a built layout.
            PropertyChanged += StampDialogPropertyChanged;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Focuses the entry when the dialog is shown and resets it when hidden.
        /// </summary>
        private async void StampDialogPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsVisible changes are handled here. The string must match the MAUI property
            // name exactly, or neither branch ever runs.
            if (e.PropertyName == "IsVisible" && IsVisible)
            {
                // Waits 250 ms after the view becomes visible before focusing the entry. Focus is
                // therefore requested only after that delay, not at the moment IsVisible flips.
                await Task.Delay(250);
                customStampDialogLayout.CustomEntry?.Focus();
            }
            else if (e.PropertyName == "IsVisible" && !IsVisible)
            {
                // Any hide resets the layout through InitializeDialog, including the back button's
                // IsVisible = false. The next time the editor is shown, it starts from the
                // layout's initial state.
                customStampDialogLayout.InitializeDialog();
            }
        }

        /// <summary>
        /// Builds the content of the dialog.
        /// </summary>
        private void BuildGrid()
        {
            // Both rows are Auto, so the height equals the top bar's 64 units plus whatever height
            // the stamp layout measures.
            Grid mainGrid = new Grid();
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            Grid topBar = BuildTopBar();
            Grid.SetRow(topBar, 0);
            Grid stampLayout = customStampDialogLayout.BuildStampLayout();
            Grid.SetRow(stampLayout, 1);
            mainGrid.Children.Add(topBar);
            mainGrid.Children.Add(stampLayout);

            // The scroll view scrolls both ways with its bars hidden and is centered horizontally.
            // Content taller or wider than the screen can be panned without visible scroll bars.
            ScrollView scrollView = new ScrollView
            {
                Orientation = ScrollOrientation.Both,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                Content = mainGrid
            };
            Content = scrollView;
        }

        /// <summary>
        /// Builds the top bar with the back and apply buttons.
        /// </summary>
        private Grid BuildTopBar()
        {
            // The single row is fixed at 64 units high. The background color is copied once from
            // the bindable property, so a later theme change to that property does not reach this
            // grid.
            Grid topBar = new Grid
            {
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(64) }
                },
                BackgroundColor = CustomStampDialogBackgroundColor
            };
            // The star weights 0.5, 1, 7, 1 and 0.5 add up to 10. In a 400-unit-wide bar that
            // gives columns of 20, 40, 280, 40 and 20, so the two buttons get 40-unit cells near
            // the edges.
            topBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            topBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            topBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(7, GridUnitType.Star) });
            topBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            topBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });

            // The text color is read once from the theme property. Font auto scaling is off, so
            // the icon stays at size 20.
            Button backButton = new MaterialIconButton
            {
                FontSize = 20,
                FontAutoScalingEnabled = false,
                FontAttributes = FontAttributes.Bold,
                NormalTextColor = CustomStampBackButtonTextColor,
                BorderColor = Colors.Transparent,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                BackgroundColor = Colors.Transparent,
                Text = "\uE72D"
            };
            backButton.Clicked += BackButton_Clicked;
            // Column 1 is the narrow cell on the leading side. Column 0 acts as an edge margin.
            Grid.SetColumn(backButton, 1);

            Button applyButton = new MaterialIconButton
            {
                FontSize = 20,
                FontAutoScalingEnabled = false,
                FontAttributes = FontAttributes.Bold,
                NormalTextColor = CustomStampApplyButtonTextColor,
                BorderColor = Colors.Transparent,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                BackgroundColor = Colors.Transparent,
                Text = "\uE70C"
            };
            applyButton.Clicked += ApplyButton_Clicked;
            // Column 3 mirrors the back button on the trailing side. Column 2, the wide middle
            // cell, stays empty.
            Grid.SetColumn(applyButton, 3);

            topBar.Children.Add(backButton);
            topBar.Children.Add(applyButton);
            return topBar;
        }

        /// <summary>
        /// Creates the custom stamp and raises the created event.
        /// </summary>
        private void ApplyButton_Clicked(object sender, EventArgs e)
        {
            // The viewer's annotation mode is reset before the event is raised. This handler does
            // not hide the dialog, so closing it is left to the CustomStampCreated subscribers.
            if (pdfViewer != null)
            {
                pdfViewer.AnnotationMode = AnnotationMode.None;
            }
            customStampDialogLayout.HideKeyboard();
            customStampDialogLayout.CustomEntry?.Unfocus();
            // The args carry the layout's border and label as they are at click time. They are
            // built through the two-argument constructor, so both members are set.
            CustomStampEventArgs args = new CustomStampEventArgs(customStampDialogLayout.CustomStampBorder, customStampDialogLayout.CustomStampLabel);
            // If there are no subscribers, the keyboard is still hidden and the mode reset, but
            // nothing else happens.
            CustomStampCreated?.Invoke(this, args);
        }

        /// <summary>
        /// Closes the dialog and returns to the stamp view.
        /// </summary>
        private void BackButton_Clicked(object sender, EventArgs e)
        {
            if (pdfViewer != null)
            {
                pdfViewer.AnnotationMode = AnnotationMode.None;
            }
            customStampDialogLayout.HideKeyboard();
            customStampDialogLayout.CustomEntry?.Unfocus();
            // The viewer is notified before the view is hidden, while the dialog is still visible.
            pdfViewer?.OnCustomStampModalViewDisappearing(EventArgs.Empty);
            // Setting IsVisible to false fires StampDialogPropertyChanged, which resets the layout
            // through InitializeDialog.
            IsVisible = false;
            if (pdfViewer != null && pdfViewer.StampViewDialogMobile != null)
            {
                // Brings back the stamp view dialog this editor was opened over, if the viewer has
                // one.
                pdfViewer.StampViewDialogMobile.IsVisible = true;
            }
        }

        #endregion

        #region Theme

        /// <summary>
        /// These five color properties are read through GetValue. Each returns its bindable
        /// property's default until a dynamic resource supplies a value.
        /// </summary>
        internal Color CustomStampDialogBackgroundColor
        {
            get => (Color)GetValue(CustomStampDialogBackgroundColorProperty);
            set => SetValue(CustomStampDialogBackgroundColorProperty, value);
        }

        internal Color CustomStampBackButtonTextColor
        {
            get => (Color)GetValue(CustomStampBackButtonTextColorProperty);
            set => SetValue(CustomStampBackButtonTextColorProperty, value);
        }

        internal Color CustomStampApplyButtonTextColor
        {
            get => (Color)GetValue(CustomStampApplyButtonTextColorProperty);
            set => SetValue(CustomStampApplyButtonTextColorProperty, value);
        }

        internal Color CustomStampDialogLayoutCustomEntryTextColor
        {
            get => (Color)GetValue(CustomStampDialogLayoutCustomEntryTextColorProperty);
            set => SetValue(CustomStampDialogLayoutCustomEntryTextColorProperty, value);
        }

        internal Color CustomStampDialogLayoutSelectedColorButtonHighlightColor
        {
            get => (Color)GetValue(CustomStampDialogLayoutSelectedColorButtonHighlightColorProperty);
            set => SetValue(CustomStampDialogLayoutSelectedColorButtonHighlightColorProperty, value);
        }

        /// <summary>
        /// Initializes the theme resources.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            // Registers this element with the theme resources under the "SfPdfViewerTheme" key.
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <inheritdoc/>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Maps each bindable property to its resource key. Once the properties are set as
            // dynamic resources, they follow changes to those keys. The two layout-related
            // properties are not read in this class.
            SetDynamicResource(CustomStampDialogBackgroundColorProperty, "SfPdfViewerCustomStampDialogBackgroundColor");
            SetDynamicResource(CustomStampBackButtonTextColorProperty, "SfPdfViewerCustomStampBackButtonTextColor");
            SetDynamicResource(CustomStampApplyButtonTextColorProperty, "SfPdfViewerCustomStampApplyButtonTextColor");
            SetDynamicResource(CustomStampDialogLayoutCustomEntryTextColorProperty, "SfPdfViewerCustomStampDialogTextColor");
            SetDynamicResource(CustomStampDialogLayoutSelectedColorButtonHighlightColorProperty, "SfPdfViewerCustomStampSelectedColorButtonHighlightColor");
        }

        /// <inheritdoc/>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        /// <summary>
        /// The default color applies until a dynamic resource supplies a value.
        /// </summary>
        private static readonly BindableProperty CustomStampDialogBackgroundColorProperty =
            BindableProperty.Create("CustomStampDialogBackgroundColor", typeof(Color), typeof(CustomStampDialogMobile), Color.FromArgb("#FFFFFF"), BindingMode.OneWay);

        private static readonly BindableProperty CustomStampApplyButtonTextColorProperty =
            BindableProperty.Create("CustomStampApplyButtonTextColor", typeof(Color), typeof(CustomStampDialogMobile), Color.FromArgb("#49454F"), BindingMode.OneWay);

        private static readonly BindableProperty CustomStampBackButtonTextColorProperty =
            BindableProperty.Create("CustomStampBackButtonTextColor", typeof(Color), typeof(CustomStampDialogMobile), Color.FromArgb("#49454F"), BindingMode.OneWay);

        private static readonly BindableProperty CustomStampDialogLayoutCustomEntryTextColorProperty =
            BindableProperty.Create("CustomStampDialogLayoutCustomEntryTextColor", typeof(Color), typeof(CustomStampDialogMobile), Color.FromArgb("#49454F"), BindingMode.OneWay);

        private static readonly BindableProperty CustomStampDialogLayoutSelectedColorButtonHighlightColorProperty =
            BindableProperty.Create("CustomStampDialogLayoutSelectedColorButtonHighlightColor", typeof(Color), typeof(CustomStampDialogMobile), Color.FromArgb("#49454F"), BindingMode.OneWay);

        #endregion
    }
}
