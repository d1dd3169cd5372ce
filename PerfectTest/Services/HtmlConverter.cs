/*
 * Strips a fixed 95% size rule from bound HTML text, depending on orientation and idiom. Landscape
 * tablets and desktops lose "height:95%", while landscape phones and every portrait device lose
 * "width:95%". Other landscape idioms keep both rules.
 */
using System;
using System.Globalization;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PerfectTest.Services
{
    public class HtmlConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Convert.ToString turns null into an empty string, so Replace never runs on null.
            // Only the exact text without spaces is matched.
            var html = System.Convert.ToString(value);
            if (DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape)
            {
                if (Device.Idiom == TargetIdiom.Tablet || Device.Idiom == TargetIdiom.Desktop)
                    html = html.Replace("height:95%", "");
                else if (Device.Idiom == TargetIdiom.Phone)
                    html = html.Replace("width:95%", "");
            }
            else
            {
                html = html.Replace("width:95%", "");
            }
                

            return html;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
