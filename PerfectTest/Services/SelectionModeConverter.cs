/*
 * Turns selection off for a carousel whose current test has a single question and otherwise passes
 * the bound selection mode through. The parameter must be a CarouselView bound to a TestViewModel.
 * ConvertBack returns the value unchanged.
 */
using PerfectTest.ViewModels;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PerfectTest.Services
{
    public class SelectionModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isSingleQuestion = (((parameter as CarouselView).BindingContext as TestViewModel).CurrentTest.Questions.Count == 1);
            if (isSingleQuestion)
            {
                return SelectionMode.None;
            }
            else
            {
                return (SelectionMode)(value);
            }
                
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
