/*
 * Connects the test page to its XAML layout. __InitComponentRuntime loads the markup and stores
 * each named element in a matching field. The two template properties build answer cards whose
 * ViewContext is the carousel. Those cards get a usable carousel only after __InitComponentRuntime
 * has run.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.CodeDom.Compiler;
using PerfectTest.Cells;

namespace PerfectTest.Views
{
    public partial class TestPage : global::Xamarin.Forms.ContentPage
    {
        /// <summary>
        /// Each field holds the element with the same x:Name in the markup and is filled by
        /// __InitComponentRuntime; until then it keeps its default null.
        /// </summary>
        private global::Xamarin.Forms.ContentPage MainPage;
        private global::Lottie.Forms.AnimationView feedbackIcon;
        private global::Lottie.Forms.AnimationView infoIcon;
        private global::Xamarin.Forms.Grid MainGrid;
        private global::Xamarin.Forms.Grid QuestionAndAnswerGrid;
        private global::Xamarin.Forms.Label lCorrectAnswerVisible;
        private global::Xamarin.Forms.CarouselView testCarousel;
        private global::Xamarin.Forms.Grid NavButtonsGrid;
        private global::Xamarin.Forms.Button btnPrev;
        private global::Xamarin.Forms.Button btnFinish;
        private global::Xamarin.Forms.Button btnNext;

        private void __InitComponentRuntime()
        {
            // Loading has to come first, because the named elements enter the page's name scope
            // only while the XAML is parsed, and every FindByName below depends on that.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(TestPage));
            MainPage = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentPage>(this, "MainPage");
            feedbackIcon = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Lottie.Forms.AnimationView>(this, "feedbackIcon");
            infoIcon = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Lottie.Forms.AnimationView>(this, "infoIcon");
            MainGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "MainGrid");
            QuestionAndAnswerGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "QuestionAndAnswerGrid");
            lCorrectAnswerVisible = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "lCorrectAnswerVisible");
            testCarousel = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.CarouselView>(this, "testCarousel");
            NavButtonsGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "NavButtonsGrid");
            btnPrev = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>(this, "btnPrev");
            btnFinish = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>(this, "btnFinish");
            btnNext = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>(this, "btnNext");
        }

        // Card showing the selectable answers of a question, bound to the test carousel.
        private DataTemplate AnswersCardTemplate
        {
            get
            {
                // Each get returns a new DataTemplate. The lambda reads the testCarousel field
                // when a card is created, not when the template is built, so a card made before
                // initialization would get a null ViewContext.
                return new DataTemplate(() => new AnswersCard { ViewContext = testCarousel });
            }
        }

        // Card showing a text answer of a question, bound to the test carousel.
        private DataTemplate LabelAnswersCardTemplate
        {
            get
            {
                // Same pattern as AnswersCardTemplate, differing only in the card type, so both
                // kinds of card share the one carousel reference.
                return new DataTemplate(() => new LabelAnswersCard { ViewContext = testCarousel });
            }
        }
    }
}
