/*
 * Maps a bound answer to the item at the same place in the Answers list of the question bound to
 * the CollectionView parameter. A null or non-Answer value gives null, and ConvertBack passes the
 * value through.
 */
using PerfectTest.Models;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PerfectTest.Services
{
    public class UserSelectedItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var answer = value as Answer;
            Question question = ((parameter as CollectionView).BindingContext as Question);
            if (answer != null)
            {
                // The Id is used as a 1-based position, so Id 3 returns Answers[2]. This assumes
                // ids run 1, 2, 3 in list order; an Id past the end of the list throws.
                return question.Answers[answer.Id - 1];
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
