/*
 * Builds one question card of TestPage in code: an outer grid whose top half shows a bound
 * description and the question title, rendered as HTML or replaced by an animation, and whose
 * bottom half lists the bound answers in a CollectionView. Each named element goes into a
 * NameScope attached to the outer grid. Converters and the answer template come from FindResource,
 * which looks in the page's resources first and then in the application's. Event handlers and one
 * converter parameter are taken from root, so root must be set before LoadDataTemplate runs. Every
 * binding resolves against the BindingContext the card later receives.
 */
namespace PerfectTest.Views {
    using Lottie.Forms;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;

    public partial class TestPage : ContentPage {
        private sealed partial class QuestionTemplate {
            internal object[] parentValues;
            /// <summary>
            /// The owning page, which supplies event handlers, resources and testCarousel; if it is
            /// null, LoadDataTemplate throws when it reaches the first handler subscription.
            /// </summary>
            internal TestPage root;

            /// <summary>
            /// Each call creates a fresh set of elements and a fresh name scope, so every card gets
            /// its own tree; the result is innerGrid, returned as object.
            /// </summary>
            internal object LoadDataTemplate() {
                Grid innerGrid = new Grid();
                Grid questionGrid = new Grid();
                StackLayout slQuestion = new StackLayout();
                WebView webViewQuestionTitle = new WebView();
                AnimationView emptyQuestionDescription = new AnimationView();
                Grid controlsGrid = new Grid();
                CollectionView cvAnswers = new CollectionView();

                // The scope hangs on innerGrid, so names such as "cvAnswers" are resolved per
                // card, and building many cards does not put duplicate names into one scope.
                NameScope nameScope = new NameScope();
                NameScope.SetNameScope(innerGrid, nameScope);
                RegisterName(nameScope, "innerGrid", innerGrid);
                RegisterName(nameScope, "questionGrid", questionGrid);
                RegisterName(nameScope, "slQuestion", slQuestion);
                RegisterName(nameScope, "webViewQuestionTitle", webViewQuestionTitle);
                RegisterName(nameScope, "emptyQuestionDescription", emptyQuestionDescription);
                RegisterName(nameScope, "controlsGrid", controlsGrid);
                RegisterName(nameScope, "cvAnswers", cvAnswers);

                Grid.SetRow(innerGrid, 0);
                innerGrid.ColumnSpacing = 0d;
                innerGrid.Margin = new Thickness(0d);
                innerGrid.Padding = new Thickness(0d);
                innerGrid.RowSpacing = 0d;
                // Every card built here reports size changes to the same page handler.
                innerGrid.SizeChanged += root.innerGrid_SizeChanged;
                innerGrid.BackgroundColor = Color.White;
                innerGrid.VerticalOptions = LayoutOptions.FillAndExpand;
                innerGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
                // Two star rows split the card's height evenly between the question area (row 0)
                // and the answers area (row 1).
                innerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                innerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                // Both children sit in column 0, which sizes to its content; column 1 has zero
                // width.
                innerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                innerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0d) });

                Grid.SetRow(questionGrid, 0);
                Grid.SetColumn(questionGrid, 0);
                questionGrid.BackgroundColor = Color.White;
                questionGrid.ColumnSpacing = 0d;
                questionGrid.Margin = new Thickness(0d);
                questionGrid.Padding = new Thickness(0d);
                questionGrid.RowSpacing = 0d;
                // A fixed 50-unit row holds the description, and the star row below it takes the
                // rest for the title.
                questionGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50d) });
                questionGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                questionGrid.ColumnDefinitions.Add(new ColumnDefinition());

                StackLayout descriptionStack = new StackLayout();
                descriptionStack.VerticalOptions = LayoutOptions.FillAndExpand;
                descriptionStack.HorizontalOptions = LayoutOptions.FillAndExpand;
                descriptionStack.BackgroundColor = Color.White;
                descriptionStack.Padding = new Thickness(0d);
                descriptionStack.Margin = new Thickness(0d);

                Label descriptionLabel = new Label();
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
                descriptionLabel.HorizontalTextAlignment = TextAlignment.Center;
                descriptionLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
                // EndAndExpand together with End text alignment pushes the description toward the
                // bottom of its 50-unit row, next to the title below.
                descriptionLabel.VerticalOptions = LayoutOptions.EndAndExpand;
                descriptionLabel.TextColor = Color.Black;
                descriptionLabel.BackgroundColor = Color.White;
                descriptionLabel.TextType = TextType.Text;
                descriptionLabel.VerticalTextAlignment = TextAlignment.End;
                descriptionLabel.LineBreakMode = LineBreakMode.WordWrap;
                descriptionLabel.Padding = new Thickness(5d);
                // OnIdiom picks its value from the device idiom when it is converted to a double.
                OnIdiom<double> fontSize = new OnIdiom<double>();
                fontSize.Phone = 16d;
                fontSize.Tablet = 20d;
                // The value for the current device idiom is used: 16 on a phone, 20 on a tablet.
                descriptionLabel.FontSize = fontSize;
                descriptionStack.Children.Add(descriptionLabel);
                questionGrid.Children.Add(descriptionStack);

                slQuestion.Padding = new Thickness(10d);
                slQuestion.VerticalOptions = LayoutOptions.FillAndExpand;
                slQuestion.HorizontalOptions = LayoutOptions.FillAndExpand;
                slQuestion.BackgroundColor = Color.White;
                Grid.SetRow(slQuestion, 1);

                // Every navigation started from the rendered title goes through the page's
                // handler.
                webViewQuestionTitle.Navigating += root.webViewQuestionTitle_Navigating;
                webViewQuestionTitle.VerticalOptions = LayoutOptions.FillAndExpand;
                webViewQuestionTitle.HorizontalOptions = LayoutOptions.FillAndExpand;
                webViewQuestionTitle.BackgroundColor = Color.White;
                webViewQuestionTitle.Margin = new Thickness(0d);
                Grid.SetRow(webViewQuestionTitle, 1);
                // The web view and the animation bind IsVisible to the same Title through the same
                // converter and differ only in the parameter, "1" here and "0" at the animation,
                // so the converter chooses which of the two is shown.
                webViewQuestionTitle.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Title", converter: (IValueConverter)FindResource("HiddenWhenEmptyConverter"), converterParameter: "1"));
                HtmlWebViewSource htmlWebViewSource = new HtmlWebViewSource();
                // The HTML shown is not the raw Title but the output of the HtmlImage converter,
                // called with the parameter "90".
                htmlWebViewSource.SetBinding(HtmlWebViewSource.HtmlProperty,
                    new Binding("Title", converter: (IValueConverter)FindResource("HtmlImage"), converterParameter: "90"));
                webViewQuestionTitle.Source = htmlWebViewSource;
                slQuestion.Children.Add(webViewQuestionTitle);

                emptyQuestionDescription.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Title", converter: (IValueConverter)FindResource("HiddenWhenEmptyConverter"), converterParameter: "0"));
                Grid.SetRow(emptyQuestionDescription, 1);
                // The animation is read from this JSON asset in the app's assets or bundle, plays
                // by itself and repeats in reverse.
                emptyQuestionDescription.SetValue(AnimationView.AnimationProperty, "EmptyQuestionDescription.json");
                emptyQuestionDescription.SetValue(AnimationView.AnimationSourceProperty, AnimationSource.AssetOrBundle);
                emptyQuestionDescription.SetValue(AnimationView.RepeatModeProperty, RepeatMode.Reverse);
                emptyQuestionDescription.SetValue(AnimationView.AutoPlayProperty, true);
                emptyQuestionDescription.VerticalOptions = LayoutOptions.FillAndExpand;
                emptyQuestionDescription.HorizontalOptions = LayoutOptions.FillAndExpand;
                // A fixed 200-unit height request keeps the animation at that size inside the
                // stack.
                emptyQuestionDescription.HeightRequest = 200d;
                slQuestion.Children.Add(emptyQuestionDescription);
                questionGrid.Children.Add(slQuestion);
                innerGrid.Children.Add(questionGrid);

                Grid.SetRow(controlsGrid, 1);
                Grid.SetColumn(controlsGrid, 0);
                controlsGrid.ColumnSpacing = 0d;
                controlsGrid.Margin = new Thickness(0d);
                controlsGrid.Padding = new Thickness(0d);
                controlsGrid.RowSpacing = 0d;
                controlsGrid.VerticalOptions = LayoutOptions.FillAndExpand;
                controlsGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
                controlsGrid.BackgroundColor = Color.White;
                // A fixed 30-unit row holds the "Answers:" header, and the star row under it holds
                // the answer list.
                controlsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30d) });
                controlsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

                Label answersTitle = new Label();
                Grid.SetRow(answersTitle, 0);
                answersTitle.VerticalTextAlignment = TextAlignment.Center;
                answersTitle.VerticalOptions = LayoutOptions.CenterAndExpand;
                answersTitle.Margin = new Thickness(0d);
                answersTitle.Padding = new Thickness(0d);
                answersTitle.Text = "Answers:";
                answersTitle.HorizontalOptions = LayoutOptions.Center;
                answersTitle.TextColor = Color.Black;
                answersTitle.BackgroundColor = Color.White;
                controlsGrid.Children.Add(answersTitle);

                Grid.SetRow(cvAnswers, 1);
                // The list is made visible at build time only when the app runs on UWP; on other
                // platforms it starts hidden.
                cvAnswers.IsVisible = Device.RuntimePlatform == Device.UWP;
                // The number of answers per line is turned into an items layout by
                // ItemsLayoutConverter whenever AnswersPerLine changes.
                cvAnswers.SetBinding(StructuredItemsView.ItemsLayoutProperty,
                    new Binding("AnswersPerLine", converter: (IValueConverter)FindResource("ItemsLayoutConverter")));
                cvAnswers.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Answers"));
                cvAnswers.HorizontalOptions = LayoutOptions.Center;
                cvAnswers.VerticalOptions = LayoutOptions.Center;
                // The converter is given the page's testCarousel as its parameter, read once when
                // this card is built.
                cvAnswers.SetBinding(SelectableItemsView.SelectionModeProperty,
                    new Binding("AnswerSelectionMode", converter: (IValueConverter)FindResource("SelectionModeConverter"), converterParameter: root.testCarousel));
                cvAnswers.BackgroundColor = Color.White;
                // The converter gets the list itself as its parameter, so converting
                // SelectedAnswer can take the list's own state into account.
                cvAnswers.SetBinding(SelectableItemsView.SelectedItemProperty,
                    new Binding("SelectedAnswer", converter: (IValueConverter)FindResource("UserSelectedItemConverter"), converterParameter: cvAnswers));
                // The item template comes from the "templateSelector" resource and is cast to
                // DataTemplate, so a DataTemplateSelector stored under that key is also accepted.
                cvAnswers.ItemTemplate = (DataTemplate)FindResource("templateSelector");
                controlsGrid.Children.Add(cvAnswers);
                innerGrid.Children.Add(controlsGrid);
                // The card holds no reference back to this template object; the returned grid
                // carries everything through its own children and name scope.
                return innerGrid;
            }

            /// <summary>
            /// The page's dictionary wins when it has the key; otherwise the
            /// Application.Current.Resources indexer is used, and it throws when neither dictionary
            /// holds the key.
            /// </summary>
            private object FindResource(string key) {
                if (root.Resources != null && root.Resources.TryGetValue(key, out object value))
                    return value;
                return Application.Current.Resources[key];
            }

            /// <summary>
            /// StyleId is set to the registered name only when it is still null, so a StyleId set
            /// earlier is kept.
            /// </summary>
            private static void RegisterName(NameScope nameScope, string name, Element element) {
                ((INameScope)nameScope).RegisterName(name, element);
                if (element.StyleId == null)
                    element.StyleId = name;
            }
        }
    }
}
