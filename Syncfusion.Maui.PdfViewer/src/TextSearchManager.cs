using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.Graphics;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf;
using System.Threading;
using Microsoft.Maui.Handlers;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The class <see cref="TextSearchManager"/>, used to search the text.
    /// </summary>
    internal class TextSearchManager
    {
        #region Fields

        /// <summary>
        /// View instance to access the document.
        /// </summary>
        private PdfDocumentManager? m_documentManager;

        /// <summary>
        /// Cancel the text search progress when the document loaded.
        /// </summary>
        private CancellationTokenSource? m_cancellationTokenSource;

        /// <summary>
        /// Search Progress EventArgs.
        /// </summary>
        private TextSearchProgressEventArgs? m_searchProgressEventArgs;

        /// <summary>
        /// Held while the search checks for cancellation or adds a searched page to the results,
        /// and while Clear resets them.
        /// </summary>
        private readonly object m_searchLock = new object();

        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets the search result in the PDF document.
        /// </summary>
        internal TextSearchResult? SearchResults { get; private set; }

        /// <summary>
        /// Gets or sets the starting index for search in the document. 
        /// </summary>
        internal int StartingPageIndex { get; set; } = 0;

        /// <summary>
        /// Gets the current page number on which the match is highlighted.
        /// </summary>
        internal int CurrentInstancePageIndex { get; private set; } = -1;

        /// <summary>
        /// Gets the current match index in the page.
        /// </summary>
        internal int CurrentInstanceItemIndex { get; private set; } = -1;

        /// <summary>
        /// Gets the previous match index in the page.
        /// </summary>
        internal int PreviousInstanceItemIndex { get; private set; } = -1;

        /// <summary>
        /// Gets the previous page number of the match.
        /// </summary>
        internal int PreviousInstancePageIndex { get; private set; } = -1;

        /// <summary>
        /// Gets the matches collection.
        /// </summary>
        internal Dictionary<int, List<Rect>> MatchCollection { get; private set; } = new Dictionary<int, List<Rect>>();

        /// <summary>
        /// Gets a value indicating whether the search is in-progress.
        /// </summary>
        internal bool IsSearchProgressing = false;

        /// <summary>
        /// Gets or sets the text search settings.
        /// </summary>
        internal TextSearchSettings? Settings { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Event trigger when the first match is found.
        /// </summary>
        internal event EventHandler<EventArgs>? SearchStarted;
        /// <summary>
        /// Raised after the current match moves forward or back, so listeners read
        /// CurrentInstancePageIndex and CurrentInstanceItemIndex after the change.
        /// </summary>
        internal event EventHandler<EventArgs>? CurrentMatchChanged;
        /// <summary>
        /// Raised once per searched page, including pages with no match, and it always passes the
        /// same args instance, whose TotalPagesSearched grows with each page.
        /// </summary>
        internal event EventHandler<TextSearchProgressEventArgs>? SearchProgress;

        /// <summary>
        /// Event trigger when the cleared the search results.
        /// </summary>
        internal event EventHandler<EventArgs>? SearchEnded;

        #endregion

        #region Methods

        /// <summary>
        /// Go to the next text match.
        /// </summary>
        internal void GoToNextMatch()
        {
            // With zero or one match there is nowhere to move, so the position stays put and no
            // CurrentMatchChanged is raised.
            if (SearchResults != null && SearchResults.TotalMatchesCount > 1)
            {
                // The old position is saved before it changes so the previous highlight can be
                // cleared.
                UpdatePreviousData();

                // Retrieve the current held match.
                var currentCollection = MatchCollection[CurrentInstancePageIndex];

                // Ensure that match in the current page exists.
                if (currentCollection != null)
                {
                    // At the last match on the page the search moves on to the next page and wraps
                    // to page 0 after the last key. Pages without matches hold null lists and are
                    // skipped.
                    if (CurrentInstanceItemIndex == currentCollection.Count - 1)
                    {
                        // Reload next match index to the document.
                        CurrentInstancePageIndex = CurrentInstancePageIndex < GetLastPageIndex() ? CurrentInstancePageIndex + 1 : 0;

                        // Ensure that the current index match contains the match.
                        // If it is not matched, need to traverse for another page match.
                        while (!MatchCollection.ContainsKey(CurrentInstancePageIndex) || MatchCollection[CurrentInstancePageIndex] == null)
                        {
                            // If the current page match is not found, need to restrict retrieving out of bounds.
                            if (CurrentInstancePageIndex >= GetLastPageIndex())
                            {
                                // Reset to the first page search results.
                                CurrentInstancePageIndex = 0;
                            }
                            else
                            {
                                // The loop ends only because TotalMatchesCount is above one, which
                                // means at least one page has a non-null list.
                                CurrentInstancePageIndex++;
                            }
                        }

                        // Note: Need to increase the match index counter after assign the match bounds.
                        CurrentInstanceItemIndex = -1;
                    }
                }

                // Need to go the next match index
                CurrentInstanceItemIndex++;
                // The item index is -1 after a page change, so this increment lands on the first
                // match of the new page.
                CurrentMatchChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Go to the previous text match.
        /// </summary>
        internal void GoToPreviousMatch()
        {
            // As with forward navigation, zero or one match leaves the position and event
            // untouched.
            if (SearchResults != null && SearchResults.TotalMatchesCount > 1)
            {
                UpdatePreviousData();

                // At the first match on a page the search moves to the previous page with matches
                // and wraps from page 0 to the last key.
                if (CurrentInstanceItemIndex == 0)
                {
                    // This wraparound uses the last page of the document as the last page, and
                    // pages not yet searched are skipped below.
                    CurrentInstancePageIndex = CurrentInstancePageIndex > 0 ? CurrentInstancePageIndex - 1 : GetLastPageIndex();

                    // Ensure that the current index match contains the match.
                    // If it is not matched, need to traverse for another page match.
                    while (!MatchCollection.ContainsKey(CurrentInstancePageIndex) || MatchCollection[CurrentInstancePageIndex] == null)
                    {
                        // If the current page match is not found, need to restrict retrieving out of bounds.
                        if (CurrentInstancePageIndex == 0)
                        {
                            // Reset to the last page search results.
                            CurrentInstancePageIndex = GetLastPageIndex();
                        }
                        else
                        {
                            CurrentInstancePageIndex--;
                        }
                    }

                    // Add match index to the bottom to highlight the upper match.
                    var currentMatchBounds = MatchCollection[CurrentInstancePageIndex];

                    if (currentMatchBounds != null)
                    {
                        // This is one past the last match, so the decrement below selects the last
                        // match on that page. For example, 3 matches give 3, then 2.
                        CurrentInstanceItemIndex = currentMatchBounds.Count;
                    }
                }

                // Need to go the previous match index
                CurrentInstanceItemIndex--;
                // When the index is not zero, only the item index moves back within the same page.
                CurrentMatchChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Assigns document manager instance.
        /// </summary>
        /// <param name="documentManager">Document manager instance.</param>
        internal void AssignDocumentManager(PdfDocumentManager documentManager)
        {
            m_documentManager = documentManager;
        }

        /// <summary>
        /// Performs a search operation on the PDF document for the specified text.
        /// </summary>
        /// <param name="searchText">The text to search for in the PDF document.</param>
        /// <param name="cancellationTokenSource">A cancellation token source to cancel the search operation.</param>
        /// <param name="searchOption">The search options to use during the search operation. Default is SearchOptions.None.</param>
        /// <remarks>
        /// The <paramref name="cancellationTokenSource"/> allows you to cancel the search operation if needed.
        /// </remarks>
        internal void SearchText(string searchText, CancellationTokenSource cancellationTokenSource, TextSearchOptions searchOption = TextSearchOptions.None)
        {
            // Any search already running is told to stop before the results are cleared. Its loop
            // sees the cancellation and clears MatchCollection.
            m_cancellationTokenSource?.Cancel();

            // Task.Delay is not awaited, so this loop spins without sleeping until the other
            // search clears IsSearchProgressing.
            while (IsSearchProgressing)
            {
                Task.Delay(10);
            }

            // Earlier results are cleared before the empty-text check, so an empty or null search
            // text still drops the old count.
            SearchResults?.Clear();
            if (m_documentManager == null || string.IsNullOrEmpty(searchText))
                return;

            var pdfLoadedDocument = m_documentManager.LoadedDocument;

            if (pdfLoadedDocument != null)
            {
                m_cancellationTokenSource = cancellationTokenSource;
                // MatchCollection.Count == PageCount clears this flag partway through the second
                // pass, so it may be false before the method returns.
                IsSearchProgressing = true;
                // The search runs from StartingPageIndex to the end, then wraps to pages 0 through
                // StartingPageIndex - 1. For example, with 10 pages and a start of 4 it searches
                // pages 4–9 and then 0–3.
                UpdateSearchInfo(searchText, searchOption, pdfLoadedDocument, StartingPageIndex, pdfLoadedDocument.PageCount - 1);
                // The second pass is skipped when the first pass was cancelled, because
                // MatchCollection is already cleared.
                if (StartingPageIndex != 0 && !cancellationTokenSource.IsCancellationRequested)
                    UpdateSearchInfo(searchText, searchOption, pdfLoadedDocument, 0, StartingPageIndex - 1);
                // The token is dropped once the search ends, so a later Clear or search does not
                // cancel a source that is no longer in use.
                Interlocked.CompareExchange(ref m_cancellationTokenSource, null, cancellationTokenSource);
            }
        }

        /// <summary>
        /// Clear the search result.
        /// </summary>
        internal void Clear()
        { 
            // Cancel is called first so a running search stops adding pages after Reset has
            // emptied the collection.
            m_cancellationTokenSource?.Cancel();
            lock (m_searchLock)
                Reset();
            SearchEnded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stores the current match position as the previous match position.
        /// </summary>
        private void UpdatePreviousData()
        {
            PreviousInstanceItemIndex = CurrentInstanceItemIndex;
            PreviousInstancePageIndex = CurrentInstancePageIndex;
        }

        /// <summary>
        /// Gets the index of the last page that can hold matches.
        /// </summary>
        private int GetLastPageIndex()
        {
            return m_documentManager != null ? m_documentManager.PageCount - 1 : MatchCollection.Count - 1;
        }

        /// <summary>
        /// Updates the search results. 
        /// </summary>
        /// <param name="text">The text to search for in the PDF document.</param>
        /// <param name="searchOption">The search options to use during the search operation.</param>
        /// <param name="pdfLoadedDocument"> The loaded document.</param>
        /// <param name="startPageIndex">The starting page index of the search.</param>
        /// <param name="endPageIndex">The ending page index of the search.</param>
        private void UpdateSearchInfo(string text, TextSearchOptions searchOption, PdfLoadedDocument pdfLoadedDocument, int startPageIndex, int endPageIndex)
        {
            List<RectangleF>? matchedItems = null;
            List<Rect>? matchBounds;

            for (int index = startPageIndex; index <= endPageIndex; index++)
            {
                lock (m_searchLock)
                {
                    if (m_cancellationTokenSource != null && m_cancellationTokenSource.IsCancellationRequested)
                    {
                        ClearMatchCollection();
                        return;
                    }
                }
                // FindText fills matchedItems with page-space rectangles. GetMatchBounds turns
                // them into client coordinates and returns null when there are none.
                pdfLoadedDocument.FindText(text, index, searchOption, out matchedItems!);
                // Clear waits for this part, so it cannot empty the results while a page is being
                // added to them.
                lock (m_searchLock)
                {
                    // Dictionary.Add throws if the same page index is added twice, so each search must
                    // start with an empty MatchCollection.
                    MatchCollection.Add(index, GetMatchBounds(matchedItems!, index));
                    matchedItems?.Clear();

                    // Cancellation is checked again after the slow FindText call so a cancelled page
                    // is neither counted nor reported.
                    if (m_cancellationTokenSource != null && m_cancellationTokenSource.IsCancellationRequested)
                    {
                        ClearMatchCollection();
                        return;
                    }

                    // Results are created lazily on the first searched page, so SearchResults stays
                    // null until at least one page has been searched.
                    if (SearchResults == null)
                    {
                        SearchResults = new TextSearchResult(this);
                        m_searchProgressEventArgs = new TextSearchProgressEventArgs(SearchResults);
                    }
                
                    if (m_searchProgressEventArgs != null)
                        m_searchProgressEventArgs.TotalPagesSearched++;
                    SearchResults.CurrentParsedPageIndex = index;

                    // Pages with no hits hold null and add nothing to TotalMatchesCount.
                    if (MatchCollection[index] != null && ((matchBounds = MatchCollection[index]) != null ? matchBounds.Count > 0 : false))
                    {
                        SearchResults.TotalMatchesCount += matchBounds!.Count;

                        // To set the current match index for first search
                        if (this.CurrentInstanceItemIndex == -1)
                        {
                            // Only the first match found sets the current position and raises
                            // SearchStarted. It may lie on a page after StartingPageIndex.
                            SearchResults.CurrentMatchIndex = 0;
                            this.CurrentInstanceItemIndex = 0;
                            this.CurrentInstancePageIndex = index;
                            SearchStarted?.Invoke(this, EventArgs.Empty);
                        }
                    }

                    // To reset the search results for next search iteration.
                    if (m_documentManager != null && MatchCollection.Count == m_documentManager.PageCount)
                        IsSearchProgressing = false;
                }

                // The args were created on the first iteration, so they are not null here.
                SearchProgress?.Invoke(this, m_searchProgressEventArgs!);
            }
        }

        /// <summary>
        /// Gets the matched rect collection by matching text bounds.
        /// </summary>
        /// <param name="matchedItems">The collection of bounding rectangles representing the matched items.</param>
        /// <param name="pageIndex">The page in which the matched item is placed.</param>
        /// <returns>A nullable list of <see cref="Array"/> representing the matched rect collection.</returns>
        private List<Rect>? GetMatchBounds(List<RectangleF>? matchedItems, int pageIndex)
        {
            if (matchedItems == null || matchedItems.Count == 0)
                return null;
            List<Rect> matchBounds = new List<Rect>();

            for (int i = 0; i < matchedItems.Count; i++)
            {
                // Get the rect of the matched item in the PDF document.
                var matchRect = matchedItems[i];

                if (m_documentManager != null)
                {
                    // Rectangles are turned into client page coordinates. Without a document
                    // manager the list comes back empty, not null.
                    Rect rect = m_documentManager.ConvertPdfPageRectToClientPageRect(matchRect, pageIndex);
                    matchBounds.Add(rect);
                }
            }

            return matchBounds;
        }

        /// <summary>
        /// Gets the matched rect collection by matching text bounds.
        /// </summary>
        /// <param name="matchedItems">The collection of bounding rectangles representing the matched items.</param>
        /// <param name="pageIndex">The page in which the matched item is placed.</param>
        /// <returns>A nullable list of <see cref="Array"/> representing the matched rect collection.</returns>
        private List<Rect>? GetMatchBounds(List<MatchedItem>? matchedItems, int pageIndex)
        {
            if (matchedItems == null || matchedItems.Count == 0)
                return null;
            List<Rect> matchBounds = new List<Rect>();

            for (int i = 0; i < matchedItems.Count; i++)
            {
                // Get the rect of the matched item in the PDF document.
                var matchRect = matchedItems[i].Bounds;

                if (m_documentManager != null)
                {
                    Rect rect = m_documentManager.ConvertPdfPageRectToClientPageRect(matchRect, pageIndex);
                    matchBounds.Add(rect);
                }
            }

            return matchBounds;
        }

        /// <summary>
        /// Each page list is emptied before the dictionary is cleared, so any outside reference to
        /// a page list also sees no matches.
        /// </summary>
        private void ClearMatchCollection()
        {
            foreach (var kv in MatchCollection)
            {
                kv.Value?.Clear();
            }
            MatchCollection?.Clear();
            IsSearchProgressing = false;
        }


        /// <summary>
        /// Resets the text search manager. 
        /// </summary>
        private void Reset()
        {
            ClearMatchCollection();
            CurrentInstanceItemIndex = -1;
            CurrentInstancePageIndex = -1;
            CurrentInstanceItemIndex = -1;
            PreviousInstanceItemIndex = -1;
            PreviousInstancePageIndex = -1;
            // With SearchResults set to null, the next search builds a new result and new progress
            // args.
            SearchResults = null;
            m_searchProgressEventArgs = null;
        }

        #endregion
    }
}
