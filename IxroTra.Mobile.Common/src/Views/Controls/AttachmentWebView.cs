/*
 * Extends the Xamarin.Forms WebView with two bindable string properties, AttachmentSource and
 * ImageFilePath. The class itself only stores these values and raises change notifications,
 * leaving their use to whatever consumes the control.
 */
using System;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public class AttachmentWebView : WebView
    {
        /// <summary>
        /// Defaults to null. Bindings and XAML write through this property directly, skipping the
        /// CLR setter and its early-return check.
        /// </summary>
        public static readonly BindableProperty AttachmentSourceProperty = BindableProperty.Create(
            nameof(AttachmentSource),
            typeof(string),
            typeof(AttachmentWebView),
            default(string));

        public string AttachmentSource
        {
            get => (string)GetValue(AttachmentSourceProperty);
            set
            {
                // The comparison is ordinal, so values that differ only in letter case count as a
                // change and are stored.
                if (string.Equals(AttachmentSource, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(AttachmentSourceProperty, value);
                OnPropertyChanged(nameof(AttachmentSource));
            }
        }

        public static readonly BindableProperty ImageFilePathProperty = BindableProperty.Create(
            nameof(ImageFilePath),
            typeof(string),
            typeof(AttachmentWebView),
            default(string));

        public string ImageFilePath
        {
            get => (string)GetValue(ImageFilePathProperty);
            set
            {
                if (string.Equals(ImageFilePath, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ImageFilePathProperty, value);
                OnPropertyChanged(nameof(ImageFilePath));
            }
        }
    }
}
