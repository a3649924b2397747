/*
 * Wraps a PDF bookmark as a bindable node for a bookmark pane. The constructor copies the title,
 * the target page index and the target location, and records whether the bookmark has children.
 * Child nodes are built lazily the first time Children is read, one wrapper per child bookmark,
 * and the list is then cached. IsExpanded raises PropertyChanged on every set so that bound views
 * can react.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;

namespace Syncfusion.Maui.PdfViewer;

/// <summary>
/// Defines a "BookmarkPaneBindingContext" class.
/// </summary>
internal class BookmarkPaneBindingContext : INotifyPropertyChanged
{
    #region Fields

    /// <summary>
    /// Defines <see cref="PdfBookmark"/>.
    /// </summary>
    private PdfBookmark? bookmark;

    /// <summary>
    /// Defines <see cref="IsExpanded"/>.
    /// </summary>
    private bool isExpanded;

    /// <summary>
    /// Defines <see cref="children"/>.
    /// </summary>
    private IReadOnlyList<BookmarkPaneBindingContext>? children;

    #endregion

    #region Events

    /// <summary>
    /// Defines <see cref="PropertyChanged"/>.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    #endregion

    #region Properties

    /// <summary>
    /// Gets <see cref="Children"/>.
    /// </summary>
    internal IReadOnlyList<BookmarkPaneBindingContext>? Children
    {
        get
        {
            // The list is built only once and the cached list is returned on later reads; when no
            // bookmark is held, null is returned.
            if (this.children == null && this.bookmark != null)
            {
                this.children = new List<BookmarkPaneBindingContext>();
                // Each child gets its own wrapper, which in turn delays building its own children,
                // so deeper levels are created only when their Children is read.
                foreach (PdfBookmark b in this.bookmark)
                {
                    ((List<BookmarkPaneBindingContext>)this.children).Add(new BookmarkPaneBindingContext(b));
                }

                return this.children;
            }
            else
            {
                return this.children;
            }
        }
    }

    /// <summary>
    /// Gets or sets <see cref="PageIndex"/>.
    /// </summary>
    internal int PageIndex { get; private set; }

    internal PointF Destination { get; set; }

    public bool IsExpanded
    {
        get
        {
            return this.isExpanded;
        }

        set
        {
            this.isExpanded = value;
            // The event is raised even when the new value equals the old one, because this setter
            // has no equality check.
            this.OnPropertyChanged("IsExpanded");
        }
    }

    public int LeftMargin { get; set; }

    public string Title { get; private set; }

    public bool HasChildren { get; private set; }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="BookmarkPaneBindingContext" /> class.
    /// </summary>
    /// <param name="bookmark">Defines <see cref="PdfBookmark"/>.</param>
    internal BookmarkPaneBindingContext(PdfBookmark bookmark)
    {
        this.bookmark = bookmark;
        this.Title = bookmark.Title;
        PdfLoadedPage? page;
        // A named destination takes priority over a direct one; if neither exists, PageIndex stays
        // 0 and Destination stays at (0, 0).
        if (bookmark.NamedDestination is not null && bookmark.NamedDestination.Destination is not null)
        {
            page = bookmark.NamedDestination.Destination.Page as PdfLoadedPage;
            this.PageIndex = bookmark.NamedDestination.Destination.PageIndex;
            this.Destination = new PointF(bookmark.NamedDestination.Destination.Location.X, bookmark.NamedDestination.Destination.Location.Y);
        }
        else if (bookmark.Destination is not null)
        {
            page = bookmark.Destination.Page as PdfLoadedPage;
            this.PageIndex = bookmark.Destination.PageIndex;
            this.Destination = new PointF(bookmark.Destination.Location.X, bookmark.Destination.Location.Y);
        }

        // This is taken from the bookmark's Count, so building Children is not needed to know
        // whether an expander should be shown.
        this.HasChildren = bookmark.Count > 0;
    }

    #endregion
    
    #region Methods

    /// <summary>
    /// Occurs when property changed.
    /// </summary>
    /// <param name="propertyName">Defines <see cref="string"/>.</param>
    private void OnPropertyChanged(string propertyName = "")
    {
        // If there are no subscribers, the null-conditional call does nothing.
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion
}
