/*
 * Chooses a colour from the text of the Label passed as the parameter and does not use the bound
 * value. Text of "False" gives "#38CFFA" and any other text gives "#fc030f"; a null parameter
 * throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PerfectTest.Services
{
    public class UserSelectedIColorConverter : IValueConverter
    { 
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var label = (parameter as Label); 
            if (label.Text == "False")
                return "#38CFFA";
            else
                return "#fc030f";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
