/*
 * Stores pro-mode, e-book purchase and e-book store text settings in Xamarin.Essentials
 * Preferences, one key per property named like the property. Every read goes to storage and every
 * write is stored at once. When a key was never set, the getter returns its default: false, an
 * empty string, fixed display text, or the current UTC time.
 */
using Xamarin.Essentials;

namespace PerfectTest.Services
{
    public static class SettingsService
    {
        public static bool IsProEnabled
        {
            get => Preferences.Get("IsProEnabled", false);
            set => Preferences.Set("IsProEnabled", value);
        }

        public static bool IsFullEbookEnabled
        {
            get => Preferences.Get("IsFullEbookEnabled", false);
            set => Preferences.Set("IsFullEbookEnabled", value);
        }

        public static string EbookBuyReceipt
        {
            // An empty string, not null, is what a getter returns when no receipt or price was
            // saved.
            get => Preferences.Get("EbookBuyReceipt", string.Empty);
            set => Preferences.Set("EbookBuyReceipt", value);
        }

        public static string EbookPrice
        {
            get => Preferences.Get("EbookPrice", string.Empty);
            set => Preferences.Set("EbookPrice", value);
        }

        public static System.DateTime EbookPriceDate
        {
            // With no stored date, this returns the current UTC time, so an unset date reads as
            // "now" and changes on every read. EbookBuyDate below behaves the same way.
            get => Preferences.Get("EbookPriceDate", System.DateTime.UtcNow);
            set => Preferences.Set("EbookPriceDate", value);
        }

        public static System.DateTime EbookBuyDate
        {
            get => Preferences.Get("EbookBuyDate", System.DateTime.UtcNow);
            set => Preferences.Set("EbookBuyDate", value);
        }

        public static string EbookTitle
        {
            get => Preferences.Get("EbookTitle", "E-BOOK Version");
            set => Preferences.Set("EbookTitle", value);
        }

        public static string EbookDescription
        {
            get => Preferences.Get("EbookDescription", "All Questions included");
            set => Preferences.Set("EbookDescription", value);
        }

        public static string EbookPriceText
        {
            // This default text is returned only until a price text is saved.
            get => Preferences.Get("EbookPriceText", "$9.99");
            set => Preferences.Set("EbookPriceText", value);
        }

        

    }
}
