/*
 * Wraps bound HTML for display. Content that starts with an img tag is placed in a full-viewport
 * flex container that centres the image and caps its size at a percentage of the container. Any
 * other content gets a larger font on non-phone idioms and is prefixed with Utility.ExtraIOSHtml.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PerfectTest.Services
{
    public class HtmlImage : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var html = System.Convert.ToString(value);
            // The parameter sets the image size cap in percent and defaults to 90. For example, a
            // parameter of "70" yields max-width and max-height of 70%.
            var pValue = "90";
            if (parameter != null)
                pValue = parameter.ToString();

            var htmlIV = "";
            // This check is case-sensitive and needs the tag at the very start. Leading whitespace
            // or "<IMG " sends the content down the text branch instead.
            if (html.StartsWith("<img "))
            {
                htmlIV = @"<style>     
                        html,body {width:100%;height:100%;margin:0px;padding:0px;}
                        /* Set the height of the container */
                        .container {
                            height: 100vh; /* 100% of viewport height */
                            display: flex; /* Use flexbox */
                            justify-content: center; /* Horizontally center */
                            align-items: center; /* Vertically center */
                        }

                        /* Set the maximum width of the image */
                        .container img {
                            max-width: " + pValue + @"%; /* Make sure the image doesn't overflow the container */
                            max-height: " + pValue + @"%;
                        }
                    </style><meta name='viewport' content='width=device-width,initial-scale=1,maximum-scale=1,user-scalable=no'/><div class=""container"">
                         " + html + @"
                    </div>";
            }
            else
            {
                if(Device.Idiom != TargetIdiom.Phone)
                {
                    // Only the exact text "font-size:16px;" is enlarged. Other sizes, or the same
                    // rule written with different spacing, stay unchanged.
                    html = html.Replace("font-size:16px;", "font-size:28px;");
                }
                htmlIV = Utility.ExtraIOSHtml + html;
            }


            return htmlIV;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
