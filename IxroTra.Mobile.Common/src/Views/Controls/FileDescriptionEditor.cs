/*
 * An Editor subtype that adds no behavior; its constructor only calls the base constructor.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public class FileDescriptionEditor : Editor
    {
        public FileDescriptionEditor() : base()
        {
        }
    }
}
