/*
 * Returns a visibility flag from whether the bound string is null or empty. By default, empty
 * gives true and non-empty gives false; a parameter of exactly "1" flips both results.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PerfectTest.Services
{
    public class HiddenWhenEmptyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a string becomes null here, so it counts as empty.
            var strValue = value as string;
            var hiddenValue = parameter as string;

            if (string.IsNullOrEmpty(strValue))
            {
                if (hiddenValue == "1")
                    return false;

                return true;
            }

            if (hiddenValue == "1")
                return true;

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
