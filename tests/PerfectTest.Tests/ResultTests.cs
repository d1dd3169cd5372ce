/*
 * Finishes tests with chosen answers and checks the result page and its view model. This covers
 * score, pass or fail, the mistake list and its review mode, the certificate, starting again and
 * the scoring rules. Finish sets the random logic before building the test page, so each call gets
 * a test of known questions. It then taps the answers and the Next icon in turn. The last test
 * skips the screen and builds a ResultViewModel on the UI thread from hand-set answer statuses.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharpCore.Pdf.IO;
using PerfectTest.Models;
using PerfectTest.Services;
using PerfectTest.ViewModels;
using PerfectTest.Views;
using PhoneHost;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace PerfectTest.Tests
{
    public class ResultTests : AppTest
    {
        /// <summary>Opens a test as Start again does, picks the given answers question by question and
        /// ends it with Next.</summary>
        static ResultViewModel Finish(string randomLogic, params string[] picks)
        {
            App.CurrentConfig.RandomLogicFreeQuestions = randomLogic;
            Phone.Run(() => { Application.Current.MainPage.Navigation.PushAsync(Utility.GetTestPageData()); });
            WaitFor<TestPage>();
            foreach (var pick in picks)
            {
                // Each pick must match a whole numbered line, so "12" does not also hit "120". The
                // Next icon is tapped after every pick, so the last tap ends the test.
                TapExact(pick);
                TapExact("<icon U+E00B>");
            }
            WaitFor<ResultPage>();
            return ViewModel<ResultViewModel>();
        }

        /// <summary>
        /// Walks the logical tree depth-first, giving each child before its own descendants; the
        /// root itself is left out.
        /// </summary>
        static IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(c => new[] { c }.Concat(Descendants(c)));

        [Fact]
        public void AFinishedTestGivesItsScoreResultAndMistakes()
        {
            // "1|1;4|1" draws question 1 and question 4, shown as questions 1 and 2.
            var passed = Finish("1|1;4|1", "12", "32");
            Assert.Equal(100, passed.Score);
            Assert.Equal("Passed", passed.ResultText);
            Assert.Equal(Color.Green, passed.ResultColor);
            Assert.False(passed.HasMistakes);

            var failed = Finish("1|1;4|1", "12", "24");
            // One of two right answers scores 100/3, not 50, so the two questions do not weigh the
            // same.
            Assert.Equal(100.0 / 3, failed.Score, 6);
            Assert.Equal("Failed", failed.ResultText);
            Assert.Equal(Color.Red, failed.ResultColor);
            Assert.Equal("Correct answers: 1 of 2", failed.CorrectAnswersText);
            var mistake = Assert.Single(failed.Mistakes);
            Assert.Equal("Question 2", mistake.Text);
            // The snapshot keeps the wrong pick: answer "24" is answer id 1 of that question.
            Assert.Equal(1, mistake.QuestionSnapShot.SelectedAnswer.Id);

            var screen = Phone.Screen();
            Assert.Contains("Your score: 33%", screen);
            Assert.Contains("Wrong answers (1):", screen);
            Assert.Contains("Get the Pro version", screen);
            Assert.Contains("(animation examFailed.json", screen);
            // The word "Failed" never stands alone on a screen line; the failure is shown by the
            // text and animation checked above.
            Assert.DoesNotMatch(@"(?m)^Failed\r?$", screen);

            var page = Phone.Current;
            // Lays the page out in landscape (width and height swapped) and back in portrait.
            // Afterwards exactly one ad view must remain, so turning the screen must not add a
            // second one.
            Phone.Run(() => page.Layout(new Rectangle(0, 0, Phone.ScreenSize.Height, Phone.ScreenSize.Width)));
            Phone.Run(() => page.Layout(new Rectangle(Point.Zero, Phone.ScreenSize)));
            Assert.Single(Phone.Run(() => Descendants(page).OfType<MarcTron.Plugin.Controls.MTAdView>().ToList()));
        }

        [Fact]
        public void TappingAMistakeReviewsItsQuestionAloneWithTheRightColours()
        {
            // "11" is a wrong pick for question 1 and "Mercury" a right one for question 2, so
            // only "Question 1" is listed to tap.
            var result = Finish("1|1;2|1", "11", "Mercury");
            TapExact("Question 1");

            var review = WaitFor<TestPage>();
            var vm = ViewModel<TestViewModel>();
            // The review holds only the tapped question, with no navigation buttons and no Home
            // link.
            Assert.Single(vm.CurrentTest.Questions);
            Assert.False(vm.ButtonsVisible);
            Assert.DoesNotContain("<Home>", Phone.Screen());
            // Answer frames are found by their ClassId and keyed by the id of the answer bound to
            // each. The right answer 3 shows green, the wrong pick 2 red, and the untouched answer
            // 1 white.
            var frames = Phone.Run(() => Descendants(review).OfType<Frame>().Where(f => f.ClassId == "FrameExtContainer")
                .ToDictionary(f => ((Answer)f.BindingContext).Id, f => f.BackgroundColor));
            Assert.Equal(Color.Green, frames[3]);
            Assert.Equal(Color.FromHex("#fc030f"), frames[2]);
            Assert.Equal(Color.White, frames[1]);
            Assert.Equal(SelectionMode.None, Phone.Run(() => Descendants(review).OfType<CollectionView>().Single().SelectionMode));
            Assert.Equal(StatusMode.SelectedFalse, result.Mistakes[0].QuestionSnapShot.Answers[1].Status);
        }

        [Fact]
        public void GetCertificateStampsANamedPdfAndSharesItButWantsAName()
        {
            Finish("1|1", "12");
            // The certificate lands under DataDir because AppTest points HOME there.
            var certificate = Path.Combine(DataDir, "Documents", "Certificate.pdf");

            // Queued answers fill the nickname prompt in order. An empty nickname gives an alert
            // and writes no file.
            Phone.Answers.Enqueue("");
            Phone.Tap("Get certificate");
            Assert.Equal("Alert: Please provide nickname", LastDialog);
            Assert.False(File.Exists(certificate));

            Phone.Answers.Enqueue("Alex Tester");
            Phone.Tap("Get certificate");
            // The extra second lets the PDF be written and shared before it is opened.
            Phone.Settle(System.TimeSpan.FromSeconds(1));
            using (var pdf = PdfReader.Open(certificate, PdfDocumentOpenMode.Import))
                Assert.Equal(1, pdf.PageCount);
            Assert.Contains("[Share] share file " + certificate, Output.ToString());
        }

        [Fact]
        public void StartAgainDiscardsTheSaveAndStartsANewTest()
        {
            Finish("1|1", "12");
            // A minimal save file stands in for a saved test. Start again must delete it rather
            // than resume it, opening a fresh one-question test at position 0.
            File.WriteAllText(SavePath, "{\"Questions\":[],\"LastSelectedQuestion\":0}");
            Phone.Tap("Start again");
            WaitFor<TestPage>();
            Assert.False(File.Exists(SavePath));
            Assert.Equal(0, ViewModel<TestViewModel>().Position);
            Assert.Equal("Question 1 of 1", Phone.Current.Title);
        }

        [Fact]
        public void ScoringWeighsPointsNeedsExactlyTheRightAnswersInMultipleModeAndGivesTheIQScore()
        {
            // Three questions drawn from ids 4, 5 and 6, renumbered 1 to 3.
            var test = new TestDataStore().GetTest("4|1;5|1;6|1");
            test.Questions[0].SelectedAnswer = test.Questions[0].Answers[2];
            test.Questions[0].SelectedAnswer.Status = StatusMode.SelectedTrue;
            test.Questions[1].Answers[0].Status = StatusMode.SelectedTrue;
            test.Questions[1].Answers[2].Status = StatusMode.SelectedTrue;
            test.Questions[2].Answers[0].Status = StatusMode.SelectedTrue;
            // The third question has both right answers picked plus a wrong one, which makes it
            // the only mistake. Exactly the right answers are needed.
            test.Questions[2].Answers[2].Status = StatusMode.SelectedTrue;
            test.Questions[2].Answers[1].Status = StatusMode.SelectedFalse;

            // The IQ type is set before the view model is built, and the description then carries
            // an IQ score, here 105 for a score of 75.
            App.CurrentConfig.Type = TestType.IQ;
            var result = Phone.Run(() => new ResultViewModel(test));

            Assert.Equal(75, result.Score);
            Assert.Equal(new[] { 3 }, result.Mistakes.Select(m => m.Id));
            Assert.Contains("Your IQ score is 105", result.ResultDescriptionText);
        }
    }
}
