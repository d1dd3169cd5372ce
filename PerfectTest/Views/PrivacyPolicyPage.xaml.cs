/*
 * Shows the privacy policy page and sends web links tapped inside it to the system browser, but
 * only after the parental gate passes.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PerfectTest.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrivacyPolicyPage : ContentPage
    {
        public PrivacyPolicyPage()
        {
            InitializeComponent();

            BindingContext = new ViewModels.PrivacyPolicyViewModel();

            authorInfoWebView.Navigating += async (s, e) =>
            {
                // Only URLs starting with "http", which also covers https, are intercepted; other
                // schemes load in the web view.
                if (e.Url.StartsWith("http"))
                {
                    try
                    {
                        // This is set before the first await because the event reads it as soon as
                        // the handler returns; set later, the web view would already have
                        // navigated.
                        e.Cancel = true;
                        if (await Services.Utility.ParentalGateResult())
                            await Launcher.OpenAsync(new Uri(e.Url));
                    }
                    catch (Exception)
                    {
                    }
                }
            };
        }

        private void btnGoHome_Clicked(object sender, EventArgs e)
        {
            // The "//" prefix makes this an absolute Shell route to the home page.
            Shell.Current.GoToAsync("//HomePage");
        }
    }
}
