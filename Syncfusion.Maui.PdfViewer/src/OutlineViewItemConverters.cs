using System.Globalization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Converts an integer margin value to a Thickness structure.
    /// </summary>
    internal class OutlineElementMarginConverter : IValueConverter
    {
        #region Methods

        /// <summary>
        /// Converts an integer margin value to a Thickness structure.
        /// </summary>
        /// <param name="value">The integer margin value to convert.</param>
        /// <param name="targetType">The target type of the conversion.</param>
        /// <param name="parameter">An optional parameter for the conversion.</param>
        /// <param name="culture">The culture information for the conversion.</param>
        /// <returns>A Thickness structure representing the converted margin.</returns>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // A null value means no indent.
            int margin = 0;

            if (value != null)
            {
                // Unboxing requires a boxed int. A long or double here throws
                // InvalidCastException.
                margin = (int)value;
            }

            // Only the left side is set. For example, 20 gives Thickness(20, 0, 0, 0).
            return new Thickness(margin, 0, 0, 0);
        }

        /// <summary>
        /// Converting back is not supported.
        /// </summary>
        /// <param name="value">The value to convert back.</param>
        /// <param name="targetType">The target type of the conversion.</param>
        /// <param name="parameter">An optional parameter for the conversion.</param>
        /// <param name="culture">The culture information for the conversion.</param>
        /// <returns>Does not return; always throws.</returns>
        /// <exception cref="NotImplementedException">Always thrown since this method is not implemented.</exception>
        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// Converts a boolean value to a padding thickness for an outline element.
    /// </summary>
    internal class OutlineElementPaddingConverter : IValueConverter
    {
        #region Methods

        /// <summary>
        /// Converts a boolean value to a Thickness structure representing padding.
        /// </summary>
        /// <param name="value">The boolean value indicating whether the element has no parent.</param>
        /// <param name="targetType">The target type of the conversion.</param>
        /// <param name="parameter">An optional parameter for the conversion.</param>
        /// <param name="culture">The culture information for the conversion.</param>
        /// <returns>Returns a Thickness structure with padding settings.</returns>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            int verticalPadding = 0;

            if (value != null)
            {
                // True gives no vertical padding, and false gives 2 above and below. Null is
                // treated like true. A non-bool value throws on the cast.
                verticalPadding = (bool)value ? 0 : 2;
            }

            // Right padding is always 10. For example, false gives Thickness(0, 2, 10, 2).
            return new Thickness(0, verticalPadding, 10, verticalPadding);
        }

        /// <summary>
        /// Converting back is not supported.
        /// </summary>
        /// <param name="value">The value to be converted back.</param>
        /// <param name="targetType">The target type of the conversion.</param>
        /// <param name="parameter">An optional parameter for the conversion.</param>
        /// <param name="culture">The culture information for the conversion.</param>
        /// <returns>Does not return; always throws.</returns>
        /// <exception cref="NotImplementedException">The method is not implemented.</exception>
        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
