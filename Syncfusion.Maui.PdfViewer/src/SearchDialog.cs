using Syncfusion.Pdf;
using System;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Themes;
using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Floating find panel. Holds the current search text and the latest result, and turns them
    /// into the "current / total" status, the enabled state of previous and next, and the
    /// no-matches notices.
    /// </summary>
    internal class SearchDialog : ContentView, IThemeElement
    {
        #region Fields
        
        private static readonly BindableProperty SearchDialogBackgroundColorProperty =
            BindableProperty.Create(nameof(SearchDialogBackgroundColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#EEE8F4"));

        private static readonly BindableProperty SearchDialogTitleTextColorProperty =
            BindableProperty.Create(nameof(SearchDialogTitleTextColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#1C1B1F"));

        private static readonly BindableProperty SearchDialogTextEntryNormalColorProperty =
            BindableProperty.Create(nameof(SearchDialogTextEntryNormalColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#79747E"));

        private static readonly BindableProperty SearchDialogTextEntryFocusedColorProperty =
            BindableProperty.Create(nameof(SearchDialogTextEntryFocusedColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#6750A4"));

        private static readonly BindableProperty SearchDialogCheckboxUncheckedColorProperty =
            BindableProperty.Create(nameof(SearchDialogCheckboxUncheckedColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#49454F"));

        private static readonly BindableProperty SearchDialogTextEntryTextColorProperty =
            BindableProperty.Create(nameof(SearchDialogTextEntryTextColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#49454F"));

        private static readonly BindableProperty SearchDialogErrorTextColorProperty =
            BindableProperty.Create(nameof(SearchDialogErrorTextColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#B3261E"));

        private static readonly BindableProperty SearchDialogCloseButtonTextColorProperty =
            BindableProperty.Create(nameof(SearchDialogCloseButtonTextColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#49454F"));

        private static readonly BindableProperty SearchDialogClearButtonTextColorProperty =
            BindableProperty.Create(nameof(SearchDialogClearButtonTextColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#49454F"));

        private static readonly BindableProperty SearchDialogSearchButtonTextColorProperty =
            BindableProperty.Create(nameof(SearchDialogSearchButtonTextColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#49454F"));

        private static readonly BindableProperty SearchDialogPreviousSearchButtonTextColorProperty =
            BindableProperty.Create(nameof(SearchDialogPreviousSearchButtonTextColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#49454F"));

        private static readonly BindableProperty SearchDialogNextSearchButtonTextColorProperty =
            BindableProperty.Create(nameof(SearchDialogNextSearchButtonTextColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#49454F"));

        private static readonly BindableProperty SearchDialogSearchButtonDisabledTextColorProperty =
            BindableProperty.Create("SearchDialogPreviousSearchButtonDisabledTextColor", typeof(Color), typeof(SearchDialog), Color.FromArgb("#1C1B1F61"));

        private static readonly BindableProperty SearchDialogMatchCaseLabelTextColorProperty =
            BindableProperty.Create(nameof(SearchDialogMatchCaseLabelTextColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#49454F"));

        private static readonly BindableProperty SearchDialogStatusLabelTextColorProperty =
            BindableProperty.Create(nameof(SearchDialogStatusLabelTextColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#49454F"));

        private static readonly BindableProperty SearchDialogSeparatorRectangleColorProperty =
            BindableProperty.Create(nameof(SearchDialogSeparatorRectangleColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#CAC4D0"));

        private static readonly BindableProperty SearchDialogSearchBusyIndicatorColorProperty =
            BindableProperty.Create(nameof(SearchDialogSearchBusyIndicatorColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#6750A4"));

        private static readonly BindableProperty SearchDialogSearchBusyIndicatorBackgroundColorProperty =
            BindableProperty.Create(nameof(SearchDialogSearchBusyIndicatorBackgroundColor), typeof(Color), typeof(SearchDialog), Color.FromArgb("#F3EDF7"));

        #endregion

        #region Fields

        Grid searchGrid;

        Border searchDialogBorder;

        string NoMatchesFoundText = SfPdfViewerResources.GetLocalizedString("NoMatchesWereFoundToastMessage") ?? "No matches were found.";

        string NoMoreMatchesFoundText = SfPdfViewerResources.GetLocalizedString("NoMoreMatchesWereFoundToastMessage") ?? "No more matches were found.";

        MaterialIconButton closeButton;

        MaterialIconButton clearButton;

        Rectangle separator;

        Grid searchLayoutGrid;

        MaterialIconButton searchButton;

        MaterialIconButton nextSearchButton;

        SfCheckBox searchCheckBox;

        Label errorTextLabel;

        internal event EventHandler? NoMatchesFound;

        Grid bodyGrid;

        ActivityIndicator searchBusyIndicator;

        Label searchStatusLabel;

        bool isMatchCase = false;

        TextSearchResult? SearchResult;

        MaterialIconButton previousSearchButton;

        #endregion

        #region Property

        /// <summary>
        /// Gets or sets the entry which used for searching text in document.
        /// </summary>
        public CustomizedEntry TextEntry { get; set; }

        /// <summary>
        /// Gets the textbox which holds the entry.
        /// </summary>
        public SfTextInputLayout TextBox { get; private set; }

        /// <summary>
        /// Gets the current search text.
        /// </summary>
        public string currentSearchText { get; private set; }

        /// <summary>
        /// Gets or sets the helper class in which search operations are triggered.
        /// </summary>
        public SfPdfViewer SearchHelper { get; set; }

        /// <summary>
        /// Gets the horizontal stack layout which show the search result.
        /// </summary>
        public HorizontalStackLayout SearchView { get; set; }

        /// <summary>
        /// Gets the search count label.
        /// </summary>
        public Label SearchCount { get; set; }

        /// <summary>
        /// Gets or sets the command which is used to go in search result's next page.
        /// </summary>
        public Command GoToNextMatchCommand { get; set; }

        /// <summary>
        /// Gets or sets the command which is used to go in search result's previous page.
        /// </summary>
        public Command GoToPreviousMatchCommand { get; set; }

        /// <summary>
        /// Gets or sets the command which holds the search operation.
        /// </summary>
        public Command SearchCommand { get; private set; }

        /// <summary>
        /// Gets or sets the command which holds the clear text operation.
        /// </summary>
        public Command ClearTextCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether match case should be considered by default while searching text.
        /// </summary>
        public bool IsMatchCase
        {
            get
            {
                return isMatchCase;
            }
            set
            {
                // Changing match case empties currentSearchText, so the next SearchText counts as
                // new text and searches again instead of stepping to the next match. Setting the
                // same value still raises PropertyChanged, which keeps the two-way checkbox
                // binding in step.
                if (isMatchCase != value)
                {
                    isMatchCase = value;
                    currentSearchText = "";
                    if (errorTextLabel != null)
                    {
                        errorTextLabel.Text = "";
                        errorTextLabel.IsVisible = false;
                    }
                    if (TextEntry != null)
                        SearchText(TextEntry.Text);
                }
                OnPropertyChanged(nameof(IsMatchCase));
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes new instance of <see cref="SearchDialog"/> class.
        /// </summary>
        public SearchDialog()
        {
            // Apply dynamic resource based on the theme
            ApplyDynamicStyles();

            // Theme resources are set up before the controls are built. The colour values are read
            // once while the controls are being created. A later theme change updates the bindable
            // properties, but not the colours already copied into the controls.
            InitializeComponent();

            CreateButtonIconStyle();

            WidthRequest = 437;

            // Content is set only after InitializeComponent has created the border.
            Content = searchDialogBorder;

            if (closeButton != null)
                closeButton.Clicked += CloseButton_Clicked;

            SearchCommand = new Command(SearchText);

            ClearTextCommand = new Command(ClearText);

            // Previous and next can run only when the result holds more than one match. A single
            // match has nowhere to move to.
            GoToPreviousMatchCommand = new Command(GoToPreviousMatch, () => { return SearchResult != null && SearchResult.TotalMatchesCount > 1; });

            GoToNextMatchCommand = new Command(GoToNextMatch, () => { return SearchResult != null && SearchResult.TotalMatchesCount > 1; });

            if (searchButton != null)
                searchButton.Command = SearchCommand;
                
            if (clearButton != null)
                clearButton.Command = ClearTextCommand;

            if (previousSearchButton != null)
                previousSearchButton.Command = GoToPreviousMatchCommand;

            if (nextSearchButton != null)
                nextSearchButton.Command = GoToNextMatchCommand;

            // The entry handlers are hooked after InitializeComponent has created TextEntry.
            // Calling OnInitialized earlier would find TextEntry null and attach nothing.
            OnInitialized();

            this.PropertyChanged += SearchDialog_PropertyChanged;
        }

        private void SearchDialog_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsVisible))
            {
                if (this.IsVisible)
                {
                    // Focus is put off by 100 ms after the panel becomes visible, presumably so
                    // that the entry can take focus once it is shown. Removing the delay may leave
                    // the keyboard hidden.
                    this.Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(100);
                        this.TextEntry?.Focus();
                    });
                }
            }
        }
        #endregion

        #region Internal properties

        /// <summary>
        /// Gets or sets the color for the rectangle that separates the search actions in the search dialog.
        /// </summary>
        internal Color SearchDialogSeparatorRectangleColor
        {
            get => (Color)GetValue(SearchDialogSeparatorRectangleColorProperty);
            set => SetValue(SearchDialogSeparatorRectangleColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the color of the busy indicator shown while searching for text in the search dialog.
        /// </summary>
        internal Color SearchDialogSearchBusyIndicatorColor
        {
            get => (Color)GetValue(SearchDialogSearchBusyIndicatorColorProperty);
            set => SetValue(SearchDialogSearchBusyIndicatorColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color of the busy indicator shown while searching for text in the search dialog.
        /// </summary>
        internal Color SearchDialogSearchBusyIndicatorBackgroundColor
        {
            get => (Color)GetValue(SearchDialogSearchBusyIndicatorBackgroundColorProperty);
            set => SetValue(SearchDialogSearchBusyIndicatorBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color of the search dialog.
        /// </summary>
        internal Color SearchDialogBackgroundColor
        {
            get => (Color)GetValue(SearchDialogBackgroundColorProperty);
            set => SetValue(SearchDialogBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color of the title in the search dialog.
        /// </summary>
        internal Color SearchDialogTitleTextColor
        {
            get => (Color)GetValue(SearchDialogTitleTextColorProperty);
            set => SetValue(SearchDialogTitleTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color in the search dialog's text entry.
        /// </summary>
        internal Color SearchDialogTextEntryTextColor
        {
            get => (Color)GetValue(SearchDialogTextEntryTextColorProperty);
            set => SetValue(SearchDialogTextEntryTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the normal color for the search dialog's text entry when it is not focused.
        /// </summary>
        internal Color SearchDialogTextEntryNormalColor
        {
            get => (Color)GetValue(SearchDialogTextEntryNormalColorProperty);
            set => SetValue(SearchDialogTextEntryNormalColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the focused color for the search dialog's text entry when it is focused.
        /// </summary>
        internal Color SearchDialogTextEntryFocusedColor
        {
            get => (Color)GetValue(SearchDialogTextEntryFocusedColorProperty);
            set => SetValue(SearchDialogTextEntryFocusedColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the color for the unchecked state of the checkbox in the search dialog.
        /// </summary>
        internal Color SearchDialogCheckboxUncheckedColor
        {
            get => (Color)GetValue(SearchDialogCheckboxUncheckedColorProperty);
            set => SetValue(SearchDialogCheckboxUncheckedColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color for error messages in the search dialog.
        /// </summary>
        internal Color SearchDialogErrorTextColor
        {
            get => (Color)GetValue(SearchDialogErrorTextColorProperty);
            set => SetValue(SearchDialogErrorTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color of the close button in the search dialog.
        /// </summary>
        internal Color SearchDialogCloseButtonTextColor
        {
            get => (Color)GetValue(SearchDialogCloseButtonTextColorProperty);
            set => SetValue(SearchDialogCloseButtonTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color of the clear button in the search dialog.
        /// </summary>
        internal Color SearchDialogClearButtonTextColor
        {
            get => (Color)GetValue(SearchDialogClearButtonTextColorProperty);
            set => SetValue(SearchDialogClearButtonTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color of the search button in the search dialog.
        /// </summary>
        internal Color SearchDialogSearchButtonTextColor
        {
            get => (Color)GetValue(SearchDialogSearchButtonTextColorProperty);
            set => SetValue(SearchDialogSearchButtonTextColorProperty, value);
        }
        /// <summary>
        /// Gets or sets the text color of the previous search button in the search dialog.
        /// </summary>
        internal Color SearchDialogPreviousSearchButtonTextColor
        {
            get => (Color)GetValue(SearchDialogPreviousSearchButtonTextColorProperty);
            set => SetValue(SearchDialogPreviousSearchButtonTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color of the next search button in the search dialog.
        /// </summary>
        internal Color SearchDialogNextSearchButtonTextColor
        {
            get => (Color)GetValue(SearchDialogNextSearchButtonTextColorProperty);
            set => SetValue(SearchDialogNextSearchButtonTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color of the search buttons in the search dialog when they are disabled.
        /// </summary>
        internal Color SearchDialogSearchButtonDisabledTextColor
        {
            get => (Color)GetValue(SearchDialogSearchButtonDisabledTextColorProperty);
            set => SetValue(SearchDialogSearchButtonDisabledTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color for the match case label in the search dialog.
        /// </summary>
        internal Color SearchDialogMatchCaseLabelTextColor
        {
            get => (Color)GetValue(SearchDialogMatchCaseLabelTextColorProperty);
            set => SetValue(SearchDialogMatchCaseLabelTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color for the status label in the search dialog.
        /// </summary>
        internal Color SearchDialogStatusLabelTextColor
        {
            get => (Color)GetValue(SearchDialogStatusLabelTextColorProperty);
            set => SetValue(SearchDialogStatusLabelTextColorProperty, value);
        }

        #endregion

        #region Methods

        void ClearText()
        {
            // While the entry is empty, these predicates decide enabled state by whether the
            // button exists, not by the result. Because the buttons are assigned fresh command
            // objects, any earlier command reference held elsewhere is left stale.
            GoToPreviousMatchCommand = new Command(GoToPreviousMatch, () => { return previousSearchButton == null; });

            GoToNextMatchCommand = new Command(GoToNextMatch, () => { return nextSearchButton == null; });

            if (previousSearchButton != null)
                previousSearchButton.Command = GoToPreviousMatchCommand;

            if (nextSearchButton != null)
                nextSearchButton.Command = GoToNextMatchCommand;

            GoToPreviousMatchCommand.ChangeCanExecute();

            GoToNextMatchCommand.ChangeCanExecute();

            if (TextEntry != null)
                TextEntry.Text = "";

            // Focus is put off again after clearing so that the entry keeps the caret once the
            // text reset has been applied.
            this.Dispatcher.Dispatch(async () =>
            {
                await Task.Delay(100);
                this.TextEntry?.Focus();
            });

            if (searchStatusLabel != null)
            {
                searchStatusLabel.Text = "";
            }
        }

        void SearchText()
        {
            if (errorTextLabel != null)
            {
                errorTextLabel.IsVisible = false;
            }

            if (TextEntry?.Text != null)
            {
                SearchText(TextEntry.Text);
            }
        }

        internal async void NotifyNoMatchesFound()
        {
            // Notify that no matches are found
#if ANDROID
            if (SystemServicesHelper.IsScreenReaderOn())
            {
                // Index 0 or index total-1 means navigation hit an end of the result list, so "no
                // more matches" is announced. Any other index gets "no matches". When there are no
                // matches, total-1 is -1, so the index test then depends on what CurrentMatchIndex
                // holds.
                if (SearchResult != null && (SearchResult.CurrentMatchIndex == 0 || SearchResult.CurrentMatchIndex == SearchResult.TotalMatchesCount - 1))
                    SemanticScreenReader.Default?.Announce(NoMoreMatchesFoundText);
                else
                    SemanticScreenReader.Default?.Announce(NoMatchesFoundText);

                // Add a delay to give time for the annoucement to complete.
                await Task.Delay(1000);
            }
#endif

            DispatcherUtils.Dispatch(this, () =>
            {
                if (TextBox != null)
                {
                    TextBox.HasError = true;

                    if (errorTextLabel != null)
                    {
                        // The label text is chosen from the total count. The screen reader text is
                        // chosen from the index, so the two messages can differ.
                        if (SearchResult != null && SearchResult.TotalMatchesCount != 0)
                            errorTextLabel.Text = NoMoreMatchesFoundText;
                        else
                        {
                            errorTextLabel.Text = NoMatchesFoundText;
                        }
                        errorTextLabel.IsVisible = true;
                    }

                    // The status stays visible when the current match is at either end, so the "n
                    // / total" count remains on screen next to the "no more matches" error.
                    if (SearchResult == null || (SearchResult.CurrentMatchIndex != 0 && SearchResult.CurrentMatchIndex != SearchResult.TotalMatchesCount - 1))
                        HideStatus();
                }

                TextEntry?.Focus();
            });
        }

        void CloseButton_Clicked(object? sender, EventArgs e)
        {
            this.Close();
        }

        public void OnInitialized()
        {
            if (TextEntry != null)
            {
                TextEntry.TextChanged += TextEntry_TextChanged;
                TextEntry.Completed += TextEntry_Completed;
            }
        }

        void TextEntry_Completed(object? sender, EventArgs e)
        {
            if (errorTextLabel != null)
            {
                errorTextLabel.IsVisible = false;
            }
            if (sender is CustomizedEntry entry)
                SearchText(entry.Text);
        }
        /// <summary>
        /// Null or empty text is ignored. New text starts a fresh search. Submitting the same text
        /// again moves to the next match instead of searching again.
        /// </summary>
        void SearchText(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                if (currentSearchText != text)
                {
                    // currentSearchText is set only after Search returns. Search is async void, so
                    // the value changes as soon as the search has been started, not when it
                    // completes.
                    Search(text);

                    currentSearchText = text;
                }
                else
                    GoToNextMatch();
            }
        }

        void GoToNextMatch()
        {
            if (errorTextLabel != null)
            {
                errorTextLabel.IsVisible = false;
            }

            SearchResult?.GoToNextMatch();

            UpdateStatus();

            // Check search options in both directions
            // Notify if no matches are found in either case
            if (SearchResult != null && (SearchResult.CurrentMatchIndex == SearchResult.TotalMatchesCount - 1 || SearchResult.TotalMatchesCount == 0))
                NotifyNoMatchesFound();
        }

        void GoToPreviousMatch()
        {
            if (errorTextLabel != null)
            {
                errorTextLabel.IsVisible = false;
            }

            SearchResult?.GoToPreviousMatch();

            UpdateStatus();

            // Check search options in both directions
            // Notify if no matches are found in either case
            if (SearchResult != null && SearchResult.CurrentMatchIndex == 0)
                NotifyNoMatchesFound();
        }

        /// <summary>
        /// Shows the status as current index plus one over total, for example index 4 of 10 shows
        /// "5 / 10". With zero matches it shows "0 / 0" rather than "1 / 0". The values are
        /// captured before the dispatch so that the label shows this moment's numbers.
        /// </summary>
        void UpdateStatus()
        {
            if (SearchResult != null)
            {
                int currentMatch = 0;

                if ((SearchResult).TotalMatchesCount > 0)
                    currentMatch = SearchResult.CurrentMatchIndex + 1;

                int totalMatches = SearchResult.TotalMatchesCount;

                this.Dispatcher.Dispatch(() =>
                {
                    if (searchStatusLabel != null)
                    {
                        searchStatusLabel.Text = currentMatch + " / " + totalMatches;
                    }
                });
            }
        }

        void ClearStatus()
        {
            if (searchStatusLabel != null)
            {
                // The status is reset to a single space rather than an empty string, which matches
                // the initial text used in layout.
                searchStatusLabel.Text = " ";
                searchStatusLabel.IsVisible = false;
            }
        }
        /// <summary>
        /// Navigation is refreshed before the search starts, so previous and next are re-evaluated
        /// against the old result until the first progress event replaces it. The progress handler
        /// is attached before the await so that progress raised during the search is seen.
        /// </summary>
        async void Search(string text)
        {
            RefreshNavigation();

            this.Dispatcher.Dispatch(() =>
            {
                TextBox?.Unfocus();
                ShowBusyIndicator();
                ShowStatus();
            });

            TextSearchOptions searchOptions = new TextSearchOptions();

            if (IsMatchCase)
                searchOptions = TextSearchOptions.MatchCase;

            if (SearchHelper != null)
            {
                SearchHelper.TextSearchProgress += SearchHelperTextSearchProgress;

                await SearchHelper.SearchTextAsync(text, searchOptions);
            }

            this.Dispatcher.Dispatch(() => { HideBusyIndicator(); });
        }

        /// <summary>
        /// Progress handler for a running search. The result object is taken from the first page's
        /// event, and later events are expected to update that same object. On the event for the
        /// last page the handler detaches itself, so each search has to attach it again. A final
        /// count of zero raises NoMatchesFound.
        /// </summary>
        void SearchHelperTextSearchProgress(object? sender, TextSearchProgressEventArgs e)
        {
            if (e == null) return;

            int count = e.SearchResult.TotalMatchesCount;

            // Taking the result only when one page has been searched means SearchResult keeps the
            // previous search's object until the new search reports its first page.
            if (e.TotalPagesSearched == 1)
            {
                SearchResult = e.SearchResult;
            }

            // This is true only once every page has been searched. If a search ends early, the
            // handler stays attached until Clear runs.
            if (SearchHelper != null && e.TotalPagesSearched == SearchHelper.PageCount)
            {
                SearchHelper.TextSearchProgress -= SearchHelperTextSearchProgress;
                if (count == 0)
                    NoMatchesFound?.Invoke(this, EventArgs.Empty);
            }

            UpdateStatus();

            // Navigation is refreshed only when more than one match exists, because the command
            // predicates need a total above 1.
            if (count > 1)
            {
                RefreshNavigation();
            }
        }

        void RefreshNavigation()
        {
            this.Dispatcher.Dispatch(() =>
            {
                GoToNextMatchCommand.ChangeCanExecute();
                GoToPreviousMatchCommand.ChangeCanExecute();
            });
        }

        void ShowStatus()
        {
            if (searchStatusLabel != null)
            {
                searchStatusLabel.IsVisible = true;
            }
        }

        public void HideStatus()
        {
            if (searchStatusLabel != null)
                searchStatusLabel.IsVisible = false;
        }
        
        void HideBusyIndicator()
        {
            if (searchBusyIndicator != null)
            {
                searchBusyIndicator.IsRunning = false;
                searchBusyIndicator.IsVisible = false;
            }
        }

        void ShowBusyIndicator()
        {
            if (searchBusyIndicator != null)
            {
                searchBusyIndicator.IsVisible = true;
                searchBusyIndicator.IsRunning = true;
            }
        }

        void TextEntry_TextChanged(object? sender, TextChangedEventArgs e)
        {
            if (errorTextLabel != null && errorTextLabel.IsVisible)
            {
                errorTextLabel.IsVisible = false;
            }

            if (!string.IsNullOrEmpty(e.NewTextValue))
            {
                // The layout is updated only when every one of these parts exists. If any is
                // missing, the text change does nothing apart from hiding the error.
                if (clearButton != null && separator != null && searchLayoutGrid != null && searchButton != null && searchStatusLabel != null)
                {
                    clearButton.IsVisible = true;
                    separator.IsVisible = true;
                    searchButton.IsVisible = true;
                    // Non-empty text brings back the result-based predicates. New commands are
                    // created and assigned to the buttons each time the text changes.
                    GoToPreviousMatchCommand = new Command(GoToPreviousMatch, () => { return SearchResult != null && SearchResult.TotalMatchesCount > 1; });

                    GoToNextMatchCommand = new Command(GoToNextMatch, () => { return SearchResult != null && SearchResult.TotalMatchesCount > 1; });

                    if (previousSearchButton != null)
                        previousSearchButton.Command = GoToPreviousMatchCommand;

                    if (nextSearchButton != null)
                        nextSearchButton.Command = GoToNextMatchCommand;
                    GoToPreviousMatchCommand.ChangeCanExecute();

                    GoToNextMatchCommand.ChangeCanExecute();
                    searchStatusLabel.IsVisible = true;
                    searchLayoutGrid.HorizontalOptions = LayoutOptions.End;
                }
            }
            else
            {
                if (clearButton != null && separator != null && searchLayoutGrid != null && searchButton != null && searchStatusLabel != null)
                {
                    clearButton.IsVisible = false;
                    separator.IsVisible = false;
                    searchButton.IsVisible = false;
                    // Empty text hides the clear button, separator and search button, and replaces
                    // the commands in the same way ClearText does.
                    GoToPreviousMatchCommand = new Command(GoToPreviousMatch, () => { return previousSearchButton == null; });

                    GoToNextMatchCommand = new Command(GoToNextMatch, () => { return nextSearchButton == null; });

                    if (previousSearchButton != null)
                        previousSearchButton.Command = GoToPreviousMatchCommand;

                    if (nextSearchButton != null)
                        nextSearchButton.Command = GoToNextMatchCommand;
                    GoToPreviousMatchCommand.ChangeCanExecute();

                    GoToNextMatchCommand.ChangeCanExecute();

                    searchStatusLabel.IsVisible = false;
                    searchLayoutGrid.HorizontalOptions = LayoutOptions.End;
                }
            }
        }


        /// <summary>
        /// Detaches the progress handler so that a search still running can no longer update this
        /// panel. Then it clears the result, the status and currentSearchText, so that the next
        /// search counts as new text.
        /// </summary>
        void Clear()
        {
            if (SearchHelper != null)
                SearchHelper.TextSearchProgress -= SearchHelperTextSearchProgress;

            SearchResult?.Clear();

            RefreshNavigation();

            ClearStatus();

            currentSearchText = "";

            if (errorTextLabel != null)
            {
                errorTextLabel.IsVisible = false;
            }
        }

        /// <summary>
        /// Closes the search dialog.
        /// </summary>
        public virtual void Close()
        {
            TextBox?.Focus();
            Clear();
            Reset();
            IsVisible = false;
            if (clearButton != null)
                clearButton.IsVisible = false;

            if (separator != null)
                separator.IsVisible = false;
        }

        void Reset()
        {
            HideBusyIndicator();

            if (TextEntry != null)
            {
                TextEntry.Text = "";
            }
        }
        #endregion

        #region Create Material Design Button icon Style

        /// <summary>
        /// The returned style is not applied here, so calling this on its own changes no button.
        /// Its disabled text colour is taken from the property's value at the moment of the call.
        /// </summary>
        public Style CreateButtonIconStyle()
        {
            Style result;

            Style mdStyle = new Style(typeof(MaterialIconButton));

            mdStyle.Setters.Add(new Setter
            {
                Property = Button.BorderWidthProperty,
                Value = 0
            });

            mdStyle.Setters.Add(new Setter
            {
                Property = Button.FontSizeProperty,
                Value = 18
            });

            mdStyle.Setters.Add(new Setter
            {
                Property = Button.PaddingProperty,
                Value = 4
            });

            mdStyle.Setters.Add(new Setter
            {
                Property = Button.VerticalOptionsProperty,
                Value = LayoutOptions.Center
            });

            mdStyle.Setters.Add(new Setter
            {
                Property = Button.FontFamilyProperty,
                Value = "MauiMaterialAssets"
            });

            mdStyle.Setters.Add(new Setter
            {
                Property = VisualElement.BackgroundColorProperty,
                Value = Colors.Transparent
            });

            mdStyle.Triggers.Add(new Trigger(typeof(MaterialIconButton))
            {
                Property = VisualElement.IsEnabledProperty,
                Value = true,
                Setters =
    {
        new Setter
        {
            Property = Button.BackgroundColorProperty,
            Value = Colors.Transparent,
        },
        new Setter
        {
            Property = VisualElement.OpacityProperty,
            Value = 1,
        },
    }
            });

            mdStyle.Triggers.Add(new Trigger(typeof(MaterialIconButton))
            {
                Property = Button.IsEnabledProperty,
                Value = false,
                Setters =
    {
        new Setter
        {
            Property = Button.TextColorProperty,
            Value = SearchDialogSearchButtonDisabledTextColor
        }
    }
            });

            result = mdStyle;

            return result;
        }
        #endregion

        #region Initialize Layout

        void InitializeComponent()
        {
            searchGrid = new Grid
            {
                Padding = new Thickness(24, 24, 24, 27),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };

            searchGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            searchGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            searchGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));

            #region Header

            Grid headerGrid = new()
            {
                HeightRequest = 32,
            };

            Label searchLabel = new()
            {
                Text = SfPdfViewerResources.GetLocalizedString("SearchPlaceholder"),
                WidthRequest = ToolbarConstants.SearchDialogLabelWidthRequest,
                TextColor = SearchDialogTitleTextColor,
                FontAutoScalingEnabled = false,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 24,
                LineBreakMode = LineBreakMode.TailTruncation,
            };

            closeButton = new MaterialIconButton()
            {
                Text = "\ue70b",
                FontAutoScalingEnabled = false,
                HorizontalOptions = LayoutOptions.End,
                NormalTextColor = SearchDialogCloseButtonTextColor,
                FontSize = 24,
                WidthRequest = 40,
                HeightRequest = 40,
                Padding = 2,
            };

            headerGrid.Add(searchLabel);
            headerGrid.Add(closeButton);

            searchGrid.Add(headerGrid, 0, 0);
            #endregion

            #region Search entry body
            bodyGrid = new()
            {
                Margin = new Thickness(0, 16, 0, 0)
            };

            bodyGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            bodyGrid.RowDefinitions.Add(new RowDefinition(24));

            bodyGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));
            bodyGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));

            TextEntry = new CustomizedEntry()
            {
                FontSize = 16,
                FontAutoScalingEnabled = false,
                TextColor = SearchDialogTextEntryTextColor
            };

            TextBox = new SfTextInputLayout()
            {
                Content = TextEntry,
                WidthRequest = 297,
                HeightRequest = 40,
                ShowHint = false,
                ContainerBackground = Colors.Transparent,
                ContainerType = ContainerType.Filled,
                ReserveSpaceForAssistiveLabels = false,
                InputViewPadding = new Thickness(15, 0, 0, 0),
                FocusedStrokeThickness = 2,
                UnfocusedStrokeThickness = 1,
            };

            VisualStateGroupList stateGroup = new VisualStateGroupList();

            VisualStateGroup commonStates = new VisualStateGroup();

            //Define Visual States

            commonStates.Name = "CommonStates";

            VisualState normal = new VisualState
            {

                Name = "Normal",

                Setters =
                    {
                        new Setter
                        {
                            Property = SfTextInputLayout.StrokeProperty,
                            Value = SearchDialogTextEntryNormalColor,
                        },
                    },
            };

            VisualState focused = new VisualState
            {
                Name = "Focused",

                Setters =
                    {
                        new Setter
                        {
                            Property = SfTextInputLayout.StrokeProperty,
                            Value = SearchDialogTextEntryFocusedColor,
                        },
                    },
            };

            commonStates.States.Add(normal);

            commonStates.States.Add(focused);

            stateGroup.Add(commonStates);

            Setter setter = new()
            {
                Property = VisualStateManager.VisualStateGroupsProperty,
                Value = stateGroup,
            };

            Style style = new Style(typeof(SfTextInputLayout));

            style.Setters.Add(setter);

            var entryCollection = new ResourceDictionary
            {
                style
            };
            Resources = entryCollection;

            TextBox.Style = style;

            clearButton = new MaterialIconButton()
            {
                Margin = new Thickness(0, 0, 4, 3),
                Text = "\ue70b",
                FontAutoScalingEnabled = false,
                NormalTextColor = SearchDialogClearButtonTextColor,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 32,
                HeightRequest = 32,
                Padding = new Thickness(2),
                FontSize = 18,
            };

            separator = new Rectangle()
            {
                Fill = SearchDialogSeparatorRectangleColor,
                HeightRequest = 24,
                WidthRequest = 2,
            };

            searchLayoutGrid = new Grid
            {
                WidthRequest = 74,
            };
            searchLayoutGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));
            searchLayoutGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));
            searchLayoutGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            searchLayoutGrid.VerticalOptions = LayoutOptions.Center;
            searchLayoutGrid.HorizontalOptions = LayoutOptions.End;
            searchLayoutGrid.Margin = new Thickness(4, 0, 0, 0);

            searchButton = new MaterialIconButton
            {
                Text = "\ue715",
                Margin = new Thickness(0, 0, 0, 3),
                NormalTextColor = SearchDialogSearchButtonTextColor,
                FontAutoScalingEnabled = false,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                FontSize = 18,
                WidthRequest = 32,
                HeightRequest = 32,
                Padding = new Thickness(2),
            };

            searchBusyIndicator = new ActivityIndicator()
            {
                BackgroundColor = SearchDialogSearchBusyIndicatorBackgroundColor,
                Color = SearchDialogSearchBusyIndicatorColor,
                IsVisible = false,
                HeightRequest = 16,
                WidthRequest = 16,
            };

            searchLayoutGrid.Add(clearButton, 0, 0);
            searchLayoutGrid.Add(separator, 1, 0);
            searchLayoutGrid.Add(searchButton, 2, 0);
            searchLayoutGrid.Add(searchBusyIndicator, 2, 0);
            TextBox.TrailingView = searchLayoutGrid;

            HorizontalStackLayout nextSearchView = new HorizontalStackLayout
            {
                Margin = new Thickness(4, 0, 0, 0),
                HeightRequest = 40,
                Spacing = 4,
                VerticalOptions = LayoutOptions.Start,
            };

            previousSearchButton = new MaterialIconButton()
            {
                Text = "\ue707",
                NormalTextColor = SearchDialogPreviousSearchButtonTextColor,
                DisabledTextColor = SearchDialogSearchButtonDisabledTextColor,
                FontAutoScalingEnabled = false,
                HeightRequest = 40,
                WidthRequest = 40,
                FontSize = 24
            };

            nextSearchButton = new MaterialIconButton()
            {
                Text = "\ue706",
                NormalTextColor = SearchDialogNextSearchButtonTextColor,
                DisabledTextColor = SearchDialogSearchButtonDisabledTextColor,
                FontAutoScalingEnabled = false,
                HeightRequest = 40,
                WidthRequest = 40,
                FontSize = 24
            };

            nextSearchView.Add(previousSearchButton);
            nextSearchView.Add(nextSearchButton);

            SearchView = nextSearchView;

            searchStatusLabel = new Label()
            {
                IsVisible = false,
                Text = " ",
                FontSize = 12,
                FontAutoScalingEnabled = false,
                TextColor = SearchDialogStatusLabelTextColor,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 0, 0, 4)
            };

            errorTextLabel = new Label
            {
                IsVisible = false,
                Padding = new Thickness(15, 4, 0, 0),
                Text = "",
                FontAutoScalingEnabled = false,
                TextColor = SearchDialogErrorTextColor,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Start,
            };

            bodyGrid.Add(errorTextLabel, 0, 1);
            bodyGrid.Add(TextBox, 0, 0);
            bodyGrid.Add(nextSearchView, 1, 0);
            bodyGrid.Add(searchStatusLabel, 0, 1);

            searchGrid.Add(bodyGrid, 0, 1);
            #endregion

            SearchCount = searchStatusLabel;

            #region IncludeShapes
            HorizontalStackLayout nextStackLayout = new()
            {
                Margin = new Thickness(0, 0, 0, 0),
            };

            searchCheckBox = new()
            {
                Margin = new Thickness(-9, -5, -2, -5),
                HorizontalOptions = LayoutOptions.Start,
                UncheckedColor = SearchDialogCheckboxUncheckedColor,
            };

            searchCheckBox.SetBinding(SfCheckBox.IsCheckedProperty, new Binding("IsMatchCase", source: this));

            Label matchCaseLabel = new()
            {
                Text = SfPdfViewerResources.GetLocalizedString("MatchCase"),
                WidthRequest = 330,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 16,
                FontAutoScalingEnabled = false,
                TextColor = SearchDialogMatchCaseLabelTextColor,
                LineBreakMode = LineBreakMode.TailTruncation,
            };

            nextStackLayout.Add(searchCheckBox);
            nextStackLayout.Add(matchCaseLabel);
            searchGrid.Add(nextStackLayout, 0, 2);
            #endregion

            searchDialogBorder = new Border
            {
                Background = SearchDialogBackgroundColor,
                Stroke = Colors.Transparent,
                StrokeShape = new RoundRectangle
                {
                    CornerRadius = new CornerRadius(16)
                },
                StrokeThickness = 1,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Shadow = new Shadow
                {
                    Brush = Color.FromArgb("#000000"),
                    Offset = new Point(0, 0),
                    Radius = 16,
                    Opacity = 0.3f
                },
                HeightRequest = 188,
                WidthRequest = 437
            };

            searchDialogBorder.Content = searchGrid;
        }
        #endregion

        #region IThemeElement Implementation

        /// <summary>
        /// Apply dynamic resource.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this, nameof(SfPdfViewerTheme));
        }

        /// <summary>
        /// Updating dynamic theme when control theme changed at runtime.
        /// </summary>
        /// <param name="oldTheme">old theme name</param>
        /// <param name="newTheme">new theme name</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Individual dialog theme override based on selected control theme
            SetDynamicResource(SearchDialogBackgroundColorProperty, "SfPdfViewerSearchDialogBackgroundColor");

            // Text input layout theme override based on selected control theme
            SetDynamicResource(SearchDialogTextEntryNormalColorProperty, "SfPdfViewerSearchDialogTextEntryNormalColor");

            // Text input layout theme override based on selected control theme
            SetDynamicResource(SearchDialogTextEntryFocusedColorProperty, "SfPdfViewerSearchDialogTextEntryFocusedColor");

            // Match case checkbox theme override based on selected control theme
            SetDynamicResource(SearchDialogCheckboxUncheckedColorProperty, "SfPdfViewerSearchDialogCheckboxUncheckedColor");

            // Title label's theme override based on selected control theme
            SetDynamicResource(SearchDialogTitleTextColorProperty, "SfPdfViewerSearchDialogTitleTextColor");

            // Text entry theme override based on selected control theme
            SetDynamicResource(SearchDialogTextEntryTextColorProperty, "SfPdfViewerSearchDialogTextEntryTextColor");

            // Error label's theme override based on selected control theme
            SetDynamicResource(SearchDialogErrorTextColorProperty, "SfPdfViewerSearchDialogErrorTextColor");

            // Close button's theme override based on selected control theme
            SetDynamicResource(SearchDialogCloseButtonTextColorProperty, "SfPdfViewerSearchDialogCloseButtonTextColor");

            // Clear button's theme override based on selected control theme
            SetDynamicResource(SearchDialogClearButtonTextColorProperty, "SfPdfViewerSearchDialogClearButtonTextColor");

            // Search button's theme override based on selected control theme
            SetDynamicResource(SearchDialogSearchButtonTextColorProperty, "SfPdfViewerSearchDialogSearchButtonTextColor");

            // Previous search button's theme override based on selected control theme
            SetDynamicResource(SearchDialogPreviousSearchButtonTextColorProperty, "SfPdfViewerSearchDialogPreviousSearchButtonTextColor");

            // Next search button's theme override based on selected control theme
            SetDynamicResource(SearchDialogNextSearchButtonTextColorProperty, "SfPdfViewerSearchDialogNextSearchButtonTextColor");

            // Search button's disabled theme override based on selected control theme
            SetDynamicResource(SearchDialogSearchButtonDisabledTextColorProperty, "SfPdfViewerSearchDialogSearchButtonDisabledTextColor");

            // Match case theme override based on selected control theme
            SetDynamicResource(SearchDialogMatchCaseLabelTextColorProperty, "SfPdfViewerSearchDialogMatchCaseLabelTextColor");

            // Search count value theme override based on selected control theme
            SetDynamicResource(SearchDialogStatusLabelTextColorProperty, "SfPdfViewerSearchDialogStatusLabelTextColor");

            // Search separator rectangle theme override based on selected control theme
            SetDynamicResource(SearchDialogSeparatorRectangleColorProperty, "SfPdfViewerSearchDialogSeparatorRectangleColor");

            // Search busy indicator theme override based on selected control theme
            SetDynamicResource(SearchDialogSearchBusyIndicatorColorProperty, "SfPdfViewerSearchDialogSearchBusyIndicatorColor");

            // Search busy indicator background theme override based on selected control theme
            SetDynamicResource(SearchDialogSearchBusyIndicatorBackgroundColorProperty, "SfPdfViewerSearchDialogSearchBusyIndicatorBackgroundColor");
        }

        /// <summary>
        /// Common theme changes need no work here. Every colour follows the control theme keys.
        /// </summary>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion
    }
}
