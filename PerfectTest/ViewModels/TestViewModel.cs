/*
 * Drives a test while it is being taken. Position is the index of the shown question in
 * CurrentTest.Questions, and changing either Position or CurrentTest rewrites Title through
 * UpdateTitle. The carousel and the Prev and Next buttons move Position through commands; Next on
 * the last question pushes a ResultPage bound to a new ResultViewModel, which grades the test.
 * Finish writes the test and its position as JSON into the local app data folder and returns to
 * the home route. The info command shows the current question's explanation in a popup; the
 * feedback command opens the store review page only after Utility.ParentalGateResult succeeds.
 */
using System;
using System.IO;
using System.Windows.Input;
using Newtonsoft.Json;
using PerfectTest.Models;
using PerfectTest.Services;
using PerfectTest.Views;
using Plugin.StoreReview;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;

namespace PerfectTest.ViewModels
{
    public class TestViewModel : BaseViewModel
    {
        private bool navBarIsVisible;
        private bool buttonsVisible;
        private bool correctAnswerVisible;
        private int position;
        private Test currentTest;

        public bool NavBarIsVisible
        {
            get => navBarIsVisible;
            set => SetProperty(ref navBarIsVisible, value);
        }

        public bool ButtonsVisible
        {
            get => buttonsVisible;
            set => SetProperty(ref buttonsVisible, value);
        }

        public bool CorrectAnswerVisible
        {
            get => correctAnswerVisible;
            set => SetProperty(ref correctAnswerVisible, value);
        }

        public int Position
        {
            get => position;
            // onChanged keeps the title in step: moving from Position 1 to 2 in a five-question
            // test shows "Question 3 of 5".
            set => SetProperty(ref position, value, onChanged: UpdateTitle);
        }

        public Test CurrentTest
        {
            get => currentTest;
            // Setting a test also retitles, using whatever Position already holds.
            set => SetProperty(ref currentTest, value, onChanged: UpdateTitle);
        }

        public ICommand FeedbackClicked { get; }
        public ICommand InfoIconClicked { get; }
        public ICommand PositionChangedCommand { get; }
        public ICommand CurrentItemChangedCommand { get; }
        public ICommand btnPrevCommand { get; }
        public ICommand btnNextCommand { get; }
        public ICommand btnFinishCommand { get; }

        public TestViewModel()
        {
            FeedbackClicked = new Command(OnFeedbackClicked);
            InfoIconClicked = new Command(OnInfoIconClicked);
            // Retitles without touching Position, for when the view reports a position change
            // itself.
            PositionChangedCommand = new Command(UpdateTitle);
            // Receives the CarouselView itself as the command parameter and reads its CurrentItem.
            CurrentItemChangedCommand = new Command<CarouselView>(OnCurrentItemChanged);
            // Clamped at 0, so Prev on the first question leaves Position unchanged.
            btnPrevCommand = new Command(() => Position = Math.Max(Position - 1, 0));
            btnNextCommand = new Command(OnNextClicked);
            btnFinishCommand = new Command(OnFinishClicked);
        }

        /// <summary>
        /// Because of the chained constructor, the commands exist before CurrentTest is set.
        /// </summary>
        public TestViewModel(Test test) : this()
        {
            CurrentTest = test;
        }

        /// <summary>
        /// Shows where the user is, e.g. "Question 2 of 5".
        /// </summary>
        private void UpdateTitle()
        {
            // With no test or no question list, the title is left as it was.
            if (CurrentTest?.Questions != null)
            {
                Title = $"Question {Position + 1} of {CurrentTest.Questions.Count}";
            }
        }

        private void OnCurrentItemChanged(CarouselView carousel)
        {
            // Ignores anything that is not a question of the current test, such as a null
            // CurrentItem while the carousel is empty.
            if (carousel?.CurrentItem is Question question && CurrentTest.Questions.Contains(question))
            {
                Position = CurrentTest.Questions.IndexOf(question);
            }
        }

        /// <summary>
        /// Moves to the next question; on the last one the test ends and the results open.
        /// </summary>
        private async void OnNextClicked()
        {
            // With 5 questions, Positions 0 to 3 simply advance; at 4 the results open instead.
            if (Position < CurrentTest.Questions.Count - 1)
            {
                Position++;
                return;
            }

            // Results are computed once, when this page is built, from the answers as they stand
            // now.
            var page = new ResultPage
            {
                BindingContext = new ResultViewModel(CurrentTest)
            };
            // The page is pushed onto the main page's navigation stack, so the test page stays
            // beneath it.
            await Application.Current.MainPage.Navigation.PushAsync(page);
        }

        /// <summary>
        /// Saves the test with the current question and returns to the home page.
        /// </summary>
        private async void OnFinishClicked()
        {
            // The index is stored in the test so that it becomes part of the JSON written below.
            CurrentTest.LastSelectedQuestion = Position;
            // The file name comes from Utility.SaveFileName under the local application data
            // folder, and WriteAllText replaces any earlier save.
            var fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Utility.SaveFileName);
            File.WriteAllText(fileName, JsonConvert.SerializeObject(CurrentTest));
            // The leading "//" makes this an absolute Shell route, so navigation goes to the
            // HomePage route registered in AppShell instead of pushing onto the current stack.
            await Shell.Current.GoToAsync("//HomePage");
        }

        private void OnInfoIconClicked()
        {
            // Takes the question at Position, i.e. the one on screen.
            var question = CurrentTest.Questions[Position];
            Application.Current.MainPage.Navigation.ShowPopup(new PopupPage(question.Explanation));
        }

        private async void OnFeedbackClicked()
        {
            // If the parental gate is not passed, nothing happens.
            if (await Utility.ParentalGateResult())
            {
                // Any DeviceType other than "iOS" gets the Android app id.
                var appId = App.Constant.DeviceType == "iOS" ? App.CurrentConfig.IosAppId : App.CurrentConfig.AndroidAppId;
                CrossStoreReview.Current.OpenStoreReviewPage(appId);
            }
        }
    }
}
