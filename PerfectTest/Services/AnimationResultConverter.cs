/*
 * Turns a score percentage into the name of a result animation file: a score at or above the
 * configured pass percentage picks the success file, and any lower score picks the failure file.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PerfectTest.Services
{
    public class AnimationResultConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be a boxed double, or this cast throws.
            double percentage = (double)value;
            return percentage >= App.CurrentConfig.PassScorePercentage ? "examSuccess.json" : "examFailed.json";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
