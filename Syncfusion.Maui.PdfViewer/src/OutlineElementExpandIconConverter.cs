using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
#if IOS
using UIKit;
using CoreGraphics;
#elif ANDROID
using Android.Widget;
using Color = Android.Graphics.Color;
using TextAlignment = Android.Views.TextAlignment;
#endif
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a converter for determining the icon to be used in the outline view
    /// based on whether the item is expanded or collapsed.
    /// </summary>
    internal class OutlineElementExpandIconConverter : IValueConverter
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the text direction is right-to-left (RTL).
        /// </summary>
        internal bool IsRTL { get; set; }

        #endregion

        #region Methods
      
        /// <summary>
        /// Converts a boolean value to a corresponding icon string representation.
        /// </summary>
        /// <param name="value">The boolean value to be converted.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A string representation of the icon corresponding to the provided boolean value.
        /// If the value is <c>null</c>, an empty string is returned.
        /// </returns>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            string icon = string.Empty;

            if (value != null)
            {
                string expand = "\ue706";
                string collapse = "\ue705";

                if (IsRTL)
                {
                    collapse = "\ue708";
                }

                icon = (bool)value ? collapse : expand;
            }

            return icon;
        }

        /// <summary>
        /// Converts the value back.
        /// </summary>
        /// <param name="value">The value to be converted back.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>This method is not implemented. Throws NotImplementedException when called.</returns>
        /// <exception cref="NotImplementedException">Thrown when this method is called.</exception>
        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
