/*
 * Extends the MAUI WebView with three bindable properties (an attachment source string, an image
 * file path and an image stream) so pages can set or bind them through XAML or code. The class
 * only stores these values and adds no behaviour of its own.
 */
using Microsoft.Maui.Controls;


namespace IxroTra.CustomControls
{
    public class AttachmentWebView : WebView
    {
        /// <summary>
        /// Each of the three properties defaults to null and binds two-way by default, so a binding
        /// with no explicit mode also pushes changes back to its source.
        /// </summary>
        public static readonly BindableProperty AttachmentSourceProperty =
            BindableProperty.Create(
                nameof(AttachmentSource),
                typeof(string),
                typeof(AttachmentWebView),
                defaultValue: default(string),
                defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty ImageFilePathProperty =
            BindableProperty.Create(
                nameof(ImageFilePath),
                typeof(string),
                typeof(AttachmentWebView),
                defaultValue: default(string),
                defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty ImageStreamProperty =
            BindableProperty.Create(
                nameof(ImageStream),
                typeof(Stream),
                typeof(AttachmentWebView),
                defaultValue: default(Stream),
                defaultBindingMode: BindingMode.TwoWay);

        public string AttachmentSource
        {
            get => (string)GetValue(AttachmentSourceProperty);
            set => SetValue(AttachmentSourceProperty, value);
        }

        public string ImageFilePath
        {
            get => (string)GetValue(ImageFilePathProperty);
            set => SetValue(ImageFilePathProperty, value);
        }

        /// <summary>
        /// Holds the stream exactly as given; this class neither opens, copies nor disposes it.
        /// </summary>
        public Stream ImageStream
        {
            get => (Stream)GetValue(ImageStreamProperty);
            set => SetValue(ImageStreamProperty, value);
        }
    }

}
