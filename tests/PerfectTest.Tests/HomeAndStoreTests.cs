using System.Linq;
using System.Threading;
using PerfectTest.Services;
using PerfectTest.ViewModels;
using PerfectTest.Views;
using PhoneHost;
using Plugin.InAppBilling;
using Xunit;

namespace PerfectTest.Tests
{
    public class HomeAndStoreTests : AppTest
    {
        [Fact]
        public void HomeShowsTheQuizTheBuyBoxAndTheStartButtonOfTheFreeEdition()
        {
            var screen = Phone.Screen();
            Assert.Contains("Sample Quiz for Android", screen);
            Assert.Contains("-> https://www.publisher.example/go/gpapps", screen);
            Assert.Contains("All PRO features and all questions (from 5 to 6)", screen);
            Assert.Contains("E-BOOK Version", screen);
            Assert.Contains("Limited time offer only: $9.99", screen);
            Assert.Contains("<Watch an ad to start the quiz>", screen);
            Assert.Equal("ca-app-pub-3940256099942544/6300978111", ViewModel<HomeViewModel>().AdsId);
        }

        [Fact]
        public void BuyEndsUnpaidAndRestoreFindsNoPurchase()
        {
            // With no recorded purchase, Buy ends in a cancelled payment and Restore finds
            // nothing. Neither the stored flag nor the live config turns pro, and the Buy button
            // stays.
            Phone.Tap("Buy");
            Assert.Equal("Uh Oh!: Payment is cancelled", LastDialog);
            Phone.Tap("Restore Purchases");
            Assert.Equal("Uh Oh!: No previous purchases found.", LastDialog);
            Assert.False(SettingsService.IsProEnabled);
            Assert.False(App.CurrentConfig.IsProMode);
            Assert.Contains("<Buy>", Phone.Screen());
        }

        [Fact]
        public void ARestoredPurchaseUnlocksThePro()
        {
            // The purchase is recorded under the product id the home view model offers, so Restore
            // finds it. That one purchase turns on both the pro and the full e-book flags, and
            // home swaps Buy for Start and the PDF link.
            CrossInAppBilling.RecordPurchaseForTest(ViewModel<HomeViewModel>().ProductId);
            Phone.Tap("Restore Purchases");

            Assert.True(SettingsService.IsProEnabled);
            Assert.True(SettingsService.IsFullEbookEnabled);
            Assert.True(App.CurrentConfig.IsProMode);
            var screen = Phone.Screen();
            Assert.DoesNotContain("<Buy>", screen);
            Assert.Contains("<Start>", screen);
            Assert.Contains("<Open PDF version of the questions>", screen);
        }

        [Fact]
        public void TheSampleOpensInThePdfViewerWithTheBundledFile()
        {
            Phone.Tap("(See sample here)");
            WaitFor<PDFViewerPage>();
            var vm = ViewModel<PDFViewerViewModel>();
            Assert.Equal("E-BOOK Version", vm.Title);
            var header = new byte[4];
            // ReadExactly throws if fewer than four bytes come; "%PDF" is the signature every PDF
            // file begins with.
            vm.PdfDocumentStream.ReadExactly(header);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(header));
            Assert.Contains("Licence notice", Phone.Screen());
        }

        [Fact]
        public void AboutShowsTheAuthorAndOpensItsLinks()
        {
            Assert.Contains("About", Phone.Menu());
            // Menu entry 2 leads to the About page, as WaitFor then proves.
            Phone.Go(2);
            WaitFor<AboutPage>();
            Assert.Contains("Sample Quiz for Android is written by Sample Publisher", Phone.Screen());

            Phone.Tap("Visit our web page");
            Phone.Tap("about us");
            // The web page link goes through Browser and "about us" through Launcher, told apart
            // by their console prefixes.
            Assert.Contains("[Browser] open https://www.publisher.example", Output.ToString());
            Assert.Contains("[Launcher] open https://www.publisher.example/about", Output.ToString());
        }

        [Fact]
        public void PrivacyPolicyShowsItsTextAndGoesHome()
        {
            Phone.Go(3);
            WaitFor<PrivacyPolicyPage>();
            Assert.Contains("The app keeps your answers", Phone.Screen());
            Phone.Tap("Home");
            WaitFor<HomePage>();
        }

        [Fact]
        public void TheKidsParentalGateLetsOnlyTheRightSumThrough()
        {
            App.CurrentConfig.IsKidsApp = true;
            // Interactive mode leaves the gate's dialog open until Phone.Answer is called, so each
            // round can read the question first.
            Phone.Interactive = true;

            bool Gate(System.Func<string, string> answer)
            {
                var result = Phone.Run(() => Utility.ParentalGateResult());
                // Waits up to 100 x 20 ms, about two seconds, for the dialog to show.
                for (var i = 0; i < 100 && !Phone.DialogOpen; i++) Thread.Sleep(20);
                // For a dialog such as "What is 3 + 4", the text after "What is " splits on " + "
                // into 3 and 4, giving 7.
                var sum = LastDialog.Split("What is ")[1].Split(" + ").Select(int.Parse).Sum();
                Phone.Answer(answer(sum.ToString()));
                Phone.Settle();
                // A wrong answer leaves a second dialog open (the "Sorry" alert checked below). It
                // is closed with OK so that the gate's task can finish before Result is read.
                if (Phone.DialogOpen) Phone.Answer("OK");
                return result.Result;
            }

            Assert.True(Gate(sum => sum));
            Assert.False(Gate(sum => (int.Parse(sum) + 1).ToString()));
            Assert.Equal("Alert: Sorry, this link is only for your parents", LastDialog);
            // A word that is not a number and a cancelled prompt (null) are refused like a wrong
            // sum.
            Assert.False(Gate(sum => "twenty"));
            Assert.False(Gate(sum => null));
        }
    }
}
