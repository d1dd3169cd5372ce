/*
 * Static helpers: a sum-based parental gate, a rewarded-video flow, loading the embedded config,
 * stamping and sharing a PDF certificate, opening the pro store page, building the test page,
 * counting random-logic indices and choosing a banner ID. The ad flow shares state through the
 * static CanProceedToTest and AdClosed flags: ShowAd resets them and attaches handlers, and the
 * reward and close events set them later. ShowAd returns once the ad is shown, so AdClosed, not
 * the returned task, marks when the ad is over.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using PdfSharpCore.Drawing;
using PdfSharpCore.Fonts;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using PerfectTest.Models;
using PerfectTest.ViewModels;
using PerfectTest.Views;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace PerfectTest.Services
{
    public static class Utility
    {

        /// <summary>
        /// Only kids apps ask; others return true at once. Next excludes its upper bound, so x is
        /// 15 to 44, y is 15 to 94 and the sum 30 to 138. Cancel gives null and returns false with
        /// no alert; text that fails to parse leaves 0, which never matches, so it gets the alert.
        /// For x=20 and y=31 only 51 passes.
        /// </summary>
        public static async Task<bool> ParentalGateResult()
        {
            if (App.CurrentConfig.IsKidsApp)
            {
                var random = new Random();
                var x = random.Next(15, 45);
                var y = random.Next(15, 95);
                var sum = x + y;

                var result = await Xamarin.Forms.Application.Current.MainPage.DisplayPromptAsync("Parental Gate",
              string.Format("What is {0} + {1}", x, y),
              "OK",
              "Cancel");

                if (result != null)
                {
                    int resultInNumber;
                    int.TryParse(result, out resultInNumber);

                    if (resultInNumber != sum)
                    {
                        await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Alert", "Sorry, this link is only for your parents", "OK");
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        public static async Task ShowAd()
        {
            // Handlers are attached before showing so the close and reward events are caught; they
            // are detached only on the paths that set AdClosed. The flags start over for each ad.
            CanProceedToTest = false;
            AdClosed = false;
            SetEvents();
            MarcTron.Plugin.CrossMTAdmob.Current.TestDevices = GetTestDevices();

            var videoLoaded = false;
            var retryCount = 0;
            var maxRetry = 5;

            // Up to five checks; each miss waits a second and requests a new load, so a video not
            // ready within about five seconds is given up. The first check comes before this
            // method requests any load.
            while (!videoLoaded && retryCount < maxRetry)
            {
                videoLoaded = MarcTron.Plugin.CrossMTAdmob.Current.IsRewardedLoaded();

                if (videoLoaded)
                {
                    break;
                }
                await Task.Delay(1000);
                retryCount++;
                LoadVideoAd();
            }

            // Loaded is checked again here, so a load requested on the last pass can still be
            // shown. When nothing is ready, both flags are set as if the ad were watched, letting
            // the caller go on without it.
            if (retryCount >= maxRetry && !MarcTron.Plugin.CrossMTAdmob.Current.IsRewardedLoaded())
            {
                CanProceedToTest = true;
                AdClosed = true;
                RemoveEvents();
                return;
            }

            MarcTron.Plugin.CrossMTAdmob.Current.ShowRewarded();
        }

        private static void LoadVideoAd()
        {
            // Any platform other than Android uses the iOS ad unit.
            if (Xamarin.Forms.Device.RuntimePlatform == "Android")
            {
                MarcTron.Plugin.CrossMTAdmob.Current.LoadRewarded(App.CurrentConfig.RewardedAdIdDroid);
            }
            else
            {
                MarcTron.Plugin.CrossMTAdmob.Current.LoadRewarded(App.CurrentConfig.RewardedAdIdIOS);
            }
        }
        public static void SetEvents()
        {
            RemoveEvents(); // handlers left by an ad closed early are attached only once
            MarcTron.Plugin.CrossMTAdmob.Current.OnRewardedClosed += Utility_OnRewardedVideoAdClosed;
            MarcTron.Plugin.CrossMTAdmob.Current.OnUserEarnedReward += Utility_OnRewarded;
        }
        private static void RemoveEvents()
        {
            MarcTron.Plugin.CrossMTAdmob.Current.OnRewardedClosed -= Utility_OnRewardedVideoAdClosed;
            MarcTron.Plugin.CrossMTAdmob.Current.OnUserEarnedReward -= Utility_OnRewarded;
        }
        /// <summary>
        /// A close after the reward event marks the ad done and detaches the handlers; a close
        /// without a reward only shows a notice, leaving AdClosed false and the handlers attached.
        /// </summary>
        static void Utility_OnRewardedVideoAdClosed(object sender,EventArgs e)
        {
            if (CanProceedToTest)
            {
                AdClosed = true;
                RemoveEvents();
            }
            else
            {
                Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Video Ad", "Please watch the complete video", "OK");
            }
        }
        static void Utility_OnRewarded(object sender,EventArgs e)
        {
            CanProceedToTest = true;
        }

        static readonly Random random = new Random();

        /// <summary>
        /// Draws count distinct values from min to max inclusive by removing each pick from a pool,
        /// then sorts them; min 1, max 5, count 3 might pick 4, 1, 5 and return [1, 4, 5]. Count 0
        /// gives an empty array; a count above max - min + 1 empties the pool, and indexing it then
        /// throws.
        /// </summary>
        public static int[] GetUniqueRandomArray(int min, int max, int count)
        {
            var result = new int[count];
            var numbers = new List<int>();

            for (var i = min; i < max + 1; i++)
            {
                numbers.Add(i);
            }

            for (var i = 0; i < count; i++)
            {
                var index = random.Next(0, numbers.Count);
                result[i] = numbers[index];
                numbers.RemoveAt(index);
            }

            Array.Sort(result);

            return result;
        }

        public static List<string> GetTestDevices()
        {
            return new List<string>()
            {
               "e5b05205-c35f-4aae-8d39-185b0913eb36"
            };
        }

        /// <summary>
        /// Uses the first embedded resource whose name ends with AppConfig.json, ignoring case. A
        /// recorded pro purchase can turn IsProMode on but never off. With no such resource the id
        /// is null and opening the stream throws.
        /// </summary>
        public static AppConfig GetAppConfig()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourceId = assembly.GetManifestResourceNames().FirstOrDefault(r => r.EndsWith("AppConfig.json", StringComparison.OrdinalIgnoreCase));

            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resourceId)))
            {
                var config = JsonConvert.DeserializeObject<AppConfig>(reader.ReadToEnd());
                if (SettingsService.IsProEnabled)
                {
                    config.IsProMode = true;
                }
                return config;
            }
        }

        /// <summary>
        /// Zeroes margins, sizes html and body to the full view and fixes the viewport at device
        /// width with zooming disabled.
        /// </summary>
        public static string ExtraIOSHtml = "<style type='text/css'>html,body {width:100%;height:100%;margin:0px;padding:0px;}</style>" +
            "<meta name='viewport' content='width=device-width,initial-scale=1,maximum-scale=1,user-scalable=no'/>";

        /// <summary>
        /// Saved-test file in LocalApplicationData; its existence alone makes GetTestPageData
        /// resume rather than start anew.
        /// </summary>
        public static string SaveFileName = "Save.json";

        /// <summary>
        /// ShowAd resets both; the reward event sets CanProceedToTest, and AdClosed turns true when
        /// a rewarded ad closes or when loading gives up.
        /// </summary>
        public static bool CanProceedToTest = false;
        public static bool AdClosed = false;

        /// <summary>
        /// Stamps the entered name, date, app name and score onto the first page of an embedded PDF
        /// template, saves Certificate.pdf in MyDocuments and opens the share sheet. Cancel gives
        /// null and a blank entry an empty string; both only show an alert.
        /// </summary>
        public static async Task GetCertificateConfig(string dateOnTheCertificate, string appName, string currentScore, string certificateFile)
        {
            var name = await Xamarin.Forms.Application.Current.MainPage.DisplayPromptAsync("Name",
              "Please provide name or nickname for the certificate",
              "OK",
              "Cancel");

            if (!String.IsNullOrEmpty(name))
            {
                // An exception from assigning the resolver is swallowed, so rendering goes on with
                // whatever resolver is already set.
                try
                {
                    GlobalFontSettings.FontResolver = new FileFontResolver();
                }
                catch
                { 
                }

                XFont namingFont = new XFont("Lobster-Regular.ttf", 200);
                XFont dateFont = new XFont("Roboto-Regular.ttf", 60);
                XFont scoreFont = new XFont("Roboto-Regular.ttf", 180);

                var newFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Certificate.pdf");
                var thisAssembly = Assembly.GetExecutingAssembly();

                // The template is the first resource whose name ends with certificateFile,
                // ignoring case.
                var existingCertificateResourceId = thisAssembly.GetManifestResourceNames().FirstOrDefault(r => r.EndsWith(certificateFile, StringComparison.OrdinalIgnoreCase));
                var existingCertificateStream = thisAssembly.GetManifestResourceStream(existingCertificateResourceId);

                using (StreamReader reader = new StreamReader(existingCertificateStream))
                {
                    PdfDocument outputDocument = new PdfDocument();

                    // Import mode lets a page be copied into outputDocument; only the template's
                    // first page is kept.
                    PdfDocument inputDocument = PdfReader.Open(reader.BaseStream,
                                                       PdfDocumentOpenMode.Import);

                    PdfPage page = outputDocument.AddPage(inputDocument.Pages[0]);

                    XGraphics gfx = XGraphics.FromPdfPage(page);

                    // Each string is anchored by its top-left corner at fixed point offsets
                    // matched to the template's layout, so another template needs new coordinates;
                    // the rectangle only supplies that origin.
                    gfx.DrawString(name,
                       namingFont, XBrushes.Black,
                       new XRect(1140, 970, page.Width.Point, page.Height.Point), XStringFormats.TopLeft);

                    gfx.DrawString(dateOnTheCertificate,
                        dateFont, XBrushes.Black,
                        new XRect(160, 1930, page.Width.Point, page.Height.Point), XStringFormats.TopLeft);

                    gfx.DrawString("This certificate is proudly presented for honorable achievement for successfully",
                        dateFont, XBrushes.Black,
                        new XRect(680, 620, page.Width.Point, page.Height.Point), XStringFormats.TopLeft);

                    gfx.DrawString("completing our \"" + appName + "\" app to",
                        dateFont, XBrushes.Black,
                        new XRect(1070, 690, page.Width.Point, page.Height.Point), XStringFormats.TopLeft);

                    gfx.DrawString(currentScore,
                        scoreFont, XBrushes.Black,
                        new XRect(1650, 1500, page.Width.Point, page.Height.Point), XStringFormats.TopLeft);

                    outputDocument.Save(newFile);

                    await Xamarin.Essentials.Share.RequestAsync(new ShareFileRequest
                    {
                        Title = newFile,
                        File = new ShareFile(newFile)
                    });
                }
            }
            else
            {
                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Alert", "Please provide nickname", "OK");
            }
        }

        /// <summary>
        /// Already-pro builds do nothing; otherwise the URL is built and opened only once the
        /// parental gate passes. On Android one specific configured ID maps to a fixed ID and any
        /// other loses every "free", so com.example.quizfree becomes com.example.quiz. On iOS
        /// "Logic Test" gives logic-test-pro, followed by the pro app id.
        /// </summary>
        public static async Task NavigateToProVersion()
        {
            var url = "";
            if (!App.CurrentConfig.IsProMode)
            {
                if (Device.RuntimePlatform == "Android")
                {
                    var androidAppId = App.CurrentConfig.AndroidAppId == "com.welvavik.PerfectTest" ? "com.welvavik.perfectiqtest" : App.CurrentConfig.AndroidAppId.Replace("free", "");
                    url = "https://play.google.com/store/apps/details?id=" + androidAppId;
                }
                else
                {
                    var appNameForLink = App.CurrentConfig.AppTitle.Replace(" ", "-").ToLower() + "-pro";
                    url = "https://apps.apple.com/us/app/" + appNameForLink + "/id" + App.CurrentConfig.IosAppProId;
                }
                var canProceed = await Utility.ParentalGateResult();
                if (canProceed)
                {
                    await Launcher.OpenAsync(url);
                }
            }
        }

        /// <summary>
        /// With a save file, the stored test resumes at LastSelectedQuestion, whose Value throws if
        /// it was saved as null. Otherwise a new test starts at question 0.
        /// </summary>
        public static TestPage GetTestPageData()
        {
            var filename = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Utility.SaveFileName);
            Test test;
            var testDataStore = new TestDataStore();
            int resumedPosition;

            if (File.Exists(filename))
            {
                test = testDataStore.GetSavedTest();
                resumedPosition = test.LastSelectedQuestion.Value;
            }
            else
            {
                // A fresh GetAppConfig call decides pro mode, so a pro purchase recorded since
                // startup counts, while the logic strings come from App.CurrentConfig.
                var config = Utility.GetAppConfig();
                string randomLogic = string.Empty;
                if (config.IsProMode)
                {
                    randomLogic = App.CurrentConfig.RandomLogicProQuestions;
                }
                else
                {
                    randomLogic = App.CurrentConfig.RandomLogicFreeQuestions;
                }

                if (!string.IsNullOrEmpty(randomLogic))
                {
                    test = testDataStore.GetTest(randomLogic);
                }
                else
                {
                    test = testDataStore.GetTest();
                }
                resumedPosition = 0;
            }

            var testViewModel = new TestViewModel(test)
            {
                NavBarIsVisible = true,
                ButtonsVisible = true,
                CorrectAnswerVisible = false,
                Position = resumedPosition,
                CurrentTest = test
            };

            return new TestPage()
            {
                BindingContext = testViewModel
            };
        }

        /// <summary>
        /// Groups split on ';' and each one's first '|'-separated part is a comma list;
        /// "1,2,3|a;4,5|b" gives 3 + 2 = 5. Empty entries are dropped, an empty string gives 0 and
        /// null throws.
        /// </summary>
        public static int GetCountOutOfRandomText(string randomLogic)
        {
            int numbersCount = 0; 
            var methodsWithIndices = randomLogic.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var item in methodsWithIndices)
            {
                var indices = item.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)[0].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                numbersCount += indices.Length;
            }

            return numbersCount;
        }

        /// <summary>
        /// Emulators and simulators get the AdMob test banner on any platform; real devices use the
        /// configured ID, and any non-Android platform takes the iOS one.
        /// </summary>
        public static string GetAdMobGuidForBanner()
        {
            if (DeviceInfo.DeviceType == DeviceType.Virtual)
            {
                return AdMobTestId.Banner;
            }
            else if (Xamarin.Forms.Device.RuntimePlatform == "Android")
            {
                return App.CurrentConfig.BannerIdDroid;
            }
            else
            {
                return App.CurrentConfig.BannerIdIOS;
            }
        }
    }
}
