/*
 * Declares a control contract with one settable file path string.
 */
namespace IxroTra.Mobile.Common.Views.Controls
{
    public interface IPdfViewer
    {
        string FilePath { get; set; }
    }
}
