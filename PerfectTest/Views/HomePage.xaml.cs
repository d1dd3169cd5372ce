/*
 * Builds the home screen in code and binds it to a new HomeViewModel, whose flags show or hide the
 * purchase panel, ads and PDF button.
 */
#pragma warning disable CS0108
#pragma warning disable CS0114

using Xamarin.Forms;

namespace PerfectTest.Views
{
	public partial class HomePage : global::Xamarin.Forms.ContentPage
	{
		public HomePage()
		{
			// Named control fields stay null until this call assigns them, so nothing in the
			// constructor may touch them earlier.
			InitializeComponent();
		}

		/// <summary>
		/// Builds the home page from XAML; runtime XAML loading, when available, replaces this
		/// construction.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode ("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent()
		{
			if (global::Xamarin.Forms.Internals.ResourceLoader.IsEnabled && global::Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(new global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery{ AssemblyName = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::PerfectTest.Views.HomePage)).Assembly.GetName(), ResourcePath = "Views/HomePage.xaml", Instance = this }))
			{
				__InitComponentRuntime ();
				return;
			}
			if (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider != null && global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider (GetType ()) != null) {
				__InitComponentRuntime ();
				return;
			}

			AppLogoRow = new global::Xamarin.Forms.RowDefinition ();
			appLogoImage = new global::Xamarin.Forms.Image ();
			outerGrid = new global::Xamarin.Forms.Grid ();
			innerGrid = new global::Xamarin.Forms.Grid ();
			contentGrid = new global::Xamarin.Forms.Grid ();
			mainBuyContainerRow = new global::Xamarin.Forms.RowDefinition ();
			mainBuyContainerColumn = new global::Xamarin.Forms.ColumnDefinition ();
			homeWebView = new global::Xamarin.Forms.WebView ();
			ebookFullBookButton = new global::Xamarin.Forms.Button ();
			BuyProGrid = new global::Xamarin.Forms.Grid ();
			zeroRowProTitle = new global::Xamarin.Forms.RowDefinition ();
			firstRowAllQuestions = new global::Xamarin.Forms.RowDefinition ();
			secondRowNoAds = new global::Xamarin.Forms.RowDefinition ();
			thirdRowPdf = new global::Xamarin.Forms.RowDefinition ();
			fifthRowPrice = new global::Xamarin.Forms.RowDefinition ();
			sixthRowBuyButtons = new global::Xamarin.Forms.RowDefinition ();
			firstColumn = new global::Xamarin.Forms.ColumnDefinition ();
			secondColumn = new global::Xamarin.Forms.ColumnDefinition ();
			miniBuyProTitle = new global::Xamarin.Forms.Grid ();
			getProDescription = new global::Xamarin.Forms.Label ();
			getProAnimation = new global::Lottie.Forms.AnimationView ();
			proAnimation = new global::Lottie.Forms.AnimationView ();
			noadsAnimation = new global::Lottie.Forms.AnimationView ();
			pdfAnimation = new global::Lottie.Forms.AnimationView ();
			proDescription = new global::Xamarin.Forms.Label ();
			noadsDescription = new global::Xamarin.Forms.Label ();
			bookTitle = new global::Xamarin.Forms.Label ();
			bookPrice = new global::Xamarin.Forms.Label ();
			bookBuyButtons = new global::Xamarin.Forms.Grid ();
			ebookBuyButton = new global::Xamarin.Forms.Button ();
			restorePurchasesButton = new global::Xamarin.Forms.Button ();
			buttonsGrid = new global::Xamarin.Forms.Grid ();
			startButton = new global::Xamarin.Forms.Button ();
			adsGrid = new global::Xamarin.Forms.Grid ();
			myAds = new global::MarcTron.Plugin.Controls.MTAdView ();

			var nameScope = global::Xamarin.Forms.Internals.NameScope.GetNameScope (this) ?? new global::Xamarin.Forms.Internals.NameScope ();
			global::Xamarin.Forms.Internals.NameScope.SetNameScope (this, nameScope);
			void Register (string name, object scoped)
			{
				nameScope.RegisterName (name, scoped);
				if (scoped is global::Xamarin.Forms.Element element && element.StyleId == null)
					element.StyleId = name;
			}
			Register ("AppLogoRow", AppLogoRow);
			Register ("appLogoImage", appLogoImage);
			Register ("outerGrid", outerGrid);
			Register ("innerGrid", innerGrid);
			Register ("contentGrid", contentGrid);
			Register ("mainBuyContainerRow", mainBuyContainerRow);
			Register ("mainBuyContainerColumn", mainBuyContainerColumn);
			Register ("homeWebView", homeWebView);
			Register ("ebookFullBookButton", ebookFullBookButton);
			Register ("BuyProGrid", BuyProGrid);
			Register ("zeroRowProTitle", zeroRowProTitle);
			Register ("firstRowAllQuestions", firstRowAllQuestions);
			Register ("secondRowNoAds", secondRowNoAds);
			Register ("thirdRowPdf", thirdRowPdf);
			Register ("fifthRowPrice", fifthRowPrice);
			Register ("sixthRowBuyButtons", sixthRowBuyButtons);
			Register ("firstColumn", firstColumn);
			Register ("secondColumn", secondColumn);
			Register ("miniBuyProTitle", miniBuyProTitle);
			Register ("getProDescription", getProDescription);
			Register ("getProAnimation", getProAnimation);
			Register ("proAnimation", proAnimation);
			Register ("noadsAnimation", noadsAnimation);
			Register ("pdfAnimation", pdfAnimation);
			Register ("proDescription", proDescription);
			Register ("noadsDescription", noadsDescription);
			Register ("bookTitle", bookTitle);
			Register ("bookPrice", bookPrice);
			Register ("bookBuyButtons", bookBuyButtons);
			Register ("ebookBuyButton", ebookBuyButton);
			Register ("restorePurchasesButton", restorePurchasesButton);
			Register ("buttonsGrid", buttonsGrid);
			Register ("startButton", startButton);
			Register ("adsGrid", adsGrid);
			Register ("myAds", myAds);

			this.SetBinding (global::Xamarin.Forms.Page.TitleProperty, "Title");
			var stackLayout = new global::Xamarin.Forms.StackLayout ();
			stackLayout.Orientation = global::Xamarin.Forms.StackOrientation.Horizontal;
			stackLayout.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.CenterAndExpand;
			var title = new global::Xamarin.Forms.Label ();
			title.SetBinding (global::Xamarin.Forms.Label.TextProperty, "Title");
			title.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.CenterAndExpand;
			title.VerticalOptions = global::Xamarin.Forms.LayoutOptions.CenterAndExpand;
			title.TextColor = global::Xamarin.Forms.Color.White;
			title.FontSize = 20;
			title.Margin = new global::Xamarin.Forms.OnPlatform<global::Xamarin.Forms.Thickness>{Platforms = {
					new global::Xamarin.Forms.On(){ Value = new global::Xamarin.Forms.Thickness(-60, 0, 0, 0), Platform = new global::System.Collections.Generic.List<string>{ "Android"}},
					new global::Xamarin.Forms.On(){ Value = new global::Xamarin.Forms.Thickness(-50, 0, 0, 0), Platform = new global::System.Collections.Generic.List<string>{ "iOS"}},
				}};
			stackLayout.Children.Add (title);
			this.SetValue (global::Xamarin.Forms.Shell.TitleViewProperty, stackLayout);
			this.SetValue (global::Xamarin.Forms.BindableObject.BindingContextProperty, new global::PerfectTest.ViewModels.HomeViewModel());

			var pageGrid = new global::Xamarin.Forms.Grid ();
			pageGrid.BackgroundColor = global::Xamarin.Forms.Color.White;
			pageGrid.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			pageGrid.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			AppLogoRow.Height = new global::Xamarin.Forms.GridLength(100);
			pageGrid.RowDefinitions.Add(AppLogoRow);
			pageGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Star });

			var stackLayoutLogoHost = new global::Xamarin.Forms.StackLayout ();
			global::Xamarin.Forms.Grid.SetRow(stackLayoutLogoHost, 0);
			stackLayoutLogoHost.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			stackLayoutLogoHost.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			stackLayoutLogoHost.BackgroundColor = global::Xamarin.Forms.Color.White;
			var stackLayoutAppLogo = new global::Xamarin.Forms.StackLayout ();
			stackLayoutAppLogo.Orientation = global::Xamarin.Forms.StackOrientation.Horizontal;
			stackLayoutAppLogo.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Center;
			stackLayoutAppLogo.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
			var contentView = new global::Xamarin.Forms.ContentView ();
			contentView.Padding = new global::Xamarin.Forms.Thickness(0, 20, 0, 10);
			contentView.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			appLogoImage.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
			appLogoImage.HeightRequest = 80;
			appLogoImage.Source = new global::Xamarin.Forms.OnPlatform<global::Xamarin.Forms.FileImageSource>{Platforms = {
					new global::Xamarin.Forms.On(){ Value = (global::Xamarin.Forms.FileImageSource)"Assets/perfect_logo.png", Platform = new global::System.Collections.Generic.List<string>{ "UWP"}},
					new global::Xamarin.Forms.On(){ Value = (global::Xamarin.Forms.FileImageSource)"perfect_logo.png", Platform = new global::System.Collections.Generic.List<string>{ "iOS"}},
					new global::Xamarin.Forms.On(){ Value = (global::Xamarin.Forms.FileImageSource)"perfect_logo.png", Platform = new global::System.Collections.Generic.List<string>{ "Android"}},
				}};
			contentView.Content = appLogoImage;
			stackLayoutAppLogo.Children.Add (contentView);
			stackLayoutLogoHost.Children.Add (stackLayoutAppLogo);
			pageGrid.Children.Add (stackLayoutLogoHost);

			global::Xamarin.Forms.Grid.SetRow(outerGrid, 1);
			outerGrid.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			outerGrid.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			outerGrid.BackgroundColor = global::Xamarin.Forms.Color.White;
			outerGrid.Margin = new global::Xamarin.Forms.Thickness(0);
			outerGrid.Padding = new global::Xamarin.Forms.Thickness(0);
			outerGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Star });
			outerGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = new global::Xamarin.Forms.GridLength(70) });

			global::Xamarin.Forms.Grid.SetRow(innerGrid, 0);
			innerGrid.Padding = new global::Xamarin.Forms.Thickness(5);
			innerGrid.BackgroundColor = global::Xamarin.Forms.Color.Transparent;
			innerGrid.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			innerGrid.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			innerGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Star });

			global::Xamarin.Forms.Grid.SetRow(contentGrid, 0);
			contentGrid.Padding = new global::Xamarin.Forms.Thickness(0);
			contentGrid.Margin = new global::Xamarin.Forms.Thickness(0);
			contentGrid.BackgroundColor = global::Xamarin.Forms.Color.White;
			contentGrid.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			contentGrid.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			contentGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Star });
			mainBuyContainerRow.SetBinding(global::Xamarin.Forms.RowDefinition.HeightProperty, "BuyContainerHeight");
			contentGrid.RowDefinitions.Add(mainBuyContainerRow);
			contentGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star });
			mainBuyContainerColumn.Width = new global::Xamarin.Forms.GridLength(50);
			contentGrid.ColumnDefinitions.Add(mainBuyContainerColumn);

			global::Xamarin.Forms.Grid.SetRow(homeWebView, 0);
			global::Xamarin.Forms.Grid.SetColumnSpan(homeWebView, 2);
			homeWebView.ClassId = "homeWebView";
			homeWebView.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			homeWebView.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			homeWebView.BackgroundColor = global::Xamarin.Forms.Color.White;
			var htmlSource = new global::Xamarin.Forms.HtmlWebViewSource ();
			htmlSource.SetBinding(global::Xamarin.Forms.HtmlWebViewSource.HtmlProperty, "TestDescription");
			homeWebView.Source = htmlSource;
			contentGrid.Children.Add (homeWebView);

			global::Xamarin.Forms.Grid.SetRow(ebookFullBookButton, 1);
			global::Xamarin.Forms.Grid.SetColumnSpan(ebookFullBookButton, 2);
			ebookFullBookButton.Text = "Open PDF version of the questions";
			ebookFullBookButton.ContentLayout = new global::Xamarin.Forms.Button.ButtonContentLayout(global::Xamarin.Forms.Button.ButtonContentLayout.ImagePosition.Left, 0);
			ebookFullBookButton.HeightRequest = 50;
			ebookFullBookButton.FontSize = 14;
			ebookFullBookButton.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
			ebookFullBookButton.Margin = new global::Xamarin.Forms.Thickness(0, 0, 0, 0);
			ebookFullBookButton.Padding = new global::Xamarin.Forms.Thickness(0, 0, 10, 0);
			ebookFullBookButton.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, "IsProWithBook");
			ebookFullBookButton.SetBinding(global::Xamarin.Forms.Button.CommandProperty, "LoadFullPdfCommand");
			ebookFullBookButton.BackgroundColor = global::Xamarin.Forms.Color.Green;
			ebookFullBookButton.TextColor = global::Xamarin.Forms.Color.White;
			ebookFullBookButton.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			ebookFullBookButton.VerticalOptions = global::Xamarin.Forms.LayoutOptions.EndAndExpand;
			var fiBookButton = new global::Xamarin.Forms.FontImageSource ();
			fiBookButton.FontFamily = "Typicons";
			fiBookButton.Glyph = "\ue032";
			fiBookButton.Color = global::Xamarin.Forms.Color.White;
			fiBookButton.Size = 32;
			ebookFullBookButton.ImageSource = fiBookButton;
			contentGrid.Children.Add (ebookFullBookButton);

			global::Xamarin.Forms.Grid.SetRow(BuyProGrid, 1);
			global::Xamarin.Forms.Grid.SetColumnSpan(BuyProGrid, 2);
			BuyProGrid.Padding = new global::Xamarin.Forms.Thickness(0);
			BuyProGrid.Margin = new global::Xamarin.Forms.Thickness(0);
			BuyProGrid.ColumnSpacing = 0;
			BuyProGrid.RowSpacing = 0;
			BuyProGrid.BackgroundColor = global::Xamarin.Forms.Color.Gray;
			BuyProGrid.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, "IsBuyOptionsVisible");
			BuyProGrid.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Center;
			BuyProGrid.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			zeroRowProTitle.Height = new global::Xamarin.Forms.GridLength(25);
			BuyProGrid.RowDefinitions.Add(zeroRowProTitle);
			firstRowAllQuestions.Height = new global::Xamarin.Forms.GridLength(20);
			BuyProGrid.RowDefinitions.Add(firstRowAllQuestions);
			secondRowNoAds.Height = new global::Xamarin.Forms.GridLength(20);
			BuyProGrid.RowDefinitions.Add(secondRowNoAds);
			thirdRowPdf.Height = new global::Xamarin.Forms.GridLength(20);
			BuyProGrid.RowDefinitions.Add(thirdRowPdf);
			fifthRowPrice.Height = new global::Xamarin.Forms.GridLength(20);
			BuyProGrid.RowDefinitions.Add(fifthRowPrice);
			sixthRowBuyButtons.Height = new global::Xamarin.Forms.GridLength(40);
			BuyProGrid.RowDefinitions.Add(sixthRowBuyButtons);
			firstColumn.Width = new global::Xamarin.Forms.GridLength(40);
			BuyProGrid.ColumnDefinitions.Add(firstColumn);
			secondColumn.Width = global::Xamarin.Forms.GridLength.Star;
			BuyProGrid.ColumnDefinitions.Add(secondColumn);

			global::Xamarin.Forms.Grid.SetRow(miniBuyProTitle, 0);
			global::Xamarin.Forms.Grid.SetColumn(miniBuyProTitle, 0);
			global::Xamarin.Forms.Grid.SetColumnSpan(miniBuyProTitle, 2);
			miniBuyProTitle.Padding = new global::Xamarin.Forms.Thickness(0);
			miniBuyProTitle.Margin = new global::Xamarin.Forms.Thickness(0);
			miniBuyProTitle.ColumnSpacing = 5;
			miniBuyProTitle.RowSpacing = 0;
			miniBuyProTitle.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			miniBuyProTitle.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.CenterAndExpand;
			miniBuyProTitle.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = new global::Xamarin.Forms.GridLength(30) });
			miniBuyProTitle.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(35) });
			miniBuyProTitle.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(40) });

			global::Xamarin.Forms.Grid.SetRow(getProDescription, 0);
			global::Xamarin.Forms.Grid.SetColumn(getProDescription, 0);
			getProDescription.Text = "GET";
			getProDescription.TextColor = global::Xamarin.Forms.Color.White;
			getProDescription.FontSize = 16;
			getProDescription.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
			getProDescription.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.CenterAndExpand;
			getProDescription.VerticalOptions = global::Xamarin.Forms.LayoutOptions.CenterAndExpand;
			getProDescription.VerticalTextAlignment = global::Xamarin.Forms.TextAlignment.Center;
			getProDescription.Padding = new global::Xamarin.Forms.Thickness(0);
			getProDescription.Margin = new global::Xamarin.Forms.Thickness(0);
			miniBuyProTitle.Children.Add (getProDescription);
			global::Xamarin.Forms.Grid.SetRow(getProAnimation, 0);
			global::Xamarin.Forms.Grid.SetColumn(getProAnimation, 1);
			getProAnimation.Margin = new global::Xamarin.Forms.Thickness(0);
			getProAnimation.Animation = "pro.json";
			getProAnimation.AnimationSource = global::Lottie.Forms.AnimationSource.AssetOrBundle;
			getProAnimation.AutoPlay = true;
			getProAnimation.RepeatMode = global::Lottie.Forms.RepeatMode.Infinite;
			getProAnimation.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			getProAnimation.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			getProAnimation.BackgroundColor = global::Xamarin.Forms.Color.Transparent;
			miniBuyProTitle.Children.Add (getProAnimation);
			BuyProGrid.Children.Add (miniBuyProTitle);

			global::Xamarin.Forms.Grid.SetRow(proAnimation, 1);
			global::Xamarin.Forms.Grid.SetColumn(proAnimation, 0);
			proAnimation.Margin = new global::Xamarin.Forms.Thickness(0);
			proAnimation.Animation = "check.json";
			proAnimation.AnimationSource = global::Lottie.Forms.AnimationSource.AssetOrBundle;
			proAnimation.AutoPlay = true;
			proAnimation.RepeatMode = global::Lottie.Forms.RepeatMode.Infinite;
			proAnimation.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			proAnimation.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			proAnimation.BackgroundColor = global::Xamarin.Forms.Color.Transparent;
			BuyProGrid.Children.Add (proAnimation);
			global::Xamarin.Forms.Grid.SetRow(noadsAnimation, 2);
			global::Xamarin.Forms.Grid.SetColumn(noadsAnimation, 0);
			noadsAnimation.Margin = new global::Xamarin.Forms.Thickness(0);
			noadsAnimation.Animation = "check.json";
			noadsAnimation.AnimationSource = global::Lottie.Forms.AnimationSource.AssetOrBundle;
			noadsAnimation.AutoPlay = true;
			noadsAnimation.RepeatMode = global::Lottie.Forms.RepeatMode.Infinite;
			noadsAnimation.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			noadsAnimation.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			noadsAnimation.BackgroundColor = global::Xamarin.Forms.Color.Transparent;
			BuyProGrid.Children.Add (noadsAnimation);
			global::Xamarin.Forms.Grid.SetRow(pdfAnimation, 3);
			global::Xamarin.Forms.Grid.SetColumn(pdfAnimation, 0);
			pdfAnimation.Margin = new global::Xamarin.Forms.Thickness(0);
			pdfAnimation.Animation = "check.json";
			pdfAnimation.AnimationSource = global::Lottie.Forms.AnimationSource.AssetOrBundle;
			pdfAnimation.AutoPlay = true;
			pdfAnimation.RepeatMode = global::Lottie.Forms.RepeatMode.Infinite;
			pdfAnimation.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			pdfAnimation.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			pdfAnimation.BackgroundColor = global::Xamarin.Forms.Color.Transparent;
			BuyProGrid.Children.Add (pdfAnimation);

			global::Xamarin.Forms.Grid.SetRow(proDescription, 1);
			global::Xamarin.Forms.Grid.SetColumn(proDescription, 1);
			proDescription.TextColor = global::Xamarin.Forms.Color.Yellow;
			proDescription.FontSize = 12;
			proDescription.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.StartAndExpand;
			proDescription.VerticalTextAlignment = global::Xamarin.Forms.TextAlignment.Center;
			proDescription.Padding = new global::Xamarin.Forms.Thickness(0);
			proDescription.Margin = new global::Xamarin.Forms.Thickness(0);
			var proDescriptionText = new global::Xamarin.Forms.FormattedString ();
			var proDescriptionSpan = new global::Xamarin.Forms.Span ();
			proDescriptionSpan.Text = "All PRO features";
			proDescriptionSpan.TextColor = global::Xamarin.Forms.Color.Yellow;
			proDescriptionSpan.FontSize = 12;
			proDescriptionText.Spans.Add (proDescriptionSpan);
			var proDescriptionSpan_var1 = new global::Xamarin.Forms.Span ();
			proDescriptionSpan_var1.SetBinding(global::Xamarin.Forms.Span.TextProperty, "ProDescription");
			proDescriptionSpan_var1.TextColor = global::Xamarin.Forms.Color.White;
			proDescriptionSpan_var1.FontSize = 12;
			proDescriptionText.Spans.Add (proDescriptionSpan_var1);
			proDescription.FormattedText = proDescriptionText;
			BuyProGrid.Children.Add (proDescription);

			global::Xamarin.Forms.Grid.SetRow(noadsDescription, 2);
			global::Xamarin.Forms.Grid.SetColumn(noadsDescription, 1);
			noadsDescription.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.StartAndExpand;
			noadsDescription.VerticalTextAlignment = global::Xamarin.Forms.TextAlignment.Center;
			noadsDescription.Padding = new global::Xamarin.Forms.Thickness(0);
			noadsDescription.Margin = new global::Xamarin.Forms.Thickness(0);
			var noadsDescriptionText = new global::Xamarin.Forms.FormattedString ();
			var noadsDescriptionSpan = new global::Xamarin.Forms.Span ();
			noadsDescriptionSpan.Text = "No ADs...";
			noadsDescriptionSpan.TextColor = global::Xamarin.Forms.Color.Yellow;
			noadsDescriptionSpan.FontSize = 12;
			noadsDescriptionText.Spans.Add (noadsDescriptionSpan);
			var noadsDescriptionSpan_var1 = new global::Xamarin.Forms.Span ();
			noadsDescriptionSpan_var1.Text = " ";
			noadsDescriptionText.Spans.Add (noadsDescriptionSpan_var1);
			var noadsDescriptionSpan_var2 = new global::Xamarin.Forms.Span ();
			noadsDescriptionSpan_var2.Text = "Never wait again. Forever 0 ads.";
			noadsDescriptionSpan_var2.TextColor = global::Xamarin.Forms.Color.White;
			noadsDescriptionSpan_var2.FontSize = 12;
			noadsDescriptionText.Spans.Add (noadsDescriptionSpan_var2);
			noadsDescription.FormattedText = noadsDescriptionText;
			BuyProGrid.Children.Add (noadsDescription);

			global::Xamarin.Forms.Grid.SetRow(bookTitle, 3);
			global::Xamarin.Forms.Grid.SetColumn(bookTitle, 1);
			bookTitle.TextColor = global::Xamarin.Forms.Color.White;
			bookTitle.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.StartAndExpand;
			bookTitle.VerticalTextAlignment = global::Xamarin.Forms.TextAlignment.Center;
			bookTitle.Padding = new global::Xamarin.Forms.Thickness(0, 0, 0, 0);
			bookTitle.Margin = new global::Xamarin.Forms.Thickness(0, 0, 0, 0);
			var bookTitleText = new global::Xamarin.Forms.FormattedString ();
			var bookTitleSpan = new global::Xamarin.Forms.Span ();
			bookTitleSpan.SetBinding(global::Xamarin.Forms.Span.TextProperty, "EbookTitle");
			bookTitleSpan.TextColor = global::Xamarin.Forms.Color.Yellow;
			bookTitleSpan.FontSize = 12;
			bookTitleText.Spans.Add (bookTitleSpan);
			var bookTitleSpan_var1 = new global::Xamarin.Forms.Span ();
			bookTitleSpan_var1.Text = " ";
			bookTitleText.Spans.Add (bookTitleSpan_var1);
			var bookTitleSpan_var2 = new global::Xamarin.Forms.Span ();
			bookTitleSpan_var2.Text = "(See sample here)";
			bookTitleSpan_var2.TextColor = global::Xamarin.Forms.Color.White;
			bookTitleSpan_var2.FontSize = 12;
			bookTitleSpan_var2.TextDecorations = global::Xamarin.Forms.TextDecorations.Underline;
			var bookTitleSpan_var2_SpanTapGestureRecognizer = new global::Xamarin.Forms.TapGestureRecognizer ();
			bookTitleSpan_var2_SpanTapGestureRecognizer.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty, "LoadSamplePdfCommand");
			bookTitleSpan_var2.GestureRecognizers.Add(bookTitleSpan_var2_SpanTapGestureRecognizer);
			bookTitleText.Spans.Add (bookTitleSpan_var2);
			var bookTitleSpan_var3 = new global::Xamarin.Forms.Span ();
			bookTitleSpan_var3.Text = " - ";
			bookTitleText.Spans.Add (bookTitleSpan_var3);
			var bookTitleSpan_var4 = new global::Xamarin.Forms.Span ();
			bookTitleSpan_var4.SetBinding(global::Xamarin.Forms.Span.TextProperty, "EbookDescription");
			bookTitleSpan_var4.TextColor = global::Xamarin.Forms.Color.White;
			bookTitleSpan_var4.FontSize = 12;
			bookTitleText.Spans.Add (bookTitleSpan_var4);
			bookTitle.FormattedText = bookTitleText;
			BuyProGrid.Children.Add (bookTitle);

			global::Xamarin.Forms.Grid.SetRow(bookPrice, 4);
			global::Xamarin.Forms.Grid.SetColumn(bookPrice, 1);
			bookPrice.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.StartAndExpand;
			bookPrice.VerticalTextAlignment = global::Xamarin.Forms.TextAlignment.Center;
			bookPrice.Padding = new global::Xamarin.Forms.Thickness(0, 0, 0, 0);
			var bookPriceText = new global::Xamarin.Forms.FormattedString ();
			var bookPriceSpan = new global::Xamarin.Forms.Span ();
			bookPriceSpan.Text = "Limited time offer only: ";
			bookPriceSpan.TextColor = global::Xamarin.Forms.Color.Yellow;
			bookPriceSpan.FontSize = 12;
			bookPriceText.Spans.Add (bookPriceSpan);
			var bookPriceSpan_var1 = new global::Xamarin.Forms.Span ();
			bookPriceSpan_var1.SetBinding(global::Xamarin.Forms.Span.TextProperty, "EbookPriceText");
			bookPriceSpan_var1.TextColor = global::Xamarin.Forms.Color.Black;
			bookPriceSpan_var1.FontSize = 12;
			bookPriceText.Spans.Add (bookPriceSpan_var1);
			var bookPriceSpan_var2 = new global::Xamarin.Forms.Span ();
			bookPriceSpan_var2.Text = " with ";
			bookPriceSpan_var2.TextColor = global::Xamarin.Forms.Color.White;
			bookPriceSpan_var2.FontSize = 12;
			bookPriceText.Spans.Add (bookPriceSpan_var2);
			var bookPriceSpan_var3 = new global::Xamarin.Forms.Span ();
			bookPriceSpan_var3.Text = "-50% OFF";
			bookPriceSpan_var3.TextColor = global::Xamarin.Forms.Color.White;
			bookPriceSpan_var3.FontSize = 12;
			bookPriceText.Spans.Add (bookPriceSpan_var3);
			bookPrice.FormattedText = bookPriceText;
			BuyProGrid.Children.Add (bookPrice);

			global::Xamarin.Forms.Grid.SetRow(bookBuyButtons, 5);
			global::Xamarin.Forms.Grid.SetColumn(bookBuyButtons, 1);
			bookBuyButtons.Padding = new global::Xamarin.Forms.Thickness(2);
			bookBuyButtons.Margin = new global::Xamarin.Forms.Thickness(2);
			bookBuyButtons.ColumnSpacing = 2;
			bookBuyButtons.RowSpacing = 2;
			bookBuyButtons.BackgroundColor = global::Xamarin.Forms.Color.Transparent;
			bookBuyButtons.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.CenterAndExpand;
			bookBuyButtons.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			bookBuyButtons.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, "IsBuyOptionsVisible");
			bookBuyButtons.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Star });
			bookBuyButtons.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star });
			bookBuyButtons.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star });

			global::Xamarin.Forms.Grid.SetRow(ebookBuyButton, 0);
			global::Xamarin.Forms.Grid.SetColumn(ebookBuyButton, 0);
			ebookBuyButton.Text = "Buy";
			ebookBuyButton.ContentLayout = new global::Xamarin.Forms.Button.ButtonContentLayout(global::Xamarin.Forms.Button.ButtonContentLayout.ImagePosition.Left, 0);
			ebookBuyButton.FontSize = new global::Xamarin.Forms.OnIdiom<double> {Phone = 12, Tablet = 18, Desktop = 18};
			ebookBuyButton.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
			ebookBuyButton.Margin = new global::Xamarin.Forms.Thickness(2);
			ebookBuyButton.Padding = new global::Xamarin.Forms.Thickness(2);
			ebookBuyButton.SetBinding(global::Xamarin.Forms.Button.CommandProperty, "ClickEbookBuyCommand");
			ebookBuyButton.BackgroundColor = global::Xamarin.Forms.Color.Green;
			ebookBuyButton.TextColor = global::Xamarin.Forms.Color.White;
			ebookBuyButton.WidthRequest = 120;
			ebookBuyButton.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.CenterAndExpand;
			ebookBuyButton.VerticalOptions = global::Xamarin.Forms.LayoutOptions.StartAndExpand;
			var fiBuyEbook = new global::Xamarin.Forms.FontImageSource ();
			fiBuyEbook.FontFamily = "Typicons";
			fiBuyEbook.Glyph = "\ue0e0";
			fiBuyEbook.Color = global::Xamarin.Forms.Color.White;
			fiBuyEbook.Size = 24;
			ebookBuyButton.ImageSource = fiBuyEbook;
			bookBuyButtons.Children.Add (ebookBuyButton);

			global::Xamarin.Forms.Grid.SetRow(restorePurchasesButton, 0);
			global::Xamarin.Forms.Grid.SetColumn(restorePurchasesButton, 1);
			restorePurchasesButton.Text = "Restore Purchases";
			restorePurchasesButton.ContentLayout = new global::Xamarin.Forms.Button.ButtonContentLayout(global::Xamarin.Forms.Button.ButtonContentLayout.ImagePosition.Left, 0);
			restorePurchasesButton.FontSize = new global::Xamarin.Forms.OnIdiom<double> {Phone = 12, Tablet = 18, Desktop = 18};
			restorePurchasesButton.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
			restorePurchasesButton.Margin = new global::Xamarin.Forms.Thickness(2);
			restorePurchasesButton.Padding = new global::Xamarin.Forms.Thickness(2);
			restorePurchasesButton.SetBinding(global::Xamarin.Forms.Button.CommandProperty, "RestorePurchasesCommand");
			restorePurchasesButton.BackgroundColor = global::Xamarin.Forms.Color.Green;
			restorePurchasesButton.TextColor = global::Xamarin.Forms.Color.White;
			restorePurchasesButton.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.CenterAndExpand;
			restorePurchasesButton.VerticalOptions = global::Xamarin.Forms.LayoutOptions.StartAndExpand;
			var fiRestore = new global::Xamarin.Forms.FontImageSource ();
			fiRestore.FontFamily = "Typicons";
			fiRestore.Glyph = "\ue0da";
			fiRestore.Color = global::Xamarin.Forms.Color.White;
			fiRestore.Size = 24;
			restorePurchasesButton.ImageSource = fiRestore;
			bookBuyButtons.Children.Add (restorePurchasesButton);
			BuyProGrid.Children.Add (bookBuyButtons);
			contentGrid.Children.Add (BuyProGrid);
			innerGrid.Children.Add (contentGrid);
			outerGrid.Children.Add (innerGrid);

			global::Xamarin.Forms.Grid.SetRow(buttonsGrid, 1);
			buttonsGrid.BackgroundColor = global::Xamarin.Forms.Color.White;
			buttonsGrid.Padding = new global::Xamarin.Forms.Thickness(0);
			buttonsGrid.Margin = new global::Xamarin.Forms.Thickness(0);
			buttonsGrid.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			buttonsGrid.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			buttonsGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Star });
			var buttonsGrid_RowDefinition2 = new global::Xamarin.Forms.RowDefinition ();
			buttonsGrid_RowDefinition2.SetBinding(global::Xamarin.Forms.RowDefinition.HeightProperty, "AdsGridSize");
			buttonsGrid.RowDefinitions.Add(buttonsGrid_RowDefinition2);

			global::Xamarin.Forms.Grid.SetRow(startButton, 0);
			startButton.ContentLayout = new global::Xamarin.Forms.Button.ButtonContentLayout(global::Xamarin.Forms.Button.ButtonContentLayout.ImagePosition.Left, 0);
			startButton.HeightRequest = new global::Xamarin.Forms.OnIdiom<double> {Phone = 50, Tablet = 80, Desktop = 80};
			startButton.FontSize = new global::Xamarin.Forms.OnIdiom<double> {Phone = 14, Tablet = 32, Desktop = 32};
			startButton.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
			startButton.Margin = new global::Xamarin.Forms.Thickness(5, 0, 5, 0);
			startButton.Padding = new global::Xamarin.Forms.Thickness(0, 0, 10, 0);
			startButton.SetBinding(global::Xamarin.Forms.Button.TextProperty, "StartButtonText");
			startButton.SetBinding(global::Xamarin.Forms.Button.CommandProperty, "LoadTestCommand");
			startButton.BackgroundColor = (global::Xamarin.Forms.Color)global::Xamarin.Forms.Application.Current.Resources["Primary"];
			startButton.TextColor = global::Xamarin.Forms.Color.White;
			startButton.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			startButton.VerticalOptions = global::Xamarin.Forms.LayoutOptions.StartAndExpand;
			var fi = new global::Xamarin.Forms.FontImageSource ();
			fi.FontFamily = "Typicons";
			fi.Glyph = "\ue0b0";
			fi.Color = global::Xamarin.Forms.Color.White;
			fi.Size = 30;
			startButton.ImageSource = fi;
			buttonsGrid.Children.Add (startButton);

			global::Xamarin.Forms.Grid.SetRow(adsGrid, 1);
			adsGrid.BackgroundColor = global::Xamarin.Forms.Color.White;
			adsGrid.Padding = new global::Xamarin.Forms.Thickness(0);
			adsGrid.Margin = new global::Xamarin.Forms.Thickness(0);
			adsGrid.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			adsGrid.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
			adsGrid.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, "IsBuyOptionsVisible");
			adsGrid.SetBinding(global::Xamarin.Forms.VisualElement.HeightRequestProperty, "AdsGridSize");
			adsGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Star });
			myAds.SetValue(global::MarcTron.Plugin.Controls.MTAdView.AdSizeProperty, default(global::MarcTron.Plugin.Extra.BannerSize));
			myAds.SetBinding(global::MarcTron.Plugin.Controls.MTAdView.AdsIdProperty, "AdsId");
			myAds.SetBinding(global::Xamarin.Forms.VisualElement.IsEnabledProperty, "IsBuyOptionsVisible");
			myAds.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, "IsBuyOptionsVisible");
			adsGrid.Children.Add (myAds);
			buttonsGrid.Children.Add (adsGrid);
			outerGrid.Children.Add (buttonsGrid);
			pageGrid.Children.Add (outerGrid);
			this.Content = pageGrid;
		}
	}
}
