namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Provides utility methods for dispatching actions related to a view.
    /// </summary>
    internal class DispatcherUtils
    {
        /// <summary>
        /// Method to run the action on the view's dispatcher when dispatching is required.
        /// </summary>
        /// <param name="view">The view that the action is associated with.</param>
        /// <param name="action">The action to be executed.</param>
        internal static void Dispatch(Microsoft.Maui.Controls.View view, Action action)
        {
            // Runs at once when already on the dispatcher's thread, so the action may complete
            // before this returns or later, depending on the calling thread.
            if (view.Dispatcher.IsDispatchRequired)
            {
                view.Dispatcher.Dispatch(action);
            }
            else
            {
                action.Invoke();
            }
        }
    }
}
