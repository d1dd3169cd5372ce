/*
 * Builds a vertical grid layout whose span, the column count, is the bound integer. The value must
 * be a boxed int, or the cast throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PerfectTest.Services
{
    public class ItemsLayoutConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new GridItemsLayout((int)value, ItemsLayoutOrientation.Vertical);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
