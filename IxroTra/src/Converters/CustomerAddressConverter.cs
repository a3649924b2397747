/*
 * Builds a multi-line address from a Customer: Address1, then Address2 if present, then a city and
 * state line; null or non-Customer input gives null.
 */
using IxroTra.Models;
using System;
using System.Globalization;

namespace IxroTra.Converters;
public class CustomerAddressConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
        {
            return null;
        }

        if (value is Customer customer)
        {
            // Address1 starts the text as it is; a null Address1 adds nothing when the later parts
            // are concatenated.
            string add = customer.Address1;
            if (!string.IsNullOrEmpty(customer.Address2))
            {
                add = add + Environment.NewLine + customer.Address2;
            }

            // Combine city and state
            if (!string.IsNullOrEmpty(customer.City) && !string.IsNullOrEmpty(customer.State))
            {
                // With City "Austin" and State "TX", this line adds "Austin, TX" after a line
                // break.
                add = add + Environment.NewLine + customer.City + ", " + customer.State;
            }
            else if (!string.IsNullOrEmpty(customer.City))
            {
                add = add + Environment.NewLine + customer.City;
            }
            else
            {
                // This branch runs when City is empty, even if State is also empty, in which case
                // only a line break is appended.
                add = add + Environment.NewLine + customer.State;
            }

            return add;
        }

        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
