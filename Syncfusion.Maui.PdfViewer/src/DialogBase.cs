/*
 * Provides the base dialog shown over a semi-transparent backdrop. The scroll view is the Content,
 * and it holds a rounded border, which holds a grid with three Auto rows: row 0 is the header with
 * the title and close button, row 1 is the body, and row 2 is the footer. Subclasses fill rows 1
 * and 2 through AddBody and AddFooterOptions, each of which replaces what was in its row. They can
 * also override CreateDialog and OnClose. Close runs OnClose and then raises CloseRequested, but
 * it does not remove the view. IsOpen reflects only whether the view has a parent. The dialog
 * registers itself as a keyboard listener, but its key handlers are empty.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The base of the dialogs with a title, a close button, a body and footer options.
    /// </summary>
    internal class DialogBase : SemiTransparentBackgroundView, IKeyboardListener
    {
        #region Fields

        /// <summary>
        /// CreateTitle copies this value into the label during construction. Later changes go
        /// through the Title setter.
        /// </summary>
        private string m_title = "Title";
        /// <summary>
        /// This color is read only while the constructor builds the border and the grid. Setting
        /// NormalBackgroundColor afterwards does not recolor views that already exist.
        /// </summary>
        private Color m_normalBackgroundColor = Color.FromArgb("#F3EDF7");
        /// <summary>
        /// Field initializers run before the constructor body, so this radius is ready when
        /// CreateBackground applies it.
        /// </summary>
        private CornerRadius CornerRadius = new CornerRadius(28);

        #endregion

        #region Properties

        internal Label TitleLabel { get; set; }

        internal Grid Dialog { get; set; }

        /// <summary>
        /// Gets a value indicating whether the dialog is open.
        /// </summary>
        internal bool IsOpen
        {
            get
            {
                // True whenever the view is attached anywhere, regardless of IsVisible.
                return Parent != null;
            }
        }

        /// <summary>
        /// This property is static, so one value is shared by every dialog. Nothing in this class
        /// sets it.
        /// </summary>
        internal static bool IsAnyDialogOpen { get; set; }

        internal Color NormalBackgroundColor
        {
            get
            {
                return m_normalBackgroundColor;
            }
            set
            {
                m_normalBackgroundColor = value;
            }
        }

        internal string Title
        {
            get => m_title;
            set
            {
                m_title = value;
                // TitleLabel is null only if an overriding CreateDialog skips the header. In that
                // case the title is just stored.
                if (TitleLabel != null)
                {
                    TitleLabel.Text = value;
                    SfPdfViewerExtensions.SetAccessibility(TitleLabel, "", "", SemanticHeadingLevel.None);
                }
            }
        }

        internal Border BackgroundContent { get; set; }

        internal ScrollView MainContent { get; set; }

        internal Button CloseButton { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the dialog requests to be closed.
        /// </summary>
        internal event EventHandler<EventArgs> CloseRequested;

        #endregion

        #region Constructor

        /// <summary>
        /// BackgroundContent must exist before CreateScrollView, because the scroll view takes it
        /// as content.
        /// </summary>
        internal DialogBase()
        {
            BackgroundContent = CreateBackground();
            MainContent = CreateScrollView();
            Content = MainContent;
            // Registers this view for key events. OnKeyDown and OnKeyUp do nothing.
            this.AddKeyboardListener(this);
        }

        #endregion

        #region Methods

        protected override void OnParentChanged()
        {
            base.OnParentChanged();
            if (Parent != null)
            {
                // Requests focus as soon as the view is attached, which is the same moment IsOpen
                // becomes true.
                Focus();
            }
        }

        private ScrollView CreateScrollView()
        {
            ScrollView scrollView = new ScrollView
            {
                Orientation = ScrollOrientation.Both,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never
            };
            scrollView.Content = BackgroundContent;
            return scrollView;
        }

        private Border CreateBackground()
        {
            Border background = new Border
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            background.StrokeShape = new RoundRectangle { CornerRadius = CornerRadius };
            background.BackgroundColor = NormalBackgroundColor;
            // CreateDialog is virtual and runs inside DialogBase's constructor. An override
            // therefore executes before the derived class's constructor body.
            CreateDialog();
            // CreateDialog already added row 0, so these two calls give the grid rows 0 to 2 for
            // header, body and footer. If an override leaves Dialog null, they are skipped.
            Dialog?.AddRowDefinition(new RowDefinition { Height = GridLength.Auto });
            Dialog?.AddRowDefinition(new RowDefinition { Height = GridLength.Auto });
            background.Content = Dialog;
            return background;
        }

        /// <summary>
        /// Creates the grid of the dialog with its header.
        /// </summary>
        internal virtual void CreateDialog()
        {
            Grid dialog = new Grid();
            dialog.HorizontalOptions = LayoutOptions.Center;
            dialog.VerticalOptions = LayoutOptions.Center;
            dialog.Padding = new Thickness(24);
            dialog.BackgroundColor = NormalBackgroundColor;
            Dialog = dialog;
            Dialog?.AddRowDefinition(new RowDefinition { Height = GridLength.Auto });
            Grid header = CreateHeader();
            Grid.SetRow(header, 0);
            Dialog?.Children.Add(header);
        }

        private Grid CreateHeader()
        {
            Grid header = new Grid();
            // The header has one cell. The title is aligned to Start and the close button to End.
            // The negative margins pull the header 10 units up and the button 8 units right, into
            // the grid's 24-unit padding.
            header.Margin = new Thickness(0, -10, 0, 0);
            CreateTitle();
            header.Children.Add(TitleLabel);
            CloseButton = CreateCloseButton();
            CloseButton.Clicked += CloseButton_Clicked;
            CloseButton.Margin = new Thickness(0, 0, -8, 0);
            SfPdfViewerExtensions.SetAccessibility(CloseButton, "Close", "", SemanticHeadingLevel.None);
            header.Children.Add(CloseButton);
            return header;
        }

        private void CloseButton_Clicked(object sender, EventArgs e)
        {
            ResetButtonStyleOnClose(sender);
            Close();
        }

        private void CreateTitle()
        {
            TitleLabel = new Label
            {
                Text = Title,
                FontAutoScalingEnabled = false,
                HorizontalOptions = LayoutOptions.Start,
                FontSize = 24,
                TextColor = Color.FromArgb("#1C1B1F"),
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.TailTruncation
            };
        }

        private Button CreateCloseButton()
        {
            Button closeButton = new MaterialIconButton
            {
                Text = "\uE70B",
                FontAutoScalingEnabled = false,
                HorizontalOptions = LayoutOptions.End,
                FontSize = 24,
                TextColor = Color.FromArgb("#49454F")
            };
            SfPdfViewerExtensions.SetAccessibility(closeButton, "Close", "", SemanticHeadingLevel.None);
            return closeButton;
        }

        /// <summary>
        /// Removes the first child placed in the given row.
        /// </summary>
        internal void RemoveChildAtRow(int rowIndex)
        {
            if (Dialog != null)
            {
                // Only the first child in the row is removed. The break exits the loop right after
                // Remove, so the collection is not enumerated again after being modified.
                foreach (View child in Dialog.Children)
                {
                    if (Grid.GetRow(child) == rowIndex)
                    {
                        Dialog.Remove(child);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the body of the dialog.
        /// </summary>
        internal virtual void AddBody(View view)
        {
            if (view != null)
            {
                // A null view is ignored entirely. If Dialog is null, the margin is still set but
                // the view is not placed anywhere.
                view.Margin = new Thickness(0, 10, 0, 4);
                if (Dialog != null)
                {
                    // Clears any earlier body first, so repeated calls leave a single view in row
                    // 1.
                    RemoveChildAtRow(1);
                    Grid.SetRow(view, 1);
                    Dialog.Children.Add(view);
                }
            }
        }

        /// <summary>
        /// Sets the footer buttons of the dialog.
        /// </summary>
        internal virtual void AddFooterOptions(List<Button> buttons, Thickness extraMargin = default)
        {
            HorizontalStackLayout footer = new HorizontalStackLayout();
            footer.HorizontalOptions = LayoutOptions.End;
            // The top margin is always 24 plus extraMargin.Top. For example, an extraMargin of (0,
            // 8, 0, 0) gives a top margin of 32.
            footer.Margin = new Thickness(extraMargin.Left, 24 + extraMargin.Top, extraMargin.Right, extraMargin.Bottom);
            footer.Spacing = 8;
            // The buttons keep their list order and are right-aligned with 8 units between them.
            // The list must not be null, since its Count is read. An empty list still replaces row
            // 2 with an empty footer.
            for (int index = 0; index < buttons.Count; index++)
            {
                footer.Children.Add(buttons[index]);
            }
            if (Dialog != null)
            {
                RemoveChildAtRow(2);
                Grid.SetRow(footer, 2);
                Dialog.Children.Add(footer);
            }
        }

        protected void ResetButtonStyleOnClose(object button)
        {
            if (button is MaterialButton materialButton)
            {
                materialButton.ResetStyleOnDisappearing();
            }
        }

        protected virtual void OnClose()
        {
        }

        protected internal void Close()
        {
            // The subclass hook runs before listeners hear CloseRequested, so any state it changes
            // is already visible to them.
            OnClose();
            CloseRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Creates a text button for the footer.
        /// </summary>
        internal Button CreateTextButton(string text)
        {
            // The button uses the "MauiMaterialAssets" font at size 14. Callers pass the result to
            // AddFooterOptions.
            Button textButton = new MaterialTextButton
            {
                Text = text,
                FontSize = 14,
                FontFamily = "MauiMaterialAssets"
            };
            SfPdfViewerExtensions.SetAccessibility(textButton, "", "", SemanticHeadingLevel.None);
            return textButton;
        }

        /// <summary>
        /// The key handlers are intentionally empty. The dialog registers as a listener in its
        /// constructor but reacts to no keys.
        /// </summary>
        public void OnKeyDown(KeyEventArgs args)
        {
        }

        public void OnKeyUp(KeyEventArgs args)
        {
        }

        #endregion
    }
}
