/*
 * Builds the application at startup. It reads the app configuration once into a static field and
 * copies its values, plus flags derived from them, into the application resource dictionary for
 * XAML bindings. It sets AdMob options for free builds, registers the test data store and creates
 * the shell. On start, free non-kids builds on iOS 14 or later ask for tracking permission and
 * adjust ad personalization.
 */
using PerfectTest.Models;
using PerfectTest.Services;
using Syncfusion.Licensing;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MarcTron.Plugin;
using Xamarin.Essentials;

namespace PerfectTest
{
    public partial class App : Application
    {
        public App()
        {
            // SfPdfViewer
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");

            // Loads the App.xaml resources first, so the assignments below add to them or override
            // them.
            InitializeComponent();

            ResourceDictionary appResources = Application.Current.Resources;

            appResources["TextAnswerBackground"] = Color.FromHex(CurrentConfig.TextAnswerBackground);
            appResources["Primary"] = Color.FromHex(CurrentConfig.MainColor);
            appResources["AppTitle"] = CurrentConfig.AppTitle;
            // IsFree is the inverse of IsProMode, so XAML can bind to either state directly.
            appResources["IsFree"] = !CurrentConfig.IsProMode;
            appResources["IQScoreIndex"] = CurrentConfig.IQScoreIndex;


            // These flags combine mode and test type. For example, a free IQ build gives
            // IsFreeIQTest and IsIQTest true, while IsFreeExamTest, IsExamTest and IsProIQTest are
            // false.
            if (!CurrentConfig.IsProMode && CurrentConfig.Type == TestType.IQ)
            {
                appResources["IsFreeIQTest"] = true;
            }
            else
            {
                appResources["IsFreeIQTest"] = false;
            }

            if (!CurrentConfig.IsProMode && CurrentConfig.Type == TestType.Exam)
            {
                appResources["IsFreeExamTest"] = true;
            }
            else
            {
                appResources["IsFreeExamTest"] = false;
            }

            if (CurrentConfig.Type == TestType.Exam)
            {
                appResources["IsExamTest"] = true;
            }
            else
            {
                appResources["IsExamTest"] = false;
            }

            if (!CurrentConfig.IsProMode && CurrentConfig.Type == TestType.Exam)
            {
                appResources["IsFreeExamTest"] = true;
            }
            else
            {
                appResources["IsFreeExamTest"] = false;
            }


            appResources["IsPro"] = CurrentConfig.IsProMode;
            appResources["IsAppWithABook"] = CurrentConfig.IsAppWithABook;

            if (CurrentConfig.IsProMode && CurrentConfig.Type == TestType.IQ)
            {
                appResources["IsProIQTest"] = true;
            }
            else
            {
                appResources["IsProIQTest"] = false;
            }

            if (CurrentConfig.Type == TestType.IQ)
            {
                appResources["IsIQTest"] = true;
            }
            else
            {
                appResources["IsIQTest"] = false;
            }


            appResources["SelectedAnswerColor"] = CurrentConfig.SelectedAnswerColor;

            appResources["AmazonLink"] = CurrentConfig.AmazonLink;

            appResources["RandomLogicProQuestions"] = CurrentConfig.RandomLogicProQuestions;

            appResources["RandomLogicFreeQuestions"] = CurrentConfig.RandomLogicFreeQuestions;


            appResources["IsKidsApp"] = CurrentConfig.IsKidsApp;
            appResources["IsNotKidsApp"] = !CurrentConfig.IsKidsApp;

            // Ad options are set only for free builds. Personalized ads start on here, and OnStart
            // may switch them off after the tracking prompt.
            if (!CurrentConfig.IsProMode)
            {
                CrossMTAdmob.Current.UserPersonalizedAds = true;
                CrossMTAdmob.Current.ComplyWithFamilyPolicies = true;
                CrossMTAdmob.Current.UseRestrictedDataProcessing = true;
                CrossMTAdmob.Current.AdsId = Utility.GetAdMobGuidForBanner();
            }


            // Registered before the shell is built, so pages that resolve TestDataStore through
            // DependencyService can find it.
            DependencyService.Register<TestDataStore>();
            MainPage = new AppShell();
        }

        /// <summary>
        /// Async void keeps the override signature. On iOS 14 or later in free, non-kids builds, it
        /// checks tracking permission and asks only when it is not already granted; both paths end
        /// in HandleTracking.
        /// </summary>
        protected override async void OnStart()
        {
            if (!CurrentConfig.IsProMode && !CurrentConfig.IsKidsApp && Device.RuntimePlatform == "iOS" && DeviceInfo.Version.Major >= 14)
            {
                var service = DependencyService.Get<IAppTrackingTransparencyService>();
                var permission = await service.CheckStatusAsync();
                if (permission != PermissionStatus.Granted)
                {
                    // The callback receives the user's answer, which decides ad personalization.
                    await service.RequestAsync(status =>
                    {
                        HandleTracking(status);
                    });
                }
                else
                {
                    HandleTracking(permission);
                }
            }


        }

        /// <summary>
        /// Only Granted keeps personalized ads; any other status, such as Denied or Restricted,
        /// turns them off.
        /// </summary>
        private void HandleTracking(PermissionStatus status)
        {
            if (status == PermissionStatus.Granted)
            {
                CrossMTAdmob.Current.UserPersonalizedAds = true;
            }
            else
            {
                CrossMTAdmob.Current.UserPersonalizedAds = false;
            }
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

        /// <summary>
        /// The static initializer runs before the constructor, so the configuration is ready for
        /// every step above.
        /// </summary>
        public static AppConfig CurrentConfig = Utility.GetAppConfig();

        public struct Constant
        {
            public static string AppTitle = CurrentConfig.AppTitle;
            /// <summary>
            /// Width and height are read once, on first use of Constant, so MainPage must already
            /// be set. Xamarin.Forms reports -1 before layout.
            /// </summary>
            public static double ScreenWidth = Application.Current.MainPage.Width;
            public static double ScreenHeight = Application.Current.MainPage.Height;
            public static string DeviceType = Device.RuntimePlatform;
        }
    }
}
