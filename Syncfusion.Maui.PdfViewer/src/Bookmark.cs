using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer;

/// <summary>
/// Represents a class for serialization and deserialization of bookmark.
/// </summary>
public class Bookmark : INotifyPropertyChanged
{
    #region Fields

    /// <summary>
    /// Indicates the page number of the bookmark.
    /// </summary>
    private int pageNumber = 0;

    /// <summary>
    /// Indicates the name of the bookmark.
    /// </summary>
    private string name = string.Empty;

    #endregion

    #region Events

    /// <summary>
    /// This is raised only for Name, because PageNumber cannot change after construction.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    #endregion

    #region Constructor

    /// <summary>
    /// The page number is stored without any range check.
    /// </summary>
    public Bookmark(string name, int pageNumber)
    {
        this.Name = name;
        this.PageNumber = pageNumber;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the page number for the bookmark.
    /// </summary>
    public int PageNumber
    {
        get { return this.pageNumber; }
        private set { this.pageNumber = value; }
    }

    /// <summary>
    /// Gets or sets the bookmark name.
    /// </summary>
    public string Name
    {
        get { return this.name; }

        set
        {
            // Assigning an equal name raises no notification.
            if (this.name != value)
            {
                this.name = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Name)));
            }
        }
    }

    #endregion
}
