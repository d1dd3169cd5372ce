/*
 * Computes a height for an answer button from the answer's question layout, the screen size, the
 * orientation, the device idiom and the app mode. It first sets a per-button margin and reserves
 * for surrounding space, then computes two candidate heights: one from the long screen side and
 * one from the short side divided among the answers on a line. It returns the smaller of the two.
 */
using PerfectTest.Models;
using System;
using System.Globalization;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PerfectTest.Services
{
    public class HeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be an Answer, or the cast throws. An answer with no parent question
            // falls back to 3 answers per line.
            Question question = ((Answer)value).Parent;

            int answersPerLine = 3;
            if(question != null)
            {
                answersPerLine = question.AnswersPerLine;
            }

            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            var orientation = mainDisplayInfo.Orientation;

            double otherHeight = 6;
            if (Device.Idiom == TargetIdiom.Tablet || Device.Idiom == TargetIdiom.Desktop)
            {
                otherHeight = 36;
            }

            double portraitReserve = 100;
            double landscapeReserve = 185;
            // Outside pro and kids modes, extra margin and landscape reserve are added.
            if (!(App.CurrentConfig.IsProMode || App.CurrentConfig.IsKidsApp))
            {
                otherHeight += 20;
                landscapeReserve += 40;
            }

            // One answer per line returns -1 without any size math; Xamarin.Forms size requests
            // treat -1 as unset.
            if (answersPerLine == 1)
            {
                return -1;
            }
            else if (answersPerLine == 2)
            {
                // Two per line resets both reserves, so the earlier landscape +40 is dropped while
                // the otherHeight +20 carries over.
                portraitReserve = 140;
                landscapeReserve = 230;
                if (!(App.CurrentConfig.IsProMode || App.CurrentConfig.IsKidsApp))
                {
                    otherHeight += 50;
                    landscapeReserve += 50;
                }
            }

            if (orientation == DisplayOrientation.Landscape)
            {
                double w = 0;
                double l = 0;
                // In landscape, w is always the shorter screen side and l the longer, whichever
                // way App.Constant stores them. Example: a 400×800 pro phone with 3 per line gives
                // min((400−185)/2 = 107.5, 800/2/3−6 ≈ 127.3) = 107.5.
                if (App.Constant.ScreenHeight > App.Constant.ScreenWidth)
                {
                    w = App.Constant.ScreenWidth;
                    l = App.Constant.ScreenHeight;
                }
                else
                {
                    w = App.Constant.ScreenHeight;
                    l = App.Constant.ScreenWidth;
                }

                var shouldBeX = (w - landscapeReserve) / 2;
                var otherHeightShouldBeX = l / 2 / answersPerLine - otherHeight;
                if (otherHeightShouldBeX <= shouldBeX)
                {
                    return otherHeightShouldBeX;
                }
                else
                {
                    return shouldBeX;
                }
            }
            else
            {
                double w = 0;
                double l = 0;
                // In portrait, w is the longer side and l the shorter.
                if(App.Constant.ScreenHeight > App.Constant.ScreenWidth)
                {
                    w = App.Constant.ScreenHeight;
                    l = App.Constant.ScreenWidth;
                }
                else
                {
                    w = App.Constant.ScreenWidth;
                    l = App.Constant.ScreenHeight;
                }

                double buttonHeight = 0;

                // Example: on a 400×800 phone outside pro and kids modes, with 2 per line,
                // otherHeight is 76 and portraitReserve is 140. buttonHeight is (400−76−140)/2 =
                // 92 and the per-line share is 400/2−76 = 124, so 92 is returned.
                buttonHeight = (w / 2 - otherHeight - portraitReserve) / 2;
                var otherHeightShouldBe = l / answersPerLine - otherHeight;
                if (otherHeightShouldBe <= buttonHeight)
                {
                    return otherHeightShouldBe;
                }
                else
                {
                    return buttonHeight; 
                }
            }
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
