/*
 * The card shows one answer and marks it as selected when the user taps, focuses or clicks it.
 * Focus on the web view, the two tap handlers, and an iOS "webview_click" message all lead into
 * SetSelectedAnswer. That method climbs from the touched element to the card grid, whose
 * BindingContext is the Answer. It then reaches the CollectionView holding the cards, whose
 * BindingContext is the Question.
 */
using System;
using PerfectTest.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PerfectTest.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnswersCard : Grid
    {
        public AnswersCard()
        {
            InitializeComponent();

            // On iOS, the message's argument is used as the sender, so it must be one of the
            // handled element types or nothing happens.
            if (Device.RuntimePlatform == Device.iOS)
                MessagingCenter.Subscribe<object, object>(this, "webview_click", (sender, arg) => { SetSelectedAnswer(arg, null); });
        }

        /// <summary>
        /// OneWayToSource means the card pushes this value out to its binding source rather than
        /// reading it in.
        /// </summary>
        public static readonly BindableProperty ViewContextProperty = BindableProperty.Create("ViewContext", typeof(CarouselView), typeof(AnswersCard), default(CarouselView), BindingMode.OneWayToSource);

        public CarouselView ViewContext
        {
            set
            {
                SetValue(ViewContextProperty, value);
            }
            get
            {
                return (CarouselView)GetValue(ViewContextProperty);
            }
        }

        private void webViewAnswers_Focused(object sender, FocusEventArgs e)
        {
            SetSelectedAnswer(sender, e);
        }

        /// <summary>
        /// The target is two levels above a WebView or Label. A Frame is the target itself if its
        /// ClassId is "FrameExtContainer", otherwise its parent is. That target is cast to Frame,
        /// and the Frame's parent Grid is the card.
        /// </summary>
        private void SetSelectedAnswer(object sender, FocusEventArgs e)
        {
            Element widget = null;
            if (sender == null) return;
            if (sender is WebView)
            {
                var sndr = sender as WebView;
                // Other web views are ignored.
                if (sndr.ClassId != "webViewAnswers") return;
                widget = sndr.Parent.Parent;
                sndr.Unfocus();
            }
            else if (sender is Label)
            {
                widget = (sender as Label).Parent.Parent;
            }
            else if (sender is Frame)
            {
                var sndr = sender as Frame;
                if (sndr.ClassId == "FrameExtContainer") widget = sndr;
                else widget = sndr.Parent;
            }
            else return;
            var currentCard = (((Frame)widget).Parent) as Grid;
            var currentAnswer = currentCard.BindingContext as Answer;
            var answerCollection = currentCard.Parent as CollectionView;
            var currentQuestion = answerCollection.BindingContext as Question;

            // Unselected becomes SelectedFalse and UnselectedTrue becomes SelectedTrue. Statuses
            // that are already selected stay unchanged.
            if (currentAnswer.Status == StatusMode.Unselected) currentAnswer.Status = StatusMode.SelectedFalse;
            if (currentAnswer.Status == StatusMode.UnselectedTrue) currentAnswer.Status = StatusMode.SelectedTrue;

            // Single mode sets both the Question and the collection. Multiple adds to
            // SelectedItems. Any other mode only changes the status.
            if (answerCollection.SelectionMode == SelectionMode.Single)
            {
                currentQuestion.SelectedAnswer = currentAnswer;
                answerCollection.SelectedItem = currentAnswer;
            }
            else if (answerCollection.SelectionMode == SelectionMode.Multiple)
                answerCollection.SelectedItems.Add(currentAnswer);
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            SetSelectedAnswer(sender, null);
        }

        private void onFrameIntContainerTapped(object sender, EventArgs e)
        {
            SetSelectedAnswer(sender, null);
        }
    }
}
