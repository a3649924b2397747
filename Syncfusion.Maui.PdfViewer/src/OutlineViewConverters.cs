using System.Globalization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Converts FlowDirection to a rotation angle in degrees.
    /// </summary>
    internal class FlowDirectionToRotationConverter : IValueConverter
    {
        #region Methods

        /// <summary>
        /// Converts a FlowDirection value to a rotation angle in degrees.
        /// </summary>
        /// <param name="value">The FlowDirection value to convert.</param>
        /// <param name="targetType">The target type of the conversion.</param>
        /// <param name="parameter">A parameter used in the conversion.</param>
        /// <param name="culture">The CultureInfo used in the conversion.</param>
        /// <returns>A double representing the rotation angle in degrees.</returns>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Any value that is not a FlowDirection, including null, yields null rather than a
            // rotation.
            if (value is FlowDirection flowDirection)
            {
                // RightToLeft gives 180 so the bound element is turned to face the other way.
                // LeftToRight and MatchParent give 0. The result is a boxed double.
                double degree = flowDirection == FlowDirection.RightToLeft ? 180 : 0;
                return degree;
            }

            return null;
        }

        /// <summary>
        /// Converts back the value in the opposite direction.
        /// This method is not implemented and will throw a NotImplementedException when called.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The type to convert the value to.</param>
        /// <param name="parameter">A parameter to use in the conversion.</param>
        /// <param name="culture">The culture to use in the conversion.</param>
        /// <returns>Throws NotImplementedException.</returns>
        /// <exception cref="NotImplementedException">Thrown when this method is called.</exception>
        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // This converter supports one-way bindings only. A two-way binding that writes back
            // throws here.
            throw new NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// Represents a converter that inverses a boolean value.
    /// </summary>
    internal class InverseBooleanConverter : IValueConverter
    {
        #region Methods

        /// <summary>
        /// Converts a boolean value to its inverse.
        /// </summary>
        /// <param name="value">The boolean value to convert.</param>
        /// <param name="targetType">The target type of the conversion.</param>
        /// <param name="parameter">Optional parameter for the conversion.</param>
        /// <param name="culture">The culture information for the conversion.</param>
        /// <returns>Returns the inverse of the boolean value if the value is boolean; otherwise, returns <c>null</c>.</returns>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // A non-bool value, including null, yields null, not false.
            if (value is bool boolValue)
            {
                return !boolValue;
            }

            return null;
        }

        /// <summary>
        /// Converts a value back from its converted form to its original form.
        /// </summary>
        /// <param name="value">The value to convert back.</param>
        /// <param name="targetType">The target type of the conversion.</param>
        /// <param name="parameter">An optional parameter for the conversion.</param>
        /// <param name="culture">The culture information for the conversion.</param>
        /// <returns>Throws NotImplementedException as ConvertBack is not implemented.</returns>
        /// <exception cref="NotImplementedException">Thrown when the method is not implemented.</exception>
        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Writing back through this converter always throws, so it must only be used in
            // one-way bindings.
            throw new NotImplementedException();
        }

        #endregion
    }
}
