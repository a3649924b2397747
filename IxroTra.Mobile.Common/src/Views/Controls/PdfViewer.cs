/*
 * Exposes a PDF file path as a bindable string on a Xamarin.Forms view, raising change notices
 * when it is set.
 */
using System;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public class PdfViewer : View, IPdfViewer
    {

        public static readonly BindableProperty FilePathProperty =
            BindableProperty.Create(nameof(FilePath), typeof(string), typeof(PdfViewer));

        public string FilePath
        {
            get
            {
                return (string)GetValue(FilePathProperty);
            }

            set
            {
                // Ordinal match: repeating the same path returns without notifying, while a path
                // differing only in letter case counts as new.
                if (string.Equals(FilePath, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(FilePathProperty, value);
                OnPropertyChanged(nameof(FilePath));
            }
        }
    }
}
