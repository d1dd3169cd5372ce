/*
 * Picks the background colour for an answer card from the answer's id and the current test of the
 * card's page. It colours cards only when the test has exactly one question: the correct answer is
 * "Green", a wrongly selected answer is "#fc030f", and any other card is "White". In a test with
 * several questions, every card is "White".
 */
using PerfectTest.Cells;
using PerfectTest.Models;
using PerfectTest.ViewModels;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PerfectTest.Services
{
    public class FrameColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int answerId = ((int)value);

            Test test = null;
            // The parameter must be one of the two card views. Its ViewContext binding context
            // must be a TestViewModel, which supplies CurrentTest. Any other parameter throws.
            if (parameter is AnswersCard)
            {
                var cardView = parameter as AnswersCard;
                test = (cardView.ViewContext.BindingContext as TestViewModel).CurrentTest;
            }
            else if (parameter is LabelAnswersCard)
            {
                var cardView = parameter as LabelAnswersCard;
                test = (cardView.ViewContext.BindingContext as TestViewModel).CurrentTest;
            }
            else
            {
                throw new NotImplementedException("Pls implement your new data template");
            }
            
            
            if(test.Questions.Count == 1)
            {
                var question = test.Questions[0];
                int correctAnswerId = 0;
                // The last answer with a true status sets correctAnswerId, so only one answer can
                // turn green. If no answer has a true status, correctAnswerId stays 0.
                foreach (var answer in question.Answers)
                {
                    if(answer.Status == StatusMode.SelectedTrue || answer.Status == StatusMode.UnselectedTrue)
                    {
                        correctAnswerId = answer.Id;
                    }
                }

                var selectedAnswer = question.SelectedAnswer;
                if(selectedAnswer == null)
                {
                    if(answerId == correctAnswerId)
                    {
                        return "Green";
                    }
                }
                else
                {
                    int selectedAnswerId = selectedAnswer.Id;

                    // Example: with correct id 2 and selected id 3, card 2 returns "Green", card 3
                    // returns "#fc030f" and card 1 falls through to "White".
                    if (answerId == correctAnswerId)
                    {
                        return "Green";
                    }
                    else if (selectedAnswerId == answerId && answerId != correctAnswerId)
                    {
                        return "#fc030f";
                    }
                }
                
            }

            return "White";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
