#if !WINDOWS
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
namespace Syncfusion.Maui.PdfViewer
{
    internal class KeyboardGestureManager : IKeyboardListener
    {
        /// <summary>
        /// Indicates PdfViewer object
        /// </summary>
        SfPdfViewer m_pdfViewer;

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyboardGestureManager"/> class.
        /// </summary>
        /// <param name="pdfViewer">The pdf viewer instance.</param>
        internal KeyboardGestureManager(SfPdfViewer pdfViewer)
        {
            this.m_pdfViewer = pdfViewer;
            this.m_pdfViewer.AddKeyboardListener(this);
        }

        /// <summary>
        /// Handles the key down event.
        /// </summary>
        /// <param name="args">The data of the event.</param>
        public void OnKeyDown(KeyEventArgs args)
        {
        }

        /// <summary>
        /// Checks if the editable list box can receive key events.
        /// </summary>
        /// <param name="keyDown">True if key is down; otherwise, false.</param>
        /// <param name="args">The data of the event.</param>
        private void CheckEditableListBoxReceivesKeyEvent(bool keyDown, KeyEventArgs args)
        {
            IEnumerable<FormField> listboxFormFields = this.m_pdfViewer.FormFields
            .Where(@field => @field is ListBoxFormField);
            foreach (FormField @field in listboxFormFields)
            {
                ListBoxFormField? listBox = @field as ListBoxFormField;
                if (listBox != null)
                {
                    if (keyDown)
                        listBox.OnKeyDown(args);
                    else
                        listBox.OnKeyUp(args);
                }
            }
        }

        /// <summary>
        /// Handles the key up event.
        /// </summary>
        /// <param name="args">The data of the event.</param>
        public void OnKeyUp(KeyEventArgs args)
        {
        }
    }
}
#endif
