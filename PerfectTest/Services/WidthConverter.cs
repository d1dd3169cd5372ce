/*
 * Sizes answer cells: on iOS, with a CollectionView parameter bound to a Question, it returns
 * ScreenWidth divided by AnswersPerLine, so 375 with 3 per line gives 125. Otherwise it returns
 * -1, the Xamarin.Forms value for an unset size request; the bound value is never read.
 */
using System;
using Xamarin.Forms;
using PerfectTest.Models;

namespace PerfectTest.Services
{
    public class WidthConverter : IValueConverter
    {
        public WidthConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var collection = parameter as CollectionView;
            if ((App.Constant.DeviceType == "iOS") && collection != null && collection.BindingContext != null)
            {
                var numberOfItemsPerLine = (collection.BindingContext as Question).AnswersPerLine;
                return App.Constant.ScreenWidth / numberOfItemsPerLine;
            }
            return -1;
        }

        /// <summary>
        /// The binding is one-way only.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
