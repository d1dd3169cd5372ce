/*
 * Shows the About page bound to an AboutViewModel and sends web links from its WebView to the
 * system browser, behind a parental gate.
 */
using System;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PerfectTest.Services;
using PerfectTest.ViewModels;

namespace PerfectTest.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();

            BindingContext = new AboutViewModel();

            authorInfoWebView.Navigating += async (s, e) =>
            {
                // Matches both http and https links; other schemes keep loading in the WebView.
                if (e.Url.StartsWith("http"))
                {
                    try
                    {
                        // Set before the first await, since the handler returns to the WebView
                        // there and a later change would not stop the load.
                        e.Cancel = true;

                        if (await Utility.ParentalGateResult())
                        {
                            await Launcher.OpenAsync(new Uri(e.Url));
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            };
        }
    }
}
