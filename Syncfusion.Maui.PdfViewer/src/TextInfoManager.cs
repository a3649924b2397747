/*
 * Manages text selection over text extracted from PDF pages. StoreTextAsync extracts each page's
 * text lines on a background task and caches them in pageText, keyed by 1-based page number.
 * SelectWord and SelectText hit-test a pixel position against line, word and glyph bounds, which
 * the document manager converts to client page rectangles, and record the start and end line, word
 * and character indices. Any index setter that changes a value marks the selection as changed, and
 * HandleSelectionChanged then rebuilds the pixel bounds of each selected line and the selected
 * text before raising SelectionInfoChanged. AssignDocumentManager and StoreTextAsync for a page
 * must run before selection works on that page, and AsssignPageColumnsInfo sets the column flag
 * that SelectText reads.
 */
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Graphics;
using Microsoft.Maui;
using System.Text;
using Syncfusion.Pdf;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Parsing;
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// TextInfoManager class.
    /// </summary>
    internal class TextInfoManager
    {
        /// <summary>
        /// Text of the watermark line that is excluded from selection.
        /// </summary>
        private const string TextWatermark = "Created with a trial version of Syncfusion PDF library.";

        /// <summary>
        /// PdfDocumentManager instance.
        /// </summary>
        PdfDocumentManager? documentManager;
        /// <summary>
        /// Dictionary for storing the pageNumber and extracted text lines.
        /// </summary>
        Dictionary<int, TextLineCollection?> pageText = new Dictionary<int, TextLineCollection?>();

        /// <summary>
        /// Raised by HandleSelectionChanged, after the line bounds and the selected text have been
        /// rebuilt.
        /// </summary>
        internal event EventHandler? SelectionInfoChanged;

        /// <summary>
        /// Raised by UpdateStartAndEndIndex on every call, whether or not any index changed.
        /// </summary>
        internal event EventHandler? SelectionStarted;

        /// <summary>
        /// Raised right after SelectionStarted, in the same call of UpdateStartAndEndIndex.
        /// </summary>
        internal event EventHandler? ContextMenuNeeded;

        /// <summary>
        /// Raised by SelectWord once a word under the position has been selected.
        /// </summary>
        internal event EventHandler? WordSelected;

        /// <summary>
        /// Unload sets this to null, which drops every subscribed handler.
        /// </summary>
        internal event EventHandler<TextMarkupRequestedEventArgs>? TextMarkupRequested;

        /// <summary>
        /// Raised only by InformSelectionChanged and not by the selection code in this class.
        /// </summary>
        internal event EventHandler? SelectionChanged;

        /// <summary>
        /// Raised by ClearSelectionInfo before the selection state is reset, and only when a
        /// selection page is set.
        /// </summary>
        internal event EventHandler? SelectionClearRequested;

        /// <summary>
        /// When true, TextSelectionCrossingRestriction keeps the start handle from moving past the
        /// end and the end handle from moving before the start.
        /// </summary>
        internal bool IsSelectionBubbleBased { get; set; }

        /// <summary>
        /// When non-null on a single-column page, SelectText widens each line's hit rectangle to
        /// the full page width. ClearSelectionInfo resets it to null.
        /// </summary>
        internal Rect? StartCharacterBounds { get; set; }

        internal TextSelectionSettings? Settings { get; set; }

        internal bool EnableTextSelection { get; set; }

        /// <summary>
        /// One rectangle per selected non-blank line, in client page coordinates, rebuilt by
        /// GetSelectedTextBounds.
        /// </summary>
        internal List<Rect> SelectedTextLineBoundsInPixels { get; set; } = new List<Rect>();

        /// <summary>
        /// 1-based page number of the current selection. Zero means no selection, and
        /// ClearSelectionInfo does nothing in that case.
        /// </summary>
        internal int CurrentSelectionPageNumber { get; set; } = 0;

        /// <summary>
        /// Rebuilt by UpdateSelectedText; every selected line is followed by a line break.
        /// </summary>
        internal StringBuilder SelectedText { get; set; } = new StringBuilder();

        internal FlowDirection? Direction { get; set; }

        /// <summary>
        /// Set to true by any index setter whose value actually changes; SelectWord and
        /// UpdateSelectionInfo read it to decide whether to rebuild bounds and text.
        /// </summary>
        bool isSelectionChanged = false;

        /// <summary>
        /// Computed by AsssignPageColumnsInfo for a position. When true, SelectText hit-tests
        /// against the real line bounds instead of full-width bands.
        /// </summary>
        bool isMoreThanOneColumns = false;

        /// <summary>
        /// Last handle passed to SwapSelectionInfo. It is Both after a clear, so the first Start or
        /// End call that follows always copies indices.
        /// </summary>
        SelectionEnd previousSelectionEnd = SelectionEnd.Both;

        /// <summary>
        /// Glyph index within the start word; -1 means no selection.
        /// </summary>
        int _currentStartCharacterIndex = -1;

        /// <summary>
        /// The setter marks the selection changed only when the value differs, so another hit on
        /// the same glyph does not trigger a rebuild.
        /// </summary>
        int CurrentStartCharacterIndex
        {
            get
            {
                return _currentStartCharacterIndex;
            }
            set
            {
                if (_currentStartCharacterIndex != value)
                {
                    _currentStartCharacterIndex = value;
                    SetSelectionChanged(true);
                }
            }
        }

        /// <summary>
        /// Glyph index within the end word; -1 means no selection.
        /// </summary>
        int _currentEndCharacterIndex = -1;

        int CurrentEndCharacterIndex
        {
            get
            {
                return _currentEndCharacterIndex;
            }
            set
            {
                if (_currentEndCharacterIndex != value)
                {
                    _currentEndCharacterIndex = value;
                    SetSelectionChanged(true);
                }
            }
        }

        /// <summary>
        /// Index of the first selected line in the page's line collection; -1 means no selection.
        /// </summary>
        int _currentStartLineIndex = -1;

        int CurrentStartLineIndex
        {
            get
            {
                return _currentStartLineIndex;
            }
            set
            {
                if (_currentStartLineIndex != value)
                {
                    _currentStartLineIndex = value;
                    SetSelectionChanged(true);
                }
            }
        }

        /// <summary>
        /// Index of the last selected line; -1 means no selection.
        /// </summary>
        int _currentEndLineIndex = -1;

        int CurrentEndLineIndex
        {
            get
            {
                return _currentEndLineIndex;
            }
            set
            {
                if (_currentEndLineIndex != value)
                {
                    _currentEndLineIndex = value;
                    SetSelectionChanged(true);
                }
            }
        }

        /// <summary>
        /// Word index within the start line; -1 means no selection.
        /// </summary>
        int _currentStartWordIndex = -1;

        int CurrentStartWordIndex
        {
            get
            {
                return _currentStartWordIndex;
            }
            set
            {
                if (_currentStartWordIndex != value)
                {
                    _currentStartWordIndex = value;
                    SetSelectionChanged(true);
                }
            }
        }

        /// <summary>
        /// Word index within the end line; -1 means no selection.
        /// </summary>
        int _currentEndWordIndex = -1;

        int CurrentEndWordIndex
        {
            get
            {
                return _currentEndWordIndex;
            }
            set
            {
                if (_currentEndWordIndex != value)
                {
                    _currentEndWordIndex = value;
                    SetSelectionChanged(true);
                }
            }
        }

        /// <summary>
        /// Unload text manager instance.
        /// </summary>
        internal void Unload()
        {
            SelectedTextLineBoundsInPixels.Clear();
            TextMarkupRequested = null;
            // Only the dictionary is emptied here. ClearTextInfo is the method that also clears
            // each cached line and word list.
            pageText.Clear();
            if (Settings != null)
            {
                Settings = null!;
            }
            if (documentManager != null)
            {
                documentManager = null;
            }
        }

        /// <summary>
        /// Update document manager direction.
        /// </summary>
        /// <param name="direction">The direction.</param>
        internal void UpdateDirection(FlowDirection direction)
        {
            Direction = direction;
        }
        /// <summary>
        /// Returns the union of all selected line rectangles, or Rect.Zero when nothing is
        /// selected. Example: (10,20,30,5) and (5,30,20,5) give left 5, top 20, right max(40,25)=40
        /// and bottom max(25,35)=35, so the result is (5,20,35,15).
        /// </summary>
        internal Rect GetBoundingBox()
        {
            if (SelectedTextLineBoundsInPixels.Count > 0)
            {
                double left = SelectedTextLineBoundsInPixels[0].X;
                double top = SelectedTextLineBoundsInPixels[0].Y;
                double right = SelectedTextLineBoundsInPixels[0].Right;
                double bottom = SelectedTextLineBoundsInPixels[0].Bottom;

                for (int i = 1; i < SelectedTextLineBoundsInPixels.Count; i++)
                {
                    left = Math.Min(SelectedTextLineBoundsInPixels[i].X, left);
                    top = Math.Min(SelectedTextLineBoundsInPixels[i].Y, top);
                    right = Math.Max(SelectedTextLineBoundsInPixels[i].Right, right);
                    bottom = Math.Max(SelectedTextLineBoundsInPixels[i].Bottom, bottom);
                }

                return new Rect(left, top, right - left, bottom - top);
            }
            return Rect.Zero;
        }

        internal void InformSelectionChanged()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Wraps the markup type string in event args for any handler that applies the markup.
        /// </summary>
        internal void RequestTextMarkup(string textMarkupType)
        {
            if (TextMarkupRequested != null)
            {
                TextMarkupRequested?.Invoke(this, new TextMarkupRequestedEventArgs(textMarkupType));
            }
        }

        /// <summary>
        /// Selects the whole word under a pixel position. The first non-watermark line whose
        /// repaired bounds contain the point is searched word by word, and the selection is set to
        /// that word from its first to its last character. The document manager takes a 0-based
        /// page index, hence pageNumber - 1.
        /// </summary>
        internal void SelectWord(int pageNumber, Point positionInPixels)
        {
            if ((documentManager == null || documentManager.LoadedDocument == null) || !pageText.ContainsKey(pageNumber))
                return;

            TextLineCollection? textLineCollection = pageText[pageNumber];

            if (textLineCollection == null)
                return;

            for (int textLineIndex = 0; textLineIndex < textLineCollection.TextLine.Count; textLineIndex++)
            {
                TextLine textLine = textLineCollection.TextLine[textLineIndex];

                // To avoid the selection for watermark text.
                if (textLine.Text == TextWatermark)
                    continue;
                // RepairTextLine changes the cached line in place, so later hit tests and bound
                // calculations use the trimmed words and recomputed bounds.
                RepairTextLine(textLine);
                RectangleF lineBounds = textLine.Bounds;

                if (documentManager!.ConvertPdfPageRectToClientPageRect(lineBounds, pageNumber - 1).Contains(positionInPixels))
                {
                    for (int wordIndex = 0; wordIndex < textLine.WordCollection.Count; wordIndex++)
                    {
                        TextWord textWord = textLine.WordCollection[wordIndex];
                        RectangleF wordBounds = textWord.Bounds;

                        if (documentManager.ConvertPdfPageRectToClientPageRect(wordBounds, pageNumber - 1).Contains(positionInPixels))
                        {
                            UpdateTextSelectionPageNumber(pageNumber);
                            UpdateStartAndEndIndex(textLineIndex, textLineIndex, wordIndex, wordIndex, 0, textWord.Text.Length - 1);

                            // Bounds and text are rebuilt only if at least one index actually
                            // changed.
                            if (isSelectionChanged)
                            {
                                HandleSelectionChanged();
                            }
                            WordSelected?.Invoke(this, EventArgs.Empty);
                            break;
                        }
                    }
                    // The search stops at the first containing line, even when no word in it
                    // contains the point.
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the selected text line by line from the start line to the end line. The start
        /// line begins at the start word and character, the end line stops at the end word and
        /// character, and middle lines are taken whole. Watermark lines are skipped.
        /// </summary>
        private void UpdateSelectedText()
        {
            SelectedText.Clear();
            // The current selection page must already be a key in pageText; otherwise the indexer
            // throws KeyNotFoundException.
            TextLineCollection? textLineCollection = pageText[CurrentSelectionPageNumber];
            if (textLineCollection == null)
                return;
            for (int line = CurrentStartLineIndex; line <= CurrentEndLineIndex; line++)
            {
                if (textLineCollection.TextLine[line].Text == TextWatermark)
                    continue;
                int wordStart, wordEnd, charStart;
                if (line == CurrentStartLineIndex)
                {
                    wordStart = CurrentStartWordIndex;
                    charStart = CurrentStartCharacterIndex;
                }
                else
                {
                    wordStart = 0;
                    charStart = 0;
                }

                int charEnd;
                int wordCount = textLineCollection.TextLine[line].WordCollection.Count;
                int lineCount = textLineCollection.TextLine.Count;
                if (line == CurrentEndLineIndex)
                {
                    wordEnd = CurrentEndWordIndex;
                    charEnd = CurrentEndCharacterIndex;
                }
                else
                {
                    // A line other than the end line runs to its last word. If it has no words, it
                    // is skipped and adds nothing, not even a line break.
                    wordEnd = wordCount - 1;
                    if (wordCount > 0 && line >= 0 && line < lineCount)
                        charEnd = textLineCollection.TextLine[line].WordCollection[wordEnd].Text.Length - 1;
                    else
                        continue;
                }

                // True when the range covers the line from its first character to its last one.
                // For example, words "Hi" and "there" with word 0..1 and character 0..4 count as a
                // full line, and the line's own Text is used.
                bool isFullLine = wordStart == 0 && wordEnd == wordCount - 1 &&
                                  charStart == 0 && charEnd == textLineCollection.TextLine[line].WordCollection[wordEnd].Text.Length - 1;

                // Only the start and end lines can be partial; middle lines fall through to the
                // else branch.
                if (line == CurrentStartLineIndex || line == CurrentEndLineIndex)
                {
                    if (isFullLine)
                    {
                        SelectedText.Append(textLineCollection.TextLine[line].Text);
                    }
                    else
                    {
                        for (int word = wordStart; word <= wordEnd; word++)
                        {
                            if (word == wordStart)
                            {
                                string wordText = textLineCollection.TextLine[line].WordCollection[word].Text;

                                if (wordStart == wordEnd)
                                {
                                    // Characters charStart through charEnd, clamped to the end of
                                    // the word. For "Hello" with charStart 1 and charEnd 3 this
                                    // gives min(3, 4)=3, so "ell" is appended.
                                    int maxCharCount = Math.Min(charEnd - charStart + 1, wordText.Length - charStart);

                                    if (maxCharCount > 0 && charStart < wordText.Length)
                                    {
                                        SelectedText.Append(wordText.Substring(charStart, maxCharCount));
                                    }
                                    else
                                    {
                                        // If the count is not positive or charStart lies beyond
                                        // the word, the whole word is appended instead.
                                        SelectedText.Append(wordText);
                                    }
                                }
                                else
                                {
                                    // When the range spans several words, the start word
                                    // contributes everything from charStart onward.
                                    SelectedText.Append(wordText.Substring(charStart));
                                }
                            }
                            else if (word == wordEnd)
                            {
                                string wordText = textLineCollection.TextLine[line].WordCollection[word].Text;

                                // The end word contributes characters 0 through charEnd inclusive,
                                // or the whole word if charEnd lies past its end.
                                if (charEnd < wordText.Length)
                                {
                                    SelectedText.Append(wordText.Substring(0, charEnd + 1));
                                }
                                else
                                {
                                    SelectedText.Append(wordText);
                                }
                            }
                            else
                            {
                                // Words between the start and end words are appended whole.
                                SelectedText.Append(textLineCollection.TextLine[line].WordCollection[word].Text);
                            }
                        }
                    }
                    SelectedText.AppendLine();
                }
                else
                {
                    // Middle lines use the line's Text as extracted.
                    SelectedText.Append(textLineCollection.TextLine[line].Text);
                    SelectedText.AppendLine();
                }
            }
        }



        private void SetSelectionChanged(bool selectionChanged)
        {
            isSelectionChanged = selectionChanged;
        }

        /// <summary>
        /// Links the two objects both ways, so the document manager can reach this instance.
        /// </summary>
        internal void AssignDocumentManager(PdfDocumentManager pdfDocumentManager)
        {
            documentManager = pdfDocumentManager;
            if (pdfDocumentManager != null)
                pdfDocumentManager.TextInfoManager = this;
        }

        /// <summary>
        /// Extracts and caches the text lines of a 1-based page on a background task. It returns at
        /// once while a search is running or when the page is already cached.
        /// </summary>
        internal async void StoreTextAsync(int pageNumber)
        {
            //To store the extracted text in dictionary to avoid unnecessary ExtractText call while editing.
            if ((documentManager != null && documentManager.annotationsLoader != null && documentManager.annotationsLoader.IsSearchStarted) || pageText.ContainsKey(pageNumber))
                return;
            await Task.Run(() =>
            {
                PdfDocumentManager? manager = documentManager;
                if (manager != null)
                {
                    if (!pageText.ContainsKey(pageNumber))
                    {
                        TextLineCollection? textLineCollection = null;
                        PdfLoadedDocument? loadedDocument = manager.LoadedDocument;
                        // A null placeholder goes in before extraction, so a second call for the
                        // same page sees the key and does not extract again. Selection methods
                        // that find the null value return early.
                        pageText.Add(pageNumber, textLineCollection);
                        // ExtractText takes a 0-based page index, while the dictionary key is the
                        // 1-based page number. A document closed by an unload while its text is
                        // read leaves nothing to store.
                        try
                        {
                            loadedDocument?.Pages[pageNumber - 1].ExtractText(out textLineCollection!);
                        }
                        catch (Exception) when (manager.isUnloadingStarted)
                        {
                            return;
                        }
                        // Replaces the placeholder with the extracted lines. The value stays null
                        // if there was no loaded document.
                        pageText[pageNumber] = textLineCollection;
                    }
                }
            });
        }
        /// <summary>
        /// Moves one selection handle, or starts a selection, at a pixel position by hit-testing
        /// line, then word, then glyph. Word and glyph rectangles are widened to the page edges at
        /// the ends of a line, so a touch in the margin still lands on the first or last character.
        /// The hit is applied only if TextSelectionCrossingRestriction allows it.
        /// </summary>
        internal void SelectText(int pageNumber, Point positionInPixels, SelectionEnd selectionEnd)
        {
            if ((documentManager == null || documentManager.LoadedDocument == null) || !pageText.ContainsKey(pageNumber))
                return;

            TextLineCollection? textLineCollection = pageText[pageNumber];
            if (textLineCollection == null)
                return;

            for (int textLineIndex = 0; textLineIndex < textLineCollection.TextLine.Count; textLineIndex++)
            {
                TextLine textLine = textLineCollection.TextLine[textLineIndex];

                // To avoid the selection for watermark text.
                if (textLine.Text == TextWatermark)
                    continue;
                RepairTextLine(textLine);
                RectangleF lineBounds = textLine.Bounds;
                if (StartCharacterBounds != null && !isMoreThanOneColumns)
                {
                    // Line bounds are in PDF page units, so the band runs from x = 0 to the page
                    // width before it is converted to client coordinates.
                    lineBounds.X = 0;
                    lineBounds.Width = documentManager.LoadedDocument.Pages[pageNumber - 1].Size.Width;
                }
                Rect pdfPageRectToClientPageRect = documentManager.ConvertPdfPageRectToClientPageRect(lineBounds, pageNumber - 1);
                if (pdfPageRectToClientPageRect.Contains(positionInPixels))
                {
                    for (int wordIndex = 0; wordIndex < textLine.WordCollection.Count; wordIndex++)
                    {
                        TextWord textWord = textLine.WordCollection[wordIndex];
                        RectangleF wordBounds = textWord.Bounds;

                        if (AdjustWordRectForFreeSpace(wordIndex, wordBounds, textLine.WordCollection.Count - 1, pageNumber).Contains(positionInPixels))
                        {
                            for (int glyphIndex = 0; glyphIndex < textWord.Glyphs.Count; glyphIndex++)
                            {
                                TextGlyph textGlyph = textWord.Glyphs[glyphIndex];
                                RectangleF characterBounds = textGlyph.Bounds;

                                if (AdjustCharacterRectForFreeSpace(wordIndex, glyphIndex, pageNumber, characterBounds, textLine).Contains(positionInPixels))
                                {
                                    if (TextSelectionCrossingRestriction(textLineIndex, wordIndex, glyphIndex, selectionEnd))
                                        UpdateSelectionInfo(selectionEnd, pageNumber, textLineIndex, wordIndex, glyphIndex);
                                    // Only the first glyph containing the point is used. The break
                                    // after the glyph loop likewise stops at the first matching
                                    // word.
                                    break;
                                }
                            }
                            break;
                        }

                    }
                    // The search stops at the first line containing the point, even if no word or
                    // glyph in it was hit.
                    return;
                }
            }
        }

        /// <summary>
        /// Records whether the page at this position has more than one column, which SelectText
        /// uses to decide whether to widen line bounds. It does nothing if the page's text is not
        /// cached yet.
        /// </summary>
        internal void AsssignPageColumnsInfo(Point positionInPixels, int pageNumber)
        {
            if ((documentManager == null || documentManager.LoadedDocument == null) || !pageText.ContainsKey(pageNumber))
                return;
            TextLineCollection? textLineCollection = pageText[pageNumber];
            if (textLineCollection == null)
                return;
            isMoreThanOneColumns = CheckMoreThanOneColumns(textLineCollection, positionInPixels, pageNumber - 1);
        }

        /// <summary>
        /// Identifies whether the page has multiple columns or not.
        /// </summary>
        private bool CheckMoreThanOneColumns(TextLineCollection textLineCollection, Point positionInPixels, int pageIndex)
        {
            // Widens every non-watermark line to a full-width band and counts the bands that
            // contain the point. Two bands at the same height mean text sits side by side, so the
            // method returns true as soon as a second one is found.
            if (documentManager?.LoadedDocument == null)
                return false;
            int noOfColumnsFound = 0;
            float pageWidth = documentManager.LoadedDocument.Pages[pageIndex].Size.Width;
            foreach (TextLine textLine in textLineCollection.TextLine)
            {
                if (textLine.Text == TextWatermark)
                    continue;
                RectangleF lineBounds = textLine.Bounds;
                lineBounds.X = 0;
                lineBounds.Width = pageWidth;
                if (documentManager.ConvertPdfPageRectToClientPageRect(lineBounds, pageIndex).Contains(positionInPixels))
                {
                    noOfColumnsFound++;
                    if (noOfColumnsFound > 1)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// wordCollectionCount receives the index of the last word, not a count. The first word is
        /// stretched to the left edge; for example, X=72 with width 30 becomes X=0 with width 102.
        /// The last word is stretched to the right page edge, so a single word gets both. An empty
        /// Rect is returned when no document is loaded.
        /// </summary>
        private Rect AdjustWordRectForFreeSpace(int wordIndex, RectangleF wordBounds, int wordCollectionCount, int pageNumber)
        {
            Rect pdfPageRectToClientPageRect = new Rect();
            if (documentManager != null && documentManager.LoadedDocument != null)
            {

                if (wordIndex == 0)
                {
                    wordBounds.Width += wordBounds.X;
                    wordBounds.X = 0;
                }
                if (wordIndex == wordCollectionCount)
                {
                    wordBounds.Width = wordBounds.Width + (documentManager.LoadedDocument.Pages[pageNumber - 1].Size.Width - wordBounds.Right);
                }
                pdfPageRectToClientPageRect = documentManager.ConvertPdfPageRectToClientPageRect(wordBounds, pageNumber - 1);

            }
            return pdfPageRectToClientPageRect;
        }

        /// <summary>
        /// The same widening as for words, applied only to the first glyph of the first word (to
        /// the left edge) and to the last glyph of the last word (to the right page edge).
        /// </summary>
        private Rect AdjustCharacterRectForFreeSpace(int wordIndex, int characterIndex, int pageNumber, RectangleF characterBounds, TextLine textLine)
        {
            Rect pdfPageRectToClientPageRect = new Rect();
            TextWord textWord = textLine.WordCollection[wordIndex];
            if (documentManager != null && documentManager.LoadedDocument != null)
            {
                if (wordIndex == 0 && characterIndex == 0)
                {
                    characterBounds.Width += (characterBounds.X);
                    characterBounds.X = 0f;
                }
                if (wordIndex == textLine.WordCollection.Count - 1 && characterIndex == textWord.Glyphs.Count - 1)
                {
                    characterBounds.Width = characterBounds.Width + (documentManager.LoadedDocument.Pages[pageNumber - 1].Size.Width - characterBounds.Right);
                }
                pdfPageRectToClientPageRect = documentManager.ConvertPdfPageRectToClientPageRect(characterBounds, pageNumber - 1);
            }
            return pdfPageRectToClientPageRect;
        }

        /// <summary>
        /// Removes trailing words whose text is a single space, then rebuilds the line bounds from
        /// the first word's X and Y to the last word's Right. The height is the larger of the first
        /// and last word heights. For example, words at X 50..80 and 90..140 give X=50 and width
        /// 90. If no words remain, the bounds are left unchanged.
        /// </summary>
        private void RepairTextLine(TextLine textLine)
        {
            while (textLine.WordCollection.Count > 0 && textLine.WordCollection[textLine.WordCollection.Count - 1].Text == " ")
            {
                textLine.WordCollection.RemoveAt(textLine.WordCollection.Count - 1);
            }
            if (textLine.WordCollection.Count > 0)
            {
                textLine.Bounds = new RectangleF(textLine.WordCollection[0].Bounds.X, textLine.WordCollection[0].Bounds.Y, textLine.WordCollection[textLine.WordCollection.Count - 1].Bounds.Right - textLine.WordCollection[0].Bounds.X, Math.Max(textLine.WordCollection[0].Bounds.Height, textLine.WordCollection[textLine.WordCollection.Count - 1].Bounds.Height));
            }
        }

        /// <summary>
        /// Compares (line i, word j, glyph k) with the other end in that order. Start may move to
        /// any position up to and including the end, and End to any position from the start onward.
        /// Example: with the end at (2,3,1), a start at (2,3,4) is rejected and one at (2,2,9) is
        /// accepted. Other handles, and any handle when selection is not bubble based, are always
        /// accepted.
        /// </summary>
        private bool TextSelectionCrossingRestriction(int i, int j, int k, SelectionEnd selectionEnd)
        {
            if (!IsSelectionBubbleBased)
                return true;
            else if (selectionEnd == SelectionEnd.Start)
            {
                if (i < this.CurrentEndLineIndex)
                {
                    return true;
                }
                else if (i == this.CurrentEndLineIndex)
                {
                    if (j < this.CurrentEndWordIndex)
                    {
                        return true;
                    }
                    else if (j == this.CurrentEndWordIndex)
                    {
                        if (k <= this.CurrentEndCharacterIndex) return true;
                    }
                }
                return false;
            }
            else if (selectionEnd == SelectionEnd.End)
            {
                if (i > this.CurrentStartLineIndex)
                {
                    return true;
                }
                else if (i == this.CurrentStartLineIndex)
                {
                    if (j > this.CurrentStartWordIndex)
                    {
                        return true;
                    }
                    else if (j == this.CurrentStartWordIndex)
                    {
                        if (k >= this.CurrentStartCharacterIndex) return true;
                    }
                }
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// When the active handle changes, the other end is collapsed onto this handle's current
        /// position. For Start, the end indices take the start values; for End, the reverse. The
        /// setters mark the selection changed if any value differs. A repeated call with the same
        /// handle does nothing.
        /// </summary>
        internal void SwapSelectionInfo(SelectionEnd selectionEnd)
        {
            if (previousSelectionEnd != selectionEnd)
            {
                previousSelectionEnd = selectionEnd;
                if (selectionEnd == SelectionEnd.Start)
                {
                    this.CurrentEndLineIndex = this.CurrentStartLineIndex;
                    this.CurrentEndWordIndex = this.CurrentStartWordIndex;
                    this.CurrentEndCharacterIndex = this.CurrentStartCharacterIndex;
                }
                else if (selectionEnd == SelectionEnd.End)
                {
                    this.CurrentStartLineIndex = this.CurrentEndLineIndex;
                    this.CurrentStartWordIndex = this.CurrentEndWordIndex;
                    this.CurrentStartCharacterIndex = this.CurrentEndCharacterIndex;
                }
            }
        }

        /// <summary>
        /// Start and End move one side only and leave CurrentSelectionPageNumber unchanged, so the
        /// new indices are read against the page that was set when the selection began. Any other
        /// handle sets the page and a one-glyph selection at both ends.
        /// </summary>
        private void UpdateSelectionInfo(SelectionEnd selectionEnd, int pageNumber, int lineIndex, int wordIndex, int characterIndex)
        {
            if (selectionEnd == SelectionEnd.Start)
            {
                this.CurrentStartLineIndex = lineIndex;
                this.CurrentStartWordIndex = wordIndex;
                this.CurrentStartCharacterIndex = characterIndex;
            }
            else if (selectionEnd == SelectionEnd.End)
            {
                this.CurrentEndLineIndex = lineIndex;
                this.CurrentEndWordIndex = wordIndex;
                this.CurrentEndCharacterIndex = characterIndex;
            }
            else
            {
                UpdateTextSelectionPageNumber(pageNumber);
                UpdateStartAndEndIndex(lineIndex, lineIndex, wordIndex, wordIndex, characterIndex, characterIndex);
            }

            if (isSelectionChanged)
            {
                HandleSelectionChanged();
            }
        }

        /// <summary>
        /// Sets all six indices, then raises SelectionStarted and ContextMenuNeeded on every call,
        /// whether or not any value changed.
        /// </summary>
        private void UpdateStartAndEndIndex(int startLineIndex, int endLineIndex, int startWordIndex, int endWordIndex, int startCharacterIndex, int endCharacterIndex)
        {
            this.CurrentStartLineIndex = startLineIndex;
            this.CurrentEndLineIndex = endLineIndex;
            this.CurrentStartWordIndex = startWordIndex;
            this.CurrentEndWordIndex = endWordIndex;
            this.CurrentStartCharacterIndex = startCharacterIndex;
            this.CurrentEndCharacterIndex = endCharacterIndex;
            SelectionStarted?.Invoke(this, EventArgs.Empty);
            ContextMenuNeeded?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateTextSelectionPageNumber(int pageNumber)
        {
            this.CurrentSelectionPageNumber = pageNumber;
        }

        /// <summary>
        /// Bounds and text are rebuilt before SelectionInfoChanged is raised, so handlers read
        /// up-to-date data.
        /// </summary>
        private void HandleSelectionChanged()
        {
            UpdateSelectedTextBounds();
            UpdateSelectedText();
            SelectionInfoChanged?.Invoke(this, EventArgs.Empty);
            SetSelectionChanged(true);
        }

        /// <summary>
        /// Needs CurrentSelectionPageNumber to be a key in pageText, just as UpdateSelectedText
        /// does.
        /// </summary>
        private void UpdateSelectedTextBounds()
        {
            this.SelectedTextLineBoundsInPixels.Clear();
            TextLineCollection? textLineCollection = pageText[CurrentSelectionPageNumber];
            if (textLineCollection == null)
                return;
            GetSelectedTextBounds(textLineCollection);
        }

        /// <summary>
        /// Builds one PDF-space rectangle per selected line, then converts it to client
        /// coordinates. The start line runs from the start glyph's X to either the end glyph's
        /// Right (single-line selection) or the line's Right. Middle lines use full line bounds,
        /// and the end line runs from the line's X to the end glyph's Right. Example: start glyph
        /// X=100 on a line ending at 400 gives width 300.
        /// </summary>
        private void GetSelectedTextBounds(TextLineCollection textLineCollection)
        {
            for (int i = this.CurrentStartLineIndex; i <= this.CurrentEndLineIndex; i++)
            {
                // Lines whose text is empty or whitespace get no rectangle.
                bool isLineIndexNull = string.IsNullOrEmpty(textLineCollection.TextLine[i].Text.Trim());
                if (isLineIndexNull)
                    continue;
                float x = 0;
                float y = 0;
                float width = 0;
                float height = 0;
                if (i == this.CurrentStartLineIndex)
                {
                    TextLine startLine = textLineCollection.TextLine[this.CurrentStartLineIndex];
                    // To avoid the selection for watermark text.
                    if (startLine.Text == TextWatermark)
                        continue;
                    RectangleF firstLineBounds = startLine.Bounds;
                    x = startLine.WordCollection[this.CurrentStartWordIndex].Glyphs[this.CurrentStartCharacterIndex].Bounds.X;
                    y = firstLineBounds.Y;
                    height = firstLineBounds.Height;
                    if (this.CurrentStartLineIndex == this.CurrentEndLineIndex)
                        width = startLine.WordCollection[this.CurrentEndWordIndex].Glyphs[this.CurrentEndCharacterIndex].Bounds.Right - x;
                    else
                        width = firstLineBounds.Right - x;
                }
                else
                {
                    x = textLineCollection.TextLine[i].Bounds.X;
                    y = textLineCollection.TextLine[i].Bounds.Y;
                    height = textLineCollection.TextLine[i].Bounds.Height;
                    if (i != this.CurrentEndLineIndex)
                        width = textLineCollection.TextLine[i].Bounds.Width;
                    else
                        width = textLineCollection.TextLine[this.CurrentEndLineIndex].WordCollection[this.CurrentEndWordIndex].Glyphs[this.CurrentEndCharacterIndex].Bounds.Right - x;
                }
                if (documentManager != null)
                {
                    Rect bounds = documentManager.ConvertPdfPageRectToClientPageRect(new RectangleF(x, y, width, height), this.CurrentSelectionPageNumber - 1);
                    this.SelectedTextLineBoundsInPixels.Add(bounds);
                }
            }
        }

        /// <summary>
        /// Resets the backing fields directly, bypassing the setters, so isSelectionChanged is left
        /// as it is. It does nothing when no selection page is set.
        /// </summary>
        internal void ClearSelectionInfo()
        {
            if (this.CurrentSelectionPageNumber != 0)
            {
                SelectionClearRequested?.Invoke(this, EventArgs.Empty);
                this.CurrentSelectionPageNumber = 0;
                this._currentStartCharacterIndex = -1;
                this._currentEndCharacterIndex = -1;
                this._currentStartLineIndex = -1;
                this._currentEndLineIndex = -1;
                this._currentStartWordIndex = -1;
                this._currentEndWordIndex = -1;
                this.StartCharacterBounds = null;
                this.previousSelectionEnd = SelectionEnd.Both;
                this.SelectedTextLineBoundsInPixels.Clear();
                this.SelectedText.Clear();
            }
        }

        /// <summary>
        /// Empties every cached line's word list and every line list, then the dictionary itself.
        /// Null placeholders from pending extractions are skipped.
        /// </summary>
        internal void ClearTextInfo()
        {
            foreach (TextLineCollection? textLineCollection in pageText.Values)
            {
                if (textLineCollection == null)
                    continue;
                foreach (TextLine textLine in textLineCollection.TextLine)
                {
                    textLine.WordCollection.Clear();
                }
                textLineCollection.TextLine.Clear();
            }
            pageText.Clear();
        }
    }
}
