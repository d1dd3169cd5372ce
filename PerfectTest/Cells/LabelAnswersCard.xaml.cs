/*
 * Marks an answer as selected when the user taps or focuses one of the card's views. The tap
 * handlers, the WebView focus handler and, on iOS, a "webview_click" message all lead into
 * SetSelectedAnswer. It climbs the parent chain from the sender to the answer's Frame and reads
 * the Answer and its Question from binding contexts. It then updates the answer's status and adds
 * the answer to the enclosing CollectionView's selection.
 */
using PerfectTest.Models;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PerfectTest.ViewModels;
using PerfectTest.Services;
using System.Collections.ObjectModel;

namespace PerfectTest.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabelAnswersCard : Grid
    {            
        /// <summary>
        /// Defaults to null and binds one way.
        /// </summary>
        public static readonly BindableProperty ViewContextProperty = BindableProperty.Create("ViewContext", typeof(CarouselView), typeof(LabelAnswersCard), default(CarouselView), BindingMode.OneWay);
        
        public CarouselView ViewContext
        {
            get { return (CarouselView)GetValue(ViewContextProperty); }
            set { SetValue(ViewContextProperty, value); }
        }

        public LabelAnswersCard()
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                // The message payload is passed on as the sender, so it must be a WebView, Label
                // or Frame; any other type is ignored.
                MessagingCenter.Subscribe<object, object>(this, "webview_click", (sender, arg) =>
                {
                    SetSelectedAnswer(arg, null);
                });
            }
        }

        void webViewAnswers_Focused(object sender, FocusEventArgs e)
        {
            SetSelectedAnswer(sender, e);
        }

        void SetSelectedAnswer(object sender, FocusEventArgs e)
        {
            Element elem = null;
            if (sender == null) return;

            // WEB VIEW
            if (sender is WebView wv)
            {
                // Only the WebView with ClassId "webViewAnswers" selects; its grandparent is the
                // answer Frame.
                if (wv.ClassId != "webViewAnswers") return;
                elem = wv.Parent.Parent;
                wv.Unfocus();
            }
            else if (sender is Label lb)
            {
                elem = lb.Parent.Parent;
            }
            else if (sender is Frame fm)
            {
                // A Frame with ClassId "FrameExtContainer" is itself the answer frame; any other
                // Frame is taken to sit directly inside one.
                elem = fm.ClassId == "FrameExtContainer" ? fm : fm.Parent;
            }
            else return;

            Answer ans = (elem as Frame).Parent.BindingContext as Answer; // .Parent = Grid
            CollectionView answerCollection = (elem as Frame).Parent.Parent as CollectionView;
            Question question = answerCollection.BindingContext as Question; //.Parent.Parent = Collection

            // Nulled becomes SelectedFalse and UnselectedTrue becomes SelectedTrue; any other
            // status is left unchanged.
            if (ans.Status == StatusMode.Nulled) ans.Status = StatusMode.SelectedFalse;
            else if (ans.Status == StatusMode.UnselectedTrue) ans.Status = StatusMode.SelectedTrue;

            // Single mode also records the answer on the Question; mode None changes no selection.
            if (answerCollection.SelectionMode == SelectionMode.Single)
            {
                question.SelectedAnswer = ans;
                answerCollection.SelectedItem = ans;
            }
            else if (answerCollection.SelectionMode == SelectionMode.Multiple)
                answerCollection.SelectedItems.Add(ans);
        }

        /// <summary>
        /// SetSelectedAnswer never reads its event argument, so passing null is harmless.
        /// </summary>
        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            SetSelectedAnswer(sender, null);
        }

        void onFrameIntContainerTapped(object sender, EventArgs e)
        {
            SetSelectedAnswer(sender, null);
        } 
    }
}
