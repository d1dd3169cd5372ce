/*
 * Builds the About screen's text and link command. The constructor loads the test data and puts
 * the runtime platform name in place of the "[OSType]" token in the author text. It also wires a
 * command that opens the publisher site in the system browser, but only after the parental gate
 * returns true.
 */
using System;
using PerfectTest.Services;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace PerfectTest.ViewModels
{
    public class AboutViewModel : BaseViewModel
    {
        private string authorDescription = String.Empty;
        public string AuthorDescription { 
            get => authorDescription; 
            set => SetProperty(ref authorDescription, value);
        }

        public AboutViewModel()
        {
            var dataStore = new TestDataStore();
            var test = dataStore.GetTest();

            Title = "About";
            // Replace swaps every occurrence of the token, e.g. "made for [OSType]" becomes "made
            // for iOS" on an iOS device.
            AuthorDescription = test.AuthorInfo.Replace("[OSType]", Device.RuntimePlatform);            
            OpenWebCommand = new Command(OnCompanyLinkClicked);
        }

        private async void OnCompanyLinkClicked(object obj) 
        {
            var proceed = await Utility.ParentalGateResult();

            if (proceed)
            {
                await Browser.OpenAsync("https://www.publisher.example", BrowserLaunchMode.SystemPreferred);
            }
        }

        public ICommand OpenWebCommand { get; }
    }
}
