namespace Syncfusion.Maui.PdfViewer;

/// <summary>
/// Defines a "ContextMenuItem" class.
/// </summary>
internal class ContextMenuItem
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ContextMenuItem" /> class.
    /// </summary>
    /// <param name="name">Defines <see cref="string"/>.</param>
    /// <param name="icon">Defines <see cref="string"/>.</param>
    public ContextMenuItem(string name, string icon)
    {
        // Both values are stored as given, with no checks.
        this.Name = name;
        this.Icon = icon;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets <see cref="Name"/>.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets <see cref="Icon"/>.
    /// </summary>
    public string Icon { get; set; }

    #endregion
}
