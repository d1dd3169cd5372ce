/*
 * Shows a finished test's result: the score label is animated when the page is built, the grids
 * are rearranged whenever the page's size changes, and taps lead to a restart, the home route, a
 * review of one mistake, the store rating page, a pro-version prompt or an external page.
 * Restarting first deletes the saved file, then pushes a freshly built test page. The store page
 * and the external page open only after the parental gate succeeds. The cached width and height
 * are the only state carried between layout passes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MarcTron.Plugin;
using MarcTron.Plugin.Controls;
using PerfectTest.Models;
using PerfectTest.Services;
using PerfectTest.ViewModels;
using Plugin.StoreReview;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PerfectTest.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResultPage : ContentPage
    {
        /// <summary>
        /// Last allocated size. OnSizeAllocated compares against these so the grids are rebuilt
        /// only when the size actually changes, not on every repeated call with the same values.
        /// </summary>
        double width;
        double height;
        /// <summary>
        /// Created lazily on the first portrait layout in non-pro, non-kids mode, and stays null
        /// otherwise.
        /// </summary>
        MTAdView adMobBanner;

        public ResultPage()
        {
            InitializeComponent();
            // Opacity and rotation are reset before the animations start. The fade then runs from
            // invisible to fully visible over 3000 ms while the label spins two full turns (720
            // degrees) in 1000 ms. Neither animation is awaited, so they run at the same time.
            lYourScore.Opacity = 0;
            lYourScore.RotationX = 0;

            lYourScore.FadeTo(1, 3000);

            lYourScore.RotateXTo(720, 1000, Easing.SpringOut);
        }

        void btnStartAgain_Clicked(System.Object sender, System.EventArgs e)
        {
            // The file sits under local application data. It is deleted before the new page is
            // built, so the stored state is gone by then.
            var fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Utility.SaveFileName);
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            
            var page = Utility.GetTestPageData();
            // The push is not awaited, so the handler returns before navigation completes.
            Application.Current.MainPage.Navigation.PushAsync(page);
        }

        void btnGoHome_Clicked(System.Object sender, System.EventArgs e)
        {
            // The leading "//" makes this an absolute Shell route, so HomePage becomes the root
            // instead of being stacked on this page.
            Shell.Current.GoToAsync("//HomePage");
        }

        void lvMistakes_ItemTapped(System.Object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            // The tapped row is read from the list's SelectedItem, not from the event arguments.
            var selectedMistake = (sender as ListView).SelectedItem as Mistake;

            // The stored question snapshot is wrapped in a one-question test flagged ReviewMode,
            // so TestPage shows only that question.
            var selectedTest = new Test();
            selectedTest.ReviewMode = true;
            var question = selectedMistake.QuestionSnapShot;
            question.ReviewMode = true;
            selectedTest.Questions = new List<Question> { question };

            // Position 0 is the only question. Answer buttons are hidden and the correct answer is
            // shown.
            var vm = new TestViewModel(selectedTest)
            {
                NavBarIsVisible = true,
                ButtonsVisible = false,
                CorrectAnswerVisible = true,
                Position = 0,
                CurrentTest = selectedTest
            };

            var page = new TestPage()
            {
                BindingContext = vm
            };

            Application.Current.MainPage.Navigation.PushAsync(page);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;

                // In landscape there is one row and two equal star columns. controlsGrid is
                // removed and re-added so it lands in column 1, beside the rest of the content.
                if (width > height)
                {
                    //landscape
                    innerGrid.RowDefinitions.Clear();
                    innerGrid.ColumnDefinitions.Clear();
                    innerGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                    innerGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                    innerGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                    innerGrid.Children.Remove(controlsGrid);
                    innerGrid.Children.Add(controlsGrid, 1, 0);
                }
                else
                {
                    //portrait
                    innerGrid.RowDefinitions.Clear();
                    // In portrait there is a single column with an auto-height row on top, and
                    // controlsGrid moves to the star row below.
                    innerGrid.ColumnDefinitions.Clear();
                    innerGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                    innerGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                    innerGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                    innerGrid.Children.Remove(controlsGrid);
                    innerGrid.Children.Add(controlsGrid, 0, 1);

                    // Only in non-pro, non-kids mode is the buttons grid rebuilt with a banner.
                    // Otherwise buttonRow is simply set to 130.
                    if (!App.CurrentConfig.IsProMode && !App.CurrentConfig.IsKidsApp)
                    {
                        buttonsGrid.RowDefinitions.Clear();
                        buttonsGrid.ColumnDefinitions.Clear();

                        // Non-phone idioms get taller rows (90 and 60) and a buttonRow of 230.
                        // Phones use rows of 60 and 50 and keep buttonRow's existing height. Both
                        // use a 2:1 column split, so 300 units of width become 200 and 100.
                        if (Device.Idiom != TargetIdiom.Phone)
                        {
                            buttonRow.Height = 230;
                            buttonsGrid.RowDefinitions.Add(new RowDefinition() { Height = 90 });
                            buttonsGrid.RowDefinitions.Add(new RowDefinition() { Height = 60 });
                            buttonsGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                            buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(2, GridUnitType.Star) });
                            buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                        }
                        else
                        {
                            buttonsGrid.RowDefinitions.Add(new RowDefinition() { Height = 60 });
                            buttonsGrid.RowDefinitions.Add(new RowDefinition() { Height = 50 });
                            buttonsGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });

                            buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(2, GridUnitType.Star) });
                            buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                        }

                        // The banner is created on the first portrait allocation and reused after that.
                        adMobBanner = adMobBanner ?? new MTAdView
                        {
                            AdsId = Utility.GetAdMobGuidForBanner(),
                            HeightRequest = 60,
                            IsEnabled = true,
                            IsVisible = true,
                        };

                        // The banner spans both columns in row 0. The rating label and control go
                        // in row 1, and the restart and home buttons go in row 2.
                        buttonsGrid.Children.Add(adMobBanner, 0, 0);
                        Grid.SetColumnSpan(adMobBanner, 2);

                        buttonsGrid.Children.Add(RateUsLabel, 0, 1);
                        buttonsGrid.Children.Add(rateView, 1, 1);
                        buttonsGrid.Children.Add(btnStartAgain, 0, 2);
                        buttonsGrid.Children.Add(btnGoHome, 1, 2);
                    }
                    else
                    {
                        buttonRow.Height = 130;
                    }

                }

            }
        }

        async void rateView_Clicked(System.Object sender, System.EventArgs e)
        {
            // The Android id is the default and is replaced by the iOS id when DeviceType equals
            // "iOS".
            var parentalGateSucceed = await Utility.ParentalGateResult();
            if (parentalGateSucceed)
            {
                var appId = App.CurrentConfig.AndroidAppId;

                if (App.Constant.DeviceType == "iOS")
                {
                    appId = App.CurrentConfig.IosAppId;
                }

                CrossStoreReview.Current.OpenStoreReviewPage(appId);
            }
        }

        async void TapGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
            // The alert is awaited, so navigation to the pro version happens only after the user
            // dismisses it.
            await Application.Current.MainPage.DisplayAlert("Get Pro Version?", "The score is only available in the Pro version", "OK");
            await Utility.NavigateToProVersion();
        }

        async void TapWikiLinkGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
            var parentalGateSucceed = await Utility.ParentalGateResult();
            if (parentalGateSucceed)
            {
                // Opens the page with the platform's default handler once the gate has passed.
                await Launcher.OpenAsync("https://en.wikipedia.org/wiki/Intelligence_quotient");
            }
        }
    }
}
