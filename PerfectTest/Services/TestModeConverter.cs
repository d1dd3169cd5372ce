/*
 * Inverts a boolean for a binding and returns it as text. It returns "True" when the value's
 * string form is exactly "False", and "False" for anything else, including null and other casings.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PerfectTest.Services
{
    public class TestModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (System.Convert.ToString(value) == "False")
                return "True";
            else
                return "False";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
