/*
 * Takes a two-question test from the home page, answering and moving between a single-choice and a
 * multiple-choice question, and checks the result. It also checks that leaving for Home writes the
 * save file. On the next start, the "Load saved test" prompt resumes the test for "yes" and
 * discards it for "no", with the answer queued ahead of the tap.
 */
using System.IO;
using System.Linq;
using PerfectTest.Models;
using PerfectTest.ViewModels;
using PerfectTest.Views;
using PhoneHost;
using Xamarin.Forms;
using Xunit;

namespace PerfectTest.Tests
{
    public class TestTakingTests : AppTest
    {
        /// <summary>
        /// The two navigation buttons as the phone screen prints their icon glyphs.
        /// </summary>
        const string Next = "<icon U+E00B>", Prev = "<icon U+E006>";

        TestViewModel StartFromHome(string answer = null)
        {
            // Question 1 is single-choice and question 5 multiple-choice; they appear as questions
            // 1 and 2.
            App.CurrentConfig.RandomLogicFreeQuestions = "1|1;5|1";
            if (answer != null) Phone.Answers.Enqueue(answer);
            Phone.Tap("Watch an ad to start the quiz");
            WaitFor<TestPage>();
            return ViewModel<TestViewModel>();
        }

        [Fact]
        public void StartAnswersSingleAndMultipleQuestionsMovesBothWaysAndEndsInTheResults()
        {
            var vm = StartFromHome();
            var questions = vm.CurrentTest.Questions;
            Assert.Equal(new[] { "Question about arithmetic", "Question about numbers" }, questions.Select(q => q.Description));
            Assert.Equal("Question 1 of 2", Phone.Current.Title);

            TapExact("11");
            TapExact("12");
            // Of two taps on a single-choice question, the later one (id 3) is the selected
            // answer, while the first keeps its SelectedFalse status.
            Assert.Equal(3, questions[0].SelectedAnswer.Id);
            Assert.Equal(StatusMode.SelectedFalse, questions[0].Answers[1].Status);
            Assert.Equal(StatusMode.SelectedTrue, questions[0].Answers[2].Status);

            TapExact(Next);
            Assert.Equal("Question 2 of 2", Phone.Current.Title);
            TapExact("2");
            TapExact("4");
            // A multiple-choice question sets no SelectedAnswer; only statuses change. The two
            // tapped answers show one right and one wrong, and the untapped right answer shows
            // UnselectedTrue.
            Assert.Null(questions[1].SelectedAnswer);
            Assert.Equal(new[] { StatusMode.SelectedTrue, StatusMode.SelectedFalse, StatusMode.UnselectedTrue, StatusMode.Unselected },
                questions[1].Answers.Select(a => a.Status));

            TapExact(Prev);
            Assert.Equal("Question 1 of 2", Phone.Current.Title);
            TapExact(Next);
            // Next on the last question ends the test. The missed right answer makes question 2
            // wrong, so the score is 1 of 2.
            TapExact(Next);

            WaitFor<ResultPage>();
            Assert.Equal("Correct answers: 1 of 2", ViewModel<ResultViewModel>().CorrectAnswersText);
        }

        [Fact]
        public void HomeSavesTheTestAndStartResumesItOnYesOrDiscardsItOnNo()
        {
            var vm = StartFromHome();
            TapExact("11");
            TapExact(Next);
            TapExact("<Home>");
            WaitFor<HomePage>();
            var saved = Newtonsoft.Json.JsonConvert.DeserializeObject<Test>(File.ReadAllText(SavePath));
            // LastSelectedQuestion counts from 0, so 1 means the test was left on question 2.
            Assert.Equal(1, saved.LastSelectedQuestion);

            vm = StartFromHome("yes");
            Assert.StartsWith("Load saved test", Phone.Shown.Last());
            Assert.Equal(1, vm.Position);
            Assert.Equal("Question 2 of 2", Phone.Current.Title);
            TapExact(Prev);
            // After resuming, question 1 still holds the earlier pick "11", answer id 2, and the
            // screen marks it selected.
            Assert.Equal(2, vm.CurrentTest.Questions[0].SelectedAnswer.Id);
            Assert.Matches(@"\] 11 .*\(selected\)", Phone.Screen());

            TapExact("<Home>");
            WaitFor<HomePage>();
            vm = StartFromHome("no");
            Assert.Equal(0, vm.Position);
            Assert.Null(vm.CurrentTest.Questions[0].SelectedAnswer);
            // "No" starts fresh at position 0 with no answers, and the save file is deleted.
            Assert.False(File.Exists(SavePath));
        }
    }
}
