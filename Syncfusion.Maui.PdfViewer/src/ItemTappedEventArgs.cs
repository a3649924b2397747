/*
 * Carries tap event data as item text or as a view; each constructor sets one field and leaves the
 * other null.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.PdfViewer
{
    internal class ItemTappedEventArgs : EventArgs
    {
        internal string Item;
        public View TappedItem;
        public ItemTappedEventArgs(IView view)
        {
            // Becomes null when the given view is not a View.
            this.TappedItem = view as View;
        }

        internal ItemTappedEventArgs(string item)
        {
            Item = item;
        }
    }
}
