/*
 * Defines a ViewCell subclass that adds nothing beyond its base class.
 */
using Microsoft.Maui.Controls;
namespace IxroTra.CustomControls;

public class SelectionStyleViewCell : ViewCell
{
    /// <summary>
    /// Empty; only the implicit base ViewCell constructor runs.
    /// </summary>
    public SelectionStyleViewCell()
    {
    }
}
