using PerfectTest.Views;
using Xamarin.Forms;

namespace PerfectTest
{
    /// <summary>
    /// The app's flyout: Home (route "HomePage", which "//HomePage" names), About and Privacy Policy.
    /// </summary>
    public class AppShell : Shell
    {
        public AppShell()
        {
            Items.Add(new ShellContent { Title = "Home", Route = "HomePage", ContentTemplate = new DataTemplate(typeof(HomePage)) });
            Items.Add(new ShellContent { Title = "About", Route = "AboutPage", ContentTemplate = new DataTemplate(typeof(AboutPage)) });
            Items.Add(new ShellContent { Title = "Privacy Policy", Route = "PrivacyPolicyPage", ContentTemplate = new DataTemplate(typeof(PrivacyPolicyPage)) });
        }
    }
}
