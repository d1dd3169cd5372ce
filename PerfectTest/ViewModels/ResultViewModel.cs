/*
 * Grades a finished Test once, in its constructor. Every question adds its CorrectAnswerPoint to
 * the maximum, and to the points too if IsAnsweredRight accepts it; otherwise a Mistake is
 * recorded, carrying a JSON copy of the question. The resulting percentage is compared with
 * App.CurrentConfig.PassScorePercentage to pick the result text and colour, and IQ tests also get
 * an HTML description. The Test constructor chains to the parameterless one, which sets the title
 * and the certificate command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Newtonsoft.Json;
using PerfectTest.Models;
using PerfectTest.Services;
using Xamarin.Forms;

namespace PerfectTest.ViewModels
{
    /// <summary>
    /// The result of a finished test: score weighted by CorrectAnswerPoint, pass or fail, and the
    /// questions answered wrong.
    /// </summary>
    public class ResultViewModel : BaseViewModel
    {
        public double Score { get; }
        public string YourScoreText { get; }
        /// <summary>
        /// Math.Round's default rounds halves to even, so 72.5 shows as "72%" and 73.5 as "74%".
        /// </summary>
        private string ScoreText => $"{Math.Round(Score)}%";
        public string CorrectAnswersText { get; }
        public string ResultText { get; }
        public Color ResultColor { get; }
        public string ResultDescriptionText { get; }
        public List<Mistake> Mistakes { get; } = new List<Mistake>();
        public bool HasMistakes => Mistakes.Count > 0;
        /// <summary>
        /// These are read from the config on every access, not stored, so they follow its current
        /// value.
        /// </summary>
        public bool IsProMode => App.CurrentConfig.IsProMode;
        public bool IsFreeMode => !App.CurrentConfig.IsProMode;
        public string GetProText => "Get the Pro version to see if you passed";
        public ICommand ClickGetCertificateCommand { get; }

        public ResultViewModel()
        {
            Title = "Results";
            // ScoreText is read when the command runs, and today's date is formatted with the
            // current culture's short date pattern "d".
            ClickGetCertificateCommand = new Command(async () =>
                await Utility.GetCertificateConfig(DateTime.Now.ToString("d"), App.CurrentConfig.AppTitle, ScoreText, "CertificateTemplate.pdf"));
        }

        public ResultViewModel(Test test) : this()
        {
            int points = 0, maxPoints = 0, correctCount = 0;
            foreach (var question in test.Questions)
            {
                maxPoints += question.CorrectAnswerPoint;
                if (IsAnsweredRight(question))
                {
                    points += question.CorrectAnswerPoint;
                    correctCount++;
                }
                else
                {
                    Mistakes.Add(new Mistake { Id = question.Id, Text = "Question " + question.Id, QuestionSnapShot = SnapShot(question) });
                }
            }

            // Example: questions worth 1, 2 and 2, with the last two right, give 4 of 5 points and
            // Score 80. An empty test, or one where every question is worth zero points, gives 0
            // instead of dividing by zero.
            Score = maxPoints == 0 ? 0 : 100.0 * points / maxPoints;
            // A score exactly equal to the threshold passes.
            var passed = Score >= App.CurrentConfig.PassScorePercentage;
            YourScoreText = "Your score: " + ScoreText;
            // This counts questions, not points, so it can disagree with the weighted score (e.g.
            // 2 of 3 correct but Score 80).
            CorrectAnswersText = $"Correct answers: {correctCount} of {test.Questions.Count}";
            ResultText = passed ? test.SuccessText : test.FailText;
            ResultColor = passed ? Color.Green : Color.Red;
            // For other test types ResultDescriptionText stays null.
            if (App.CurrentConfig.Type == TestType.IQ)
            {
                // Scales the percentage by the configured index: Score 80 with IQScoreIndex 1.5
                // gives 120.
                var iqScore = Math.Round(Score * App.CurrentConfig.IQScoreIndex);
                // Utility.ExtraIOSHtml comes first, then a heading, a line ending in the IQ
                // figure, a second line and the test's own description, all as HTML.
                ResultDescriptionText = Utility.ExtraIOSHtml + $"<h3>{test.TitleResultsText}</h3><p>{test.FirstLineResultsText} {iqScore}</p><p>{test.SecondLineResultsText}</p>{test.ResultDescription}";
            }
        }

        /// <summary>
        /// Single selection counts the chosen answer; multiple selection needs every right answer
        /// and no wrong one chosen.
        /// </summary>
        private static bool IsAnsweredRight(Question question)
        {
            if (question.AnswerSelectionMode == SelectionMode.Multiple)
            {
                // All over an empty Answers list is true, so a multiple-selection question with no
                // answers counts as right.
                return question.Answers.All(a => a.Status != StatusMode.UnselectedTrue && a.Status != StatusMode.SelectedFalse);
            }
            var selected = question.SelectedAnswer;
            // A single-selection question with no selected answer is wrong; otherwise the selected
            // answer's status decides.
            return selected != null && (selected.Status == StatusMode.SelectedTrue || selected.Status == StatusMode.UnselectedTrue);
        }

        /// <summary>
        /// A copy of the question with the user's choice, so that reviewing it can't change the test.
        /// </summary>
        private static Question SnapShot(Question question)
        {
            // A serialize and deserialize round trip through Json.NET yields new Question and
            // answer objects.
            var copy = JsonConvert.DeserializeObject<Question>(JsonConvert.SerializeObject(question));
            foreach (var answer in copy.Answers)
            {
                // Points each copied answer back at the copy, so code that follows Parent stays
                // inside the snapshot instead of reaching the live test.
                answer.Parent = copy;
            }
            return copy;
        }
    }
}
