/*
 * View model for the privacy page: the constructor sets the title, and PrivacyPolicyText holds a
 * fixed HTML string.
 */
namespace PerfectTest.ViewModels
{
    public class PrivacyPolicyViewModel : BaseViewModel
    {
        /// <summary>
        /// This is markup, not plain text: an h3 heading followed by p paragraphs.
        /// </summary>
        public string PrivacyPolicyText { get; } =
            "<h3>Privacy Policy</h3>" +
            "<p>The app keeps your answers, your saved test and your purchases on this device only.</p>" +
            "<p>The free edition shows ads from an ad network, which may use device identifiers to choose them; " +
            "the Pro edition shows no ads.</p>" +
            "<p>Questions? See <a href='https://www.publisher.example/privacy'>our privacy page</a>.</p>";

        public PrivacyPolicyViewModel()
        {
            Title = "Privacy Policy";
        }
    }
}
