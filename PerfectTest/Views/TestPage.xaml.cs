/*
 * Builds the test page in code: converter and template resources, a title bar with feedback and
 * info animations, a carousel of question cards made by QuestionTemplate, and previous, home and
 * next buttons that pass the carousel to commands of the TestViewModel it creates. Each card calls
 * back into this page when its size changes, to lay itself out, and when its web view navigates,
 * to handle links.
 */
using System;
using Lottie.Forms;
using PerfectTest.Cells;
using PerfectTest.Services;
using PerfectTest.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PerfectTest.Views {
    public partial class TestPage : ContentPage {

        public TestPage() {
            // Calls the code-built InitializeComponent below, which also assigns the named fields
            // directly.
            InitializeComponent();
        }

        /// <summary>
        /// Lays a question card out for its size: question above the answers when portrait, side by
        /// side when landscape; the answers list starts hidden and is shown here.
        /// </summary>
        private void innerGrid_SizeChanged(object sender, EventArgs e) {
            var innerGrid = (Grid)sender;
            var controlsGrid = (View)innerGrid.FindByName("controlsGrid");
            // Example: a 600 by 400 card is landscape, so the question spans both rows of column 0
            // and the controls fill column 1; at 400 by 600 they stack in column 0.
            var landscape = innerGrid.Width > innerGrid.Height;
            innerGrid.ColumnDefinitions[0].Width = GridLength.Star;
            innerGrid.ColumnDefinitions[1].Width = landscape ? GridLength.Star : new GridLength(0d);
            Grid.SetRowSpan((View)innerGrid.FindByName("questionGrid"), landscape ? 2 : 1);
            Grid.SetRow(controlsGrid, landscape ? 0 : 1);
            Grid.SetColumn(controlsGrid, landscape ? 1 : 0);
            Grid.SetRowSpan(controlsGrid, landscape ? 2 : 1);
            ((View)innerGrid.FindByName("cvAnswers")).IsVisible = true;
        }

        /// <summary>
        /// Links in a question open outside the app, after the parental gate.
        /// </summary>
        private async void webViewQuestionTitle_Navigating(object sender, WebNavigatingEventArgs e) {
            // Matches both http and https links; any other URL loads in the web view as usual.
            if (e.Url.StartsWith("http")) {
                e.Cancel = true;
                // The navigation was cancelled before this await, so if the gate fails nothing
                // opens.
                if (await Utility.ParentalGateResult())
                    await Launcher.OpenAsync(new Uri(e.Url));
            }
        }

        /// <summary>
        /// Builds the page in code; resources are registered before the templates and bindings that
        /// use them.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ResourceDictionary();
            var testModeConverter = new TestModeConverter();
            resources.Add("ItemsLayoutConverter", new ItemsLayoutConverter());
            resources.Add("FrameColorConverter", new FrameColorConverter());
            resources.Add("UserSelectedItemConverter", new UserSelectedItemConverter());
            resources.Add("UserSelectedIColorConverter", new UserSelectedIColorConverter());
            resources.Add("HeightConverter", new HeightConverter());
            resources.Add("WidthConverter", new WidthConverter());
            resources.Add("HtmlImage", new HtmlImage());
            resources.Add("TestModeConverter", testModeConverter);
            resources.Add("SelectionModeConverter", new SelectionModeConverter());
            resources.Add("HiddenWhenEmptyConverter", new HiddenWhenEmptyConverter());

            var webTemplate = AnswersCardTemplate;
            resources.Add("Web", webTemplate);

            var labelTemplate = LabelAnswersCardTemplate;
            resources.Add("Label", labelTemplate);

            var templateSelector = new AnswerDataTemplateSelector();
            templateSelector.WebBased = webTemplate;
            templateSelector.LabelBased = labelTemplate;
            resources.Add("templateSelector", templateSelector);

            Resources = resources;

            Shell.SetNavBarIsVisible(this, true);
            this.SetBinding(TitleProperty, "Title");

            var titleView = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 44d
            };

            var titleLabel = new Label {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontSize = 18d,
                TextColor = Color.White
            };
            titleLabel.SetBinding(Label.TextProperty, "Title");
            switch (Device.RuntimePlatform) {
                case Device.Android:
                    titleLabel.Margin = new Thickness(40d, 0d, 0d, 0d);
                    break;
                case Device.iOS:
                    titleLabel.Margin = new Thickness(85d, 0d, 0d, 0d);
                    break;
            }
            titleView.Children.Add(titleLabel);

            var feedbackAnimation = new AnimationView {
                Animation = "review.json",
                AnimationSource = AnimationSource.AssetOrBundle,
                RepeatMode = RepeatMode.Reverse,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 25d,
                WidthRequest = 25d,
                IsVisible = true
            };
            feedbackAnimation.SetBinding(AnimationView.CommandProperty, "FeedbackClicked");
            titleView.Children.Add(feedbackAnimation);

            var infoAnimation = new AnimationView {
                Animation = "info-icon.json",
                AnimationSource = AnimationSource.AssetOrBundle,
                RepeatMode = RepeatMode.Reverse,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 50d,
                WidthRequest = 50d,
                IsVisible = true
            };
            infoAnimation.SetBinding(AnimationView.CommandProperty, "InfoIconClicked");
            titleView.Children.Add(infoAnimation);

            Shell.SetTitleView(this, titleView);
            BindingContext = new TestViewModel();

            var mainGrid = new Grid {
                ColumnSpacing = 0d,
                Margin = new Thickness(0d),
                Padding = new Thickness(0d),
                RowSpacing = 0d,
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70d) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition());

            var questionGrid = new Grid {
                ColumnSpacing = 0d,
                Margin = new Thickness(0d),
                Padding = new Thickness(0d),
                RowSpacing = 0d,
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(questionGrid, 0);
            questionGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0d) });
            questionGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            questionGrid.ColumnDefinitions.Add(new ColumnDefinition());

            var correctAnswerLabel = new Label {
                IsVisible = false,
                HeightRequest = 0d
            };
            correctAnswerLabel.SetBinding(Label.TextProperty, "CorrectAnswerVisible");
            Grid.SetRow(correctAnswerLabel, 0);
            questionGrid.Children.Add(correctAnswerLabel);

            var carousel = new CarouselView {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White
            };
            carousel.SetBinding(ItemsView.ItemsSourceProperty, "CurrentTest.Questions");
            carousel.SetBinding(CarouselView.PositionChangedCommandProperty, "PositionChangedCommand");
            carousel.SetBinding(CarouselView.CurrentItemChangedCommandProperty, "CurrentItemChangedCommand");
            carousel.SetBinding(CarouselView.CurrentItemChangedCommandParameterProperty, new Binding(".", source: RelativeBindingSource.Self));
            carousel.SetBinding(CarouselView.IsSwipeEnabledProperty, new Binding("CorrectAnswerVisible", converter: testModeConverter));
            carousel.SetBinding(VisualElement.IsEnabledProperty, new Binding("CorrectAnswerVisible", converter: testModeConverter));
            Grid.SetRow(carousel, 1);
            carousel.SetBinding(CarouselView.PositionProperty, "Position");

            var questionTemplate = new DataTemplate();
            var questionTemplateLoader = new QuestionTemplate();
            questionTemplateLoader.parentValues = new object[] { questionTemplate, carousel, questionGrid, mainGrid, this };
            questionTemplateLoader.root = this;
            ((IDataTemplate)questionTemplate).LoadTemplate = questionTemplateLoader.LoadDataTemplate;
            carousel.ItemTemplate = questionTemplate;
            questionGrid.Children.Add(carousel);
            mainGrid.Children.Add(questionGrid);

            var navButtonsGrid = new Grid {
                Padding = new Thickness(10d),
                Margin = new Thickness(0d),
                ColumnSpacing = 0d,
                BackgroundColor = Color.White
            };
            Grid.SetRow(navButtonsGrid, 1);
            navButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            navButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            navButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            navButtonsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50d) });

            var primaryColor = (Color)Application.Current.Resources["Primary"];

            var prevButton = new Button {
                CommandParameter = carousel,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                WidthRequest = 70d,
                HeightRequest = 50d,
                BackgroundColor = primaryColor,
                ImageSource = new FontImageSource {
                    FontFamily = "Typicons",
                    Glyph = "\uE006",
                    Color = Color.White,
                    Size = 30d
                }
            };
            prevButton.SetBinding(Button.CommandProperty, "btnPrevCommand");
            prevButton.SetBinding(VisualElement.IsVisibleProperty, "ButtonsVisible");
            Grid.SetColumn(prevButton, 0);
            navButtonsGrid.Children.Add(prevButton);

            var finishButton = new Button {
                Text = "Home",
                CommandParameter = carousel,
                HeightRequest = 50d,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = primaryColor,
                ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Left, 0d),
                Padding = new Thickness(10d, 0d, 10d, 0d),
                ImageSource = new FontImageSource {
                    FontFamily = "Typicons",
                    Glyph = "\uE08A",
                    Color = Color.White,
                    Size = 30d
                }
            };
            finishButton.SetBinding(Button.CommandProperty, "btnFinishCommand");
            finishButton.SetBinding(VisualElement.IsVisibleProperty, "ButtonsVisible");
            Grid.SetColumn(finishButton, 1);
            navButtonsGrid.Children.Add(finishButton);

            var nextButton = new Button {
                CommandParameter = carousel,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = 70d,
                HeightRequest = 50d,
                ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Right, 10d),
                BackgroundColor = primaryColor,
                ImageSource = new FontImageSource {
                    FontFamily = "Typicons",
                    Glyph = "\uE00B",
                    Color = Color.White,
                    Size = 30d
                }
            };
            nextButton.SetBinding(Button.CommandProperty, "btnNextCommand");
            nextButton.SetBinding(VisualElement.IsVisibleProperty, "ButtonsVisible");
            Grid.SetColumn(nextButton, 2);
            navButtonsGrid.Children.Add(nextButton);

            mainGrid.Children.Add(navButtonsGrid);

            this.MainPage = this;
            this.feedbackIcon = feedbackAnimation;
            this.infoIcon = infoAnimation;
            this.MainGrid = mainGrid;
            this.QuestionAndAnswerGrid = questionGrid;
            this.lCorrectAnswerVisible = correctAnswerLabel;
            this.testCarousel = carousel;
            this.NavButtonsGrid = navButtonsGrid;
            this.btnPrev = prevButton;
            this.btnFinish = finishButton;
            this.btnNext = nextButton;

            Content = mainGrid;
        }
    }
}
