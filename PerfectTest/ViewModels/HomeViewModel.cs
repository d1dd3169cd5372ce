/*
 * Drives the home screen: it shows the test title and description, offers the e-book purchase and
 * restore, opens the sample or full PDF, and puts a rewarded video ad in front of starting the
 * test. Unlock state lives in SettingsService and App.CurrentConfig, and the read-only properties
 * recompute from them on each read, so each change there is followed by OnPropertyChanged calls
 * for the bound properties. The constructor starts an unawaited fetch of store details for
 * ProductId, and that fetch may rewrite ProductId before buy and restore use it. Starting the test
 * goes from OnStartTestClicked to ShowAd, and then to the ad event handlers, which push the test
 * page.
 */
using System;
using System.Linq;
using System.Windows.Input;
using MarcTron.Plugin;
using MarcTron.Plugin.Extra;
using PerfectTest.Services;
using PerfectTest.Views;
using Plugin.InAppBilling;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PerfectTest.ViewModels
{
    public class HomeViewModel : BaseViewModel
    {
        /// <summary>
        /// Set by the reward handler or by the no-ad fallback in ShowAd, which resets it to false
        /// before each attempt; the closed handler reads it to choose between opening the test and
        /// asking for the full ad.
        /// </summary>
        public bool CanProceedToTest;
        private string testTitle = string.Empty;
        private string testDescription = string.Empty;
        /// <summary>
        /// Built once from the config's internal name plus "ebook", lowercased, e.g. "WiscV" gives
        /// "wiscvebook"; LoadInAppPurchaseInfo may replace it with a store-specific id.
        /// </summary>
        public string ProductId = $"{App.CurrentConfig.AppInternalName}ebook".ToLower();
        public string TestTitle { 
            get => testTitle; 
            set => SetProperty(ref testTitle, value);
        }
        /// <summary>
        /// Computed on each read from the config's free and pro random-question texts, giving a
        /// phrase such as " and all questions (from 20 to 100)"; the leading space lets it be
        /// appended to other text.
        /// </summary>
        public string ProDescription { 
            get {
                var randomLogicProValue = Utility.GetCountOutOfRandomText(App.CurrentConfig.RandomLogicProQuestions);
                var randomLogicFreeValue = Utility.GetCountOutOfRandomText(App.CurrentConfig.RandomLogicFreeQuestions);
                return $" and all questions (from {randomLogicFreeValue} to {randomLogicProValue})";                
            }            
        }

        /// <summary>
        /// While buy options show, the height starts at 145 and drops 40 in pro mode, 20 for a kids
        /// app and 20 when the app has no book. For example, pro mode with a book and not a kids
        /// app gives 145 - 40 = 105, and all three conditions give 65. Once the e-book is unlocked
        /// the height is 50 if the app has a book, otherwise 0.
        /// </summary>
        public int BuyContainerHeight
        {
            get
            {
                if (IsBuyOptionsVisible)
                {
                    var size = 145;
                    if (App.CurrentConfig.IsProMode)
                    {
                        size = size - 40;
                    }
                    if (App.CurrentConfig.IsKidsApp)
                    {
                        size = size - 20;
                    }
                    if (!App.CurrentConfig.IsAppWithABook)
                    {
                        size = size - 20;
                    }

                    return size;
                }
                else if(App.CurrentConfig.IsAppWithABook)
                {
                    return 50;
                }
                return 0;
            }
        }

        /// <summary>
        /// The banner row is 50 on phones and 80 on other idioms, and it collapses to 0 once the
        /// e-book is unlocked.
        /// </summary>
        public int AdsGridSize
        {
            get
            {
                if (IsBuyOptionsVisible)
                {
                    if(Device.Idiom == TargetIdiom.Phone)
                    {
                        return 50;
                    }
                    return 80;
                }
                return 0;
            }
        }

        public string AdsId {
            get
            {
                return Utility.GetAdMobGuidForBanner();
            }
        }

        /// <summary>
        /// Pro and kids apps start directly, so the label is just "Start". Otherwise the label says
        /// an ad comes first and names a quiz for exam-type tests and a test for every other type.
        /// </summary>
        public string StartButtonText {
            get
            {
                if (App.CurrentConfig.IsProMode || App.CurrentConfig.IsKidsApp)
                {                    
                    return "Start";
                }
                var res = "Watch an ad to start the ";
                if (App.CurrentConfig.Type == PerfectTest.Models.TestType.Exam)
                {
                    res += "quiz";
                }
                else
                {
                    res += "test";
                }
                return res;
            }
        }

        /// <summary>
        /// The buy options hide once the full e-book is unlocked; IsProButNoBook and IsProWithBook
        /// split that unlocked state by whether the app has a book.
        /// </summary>
        public bool IsBuyOptionsVisible
        {
            get
            {
                return !IsFullEbookEnabled;
            }
        }

        public bool IsProButNoBook
        {
            get
            {
                return IsFullEbookEnabled && !App.CurrentConfig.IsAppWithABook;                                
            }
        }

        public bool IsProWithBook
        {
            get
            {
                return IsFullEbookEnabled && App.CurrentConfig.IsAppWithABook;
            }
        }

        public string TestDescription { 
            get => testDescription; 
            set => SetProperty(ref testDescription, value);
        }

        /// <summary>
        /// These four read SettingsService on every access, so values stored there earlier show
        /// before the store answers; LoadInAppPurchaseInfo overwrites them and raises the matching
        /// notifications.
        /// </summary>
        public string EbookPrice {
            get
            {
                return SettingsService.EbookPrice;
            }            
        }

        public string EbookTitle
        {
            get
            {
                return SettingsService.EbookTitle;
            }            
        }

        public string EbookDescription
        {
            get
            {
                return SettingsService.EbookDescription;
            }            
        }

        public string EbookPriceText
        {
            get
            {
                return SettingsService.EbookPriceText;
            }            
        }

        public bool IsFullEbookEnabled
        {
            get
            {
                return SettingsService.IsFullEbookEnabled;
            }
        }

        public bool IsProEnabled
        {
            get
            {
                return SettingsService.IsProEnabled;
            }
        }

        public ICommand LoadTestCommand { get; }
        public ICommand LoadSamplePdfCommand { get; }
        public ICommand LoadFullPdfCommand { get; }
        public ICommand ClickEbookBuyCommand { get; }
        public ICommand RestorePurchasesCommand { get; }
        public ICommand OpenWebCommand { get; }
        public HomeViewModel()
        {
            Title = "Home";

            TestTitle = App.CurrentConfig.AppTitle;
            // On tablets and desktops, every "html," in the description becomes "html {font-size:
            // 140%;},", which adds a larger font size for the html element. Phones keep the text
            // as written, and both branches fill in the "[OSType]" token.
            if(Device.Idiom == TargetIdiom.Tablet || Device.Idiom == TargetIdiom.Desktop)
            {
                TestDescription = App.CurrentConfig.AppDescription
                    .Replace("html,", "html {font-size: 140%;},")
                    .Replace("[OSType]", Device.RuntimePlatform);
            }
            else
            {
                TestDescription = App.CurrentConfig.AppDescription.Replace("[OSType]", Device.RuntimePlatform);
            }

            // On Android one link inside the description is swapped for an Android-specific one.
            // This runs after the token replacement, so it works on the final text.
            if(Device.RuntimePlatform == "Android")
            {
                TestDescription = TestDescription.Replace("https://www.publisher.example/go/allapps", "https://www.publisher.example/go/gpapps");
            }

            LoadTestCommand = new Command(OnStartTestClicked);
            LoadSamplePdfCommand = new Command(SamplePdfOpen);
            LoadFullPdfCommand = new Command(FullPdfOpen);
            ClickEbookBuyCommand = new Command(OnBuyClicked);
            RestorePurchasesCommand = new Command(OnRestoreClicked);
        
            // Pro and kids apps never show the rewarded ad, so only other apps preload one here,
            // which gives it time to load before the start button is pressed.
            if(!App.CurrentConfig.IsProMode && !App.CurrentConfig.IsKidsApp) 
            { 
                LoadVideoAd(); 
            }

            // Not awaited: the constructor returns at once, and the store details arrive later
            // through property notifications.
            LoadInAppPurchaseInfo();
        }

        /// <summary>
        /// Fetches the price, title and description of the e-book product and caches them in
        /// SettingsService. It does nothing when the e-book is already unlocked, the internal name
        /// is null or there is no internet. Any exception is swallowed, so a store failure leaves
        /// the cached values as they were.
        /// </summary>
        private async void LoadInAppPurchaseInfo()
        {
            if (!SettingsService.IsFullEbookEnabled && App.CurrentConfig.AppInternalName != null)
            {
                try
                {
                    if ((Connectivity.NetworkAccess != NetworkAccess.Internet))
                        return;

                    var connected = await CrossInAppBilling.Current.ConnectAsync();
                    if (connected)
                    {
                        // ProductId is remapped only here, after a successful connect, to the id
                        // the store lists for these two apps. Buy and restore read the field as it
                        // stands, so when this step is skipped they use the computed id.
                        if(ProductId == "wiscvebook")
                        {
                            ProductId = "wiscvebook1";
                        }
                        else if(Device.RuntimePlatform == "iOS" && ProductId == "perfecttestebook")
                        {
                            ProductId = "PerfectTestebook";   
                        }
                        
                        var itemInfo = await CrossInAppBilling.Current.GetProductInfoAsync(ItemType.InAppPurchase, new string[] { ProductId });                        
                        var iapDetails = itemInfo.FirstOrDefault(i => i.ProductId == ProductId);
                        if(iapDetails != null)
                        {
                            SettingsService.EbookPrice = iapDetails.LocalizedPrice;
                            OnPropertyChanged(nameof(EbookPrice));

                            // Everything from the first "(" onward is cut from the store name,
                            // e.g. "Study Guide (My App)" becomes "Study Guide " with its trailing
                            // space kept. A name without both brackets is used as it is, and an
                            // empty name falls back to "PDF Version".
                            var fullName = iapDetails.Name;
                            var name = string.Empty;
                            if(fullName.Contains("(") && fullName.Contains(")"))
                            {
                                var pos = fullName.IndexOf("(");
                                var part = fullName.Substring(pos);
                                name = fullName.Replace(part, "");
                            }
                            else if (!string.IsNullOrEmpty(fullName))
                            {
                                name = fullName;
                            }
                            else
                            {
                                name = "PDF Version";
                            }
                            SettingsService.EbookTitle = name;
                            OnPropertyChanged(nameof(EbookTitle));

                            if (!string.IsNullOrEmpty(iapDetails.Description))
                            {
                                SettingsService.EbookDescription = iapDetails.Description;
                            }
                            else
                            {
                                SettingsService.EbookDescription = "All practice questions";
                            }                            
                            OnPropertyChanged(nameof(EbookDescription));

                            SettingsService.EbookPriceText = iapDetails.LocalizedPrice ?? "";
                            OnPropertyChanged(nameof(EbookPriceText));

                            SettingsService.EbookPriceDate = DateTime.UtcNow;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The sample and full PDF commands both open the viewer page with the e-book title as page
        /// title; they differ only in the embedded file name they pass.
        /// </summary>
        private async void SamplePdfOpen(object obj)
        {
            var vm = new PDFViewerViewModel(EbookTitle, "Sample.pdf");
            var page = new PDFViewerPage()
            {
                BindingContext = vm
            };
            await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(page);
        }

        private async void FullPdfOpen(object obj)
        {
            var vm = new PDFViewerViewModel(EbookTitle, "Full.pdf");
            var page = new PDFViewerPage()
            {
                BindingContext = vm
            };
            await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(page);
        }

        /// <summary>
        /// Restores the e-book from the store's purchase list. The parental gate runs before the
        /// IsBusy check, and IsBusy blocks a second tap while a restore or buy is running. The
        /// finally block runs on every exit from the try, including the early returns for no
        /// internet or no connection, so DisconnectAsync is called and IsBusy is cleared each time.
        /// </summary>
        private async void OnRestoreClicked(object obj)
        {
            var proceed = await Utility.ParentalGateResult();
            if (proceed)
            {
                if (IsBusy)
                    return;

                IsBusy = true;

                try
                {
                    if ((Connectivity.NetworkAccess != NetworkAccess.Internet))
                    {
                        await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("No internet", "Unable to connect to internet, check your connectivity and try again.", "OK");
                        return;
                    }

                    var connected = await CrossInAppBilling.Current.ConnectAsync();
                    if (!connected)
                    {
                        await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Unable to Connect", "Unable to connect to the app store, check your internet connectivity and try again.", "OK");
                        return;
                    }

                    var purchases = await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.InAppPurchase);

                    var time = DateTime.UtcNow;
                    // Only a purchase whose id equals the current ProductId counts; with no match,
                    // or with a null list, the user is told that nothing was found.
                    var purchase = purchases?.FirstOrDefault(i => i.ProductId == ProductId);
                    if (purchase != null)
                    {
                        // Purchase restored
                        SettingsService.EbookBuyDate = time;
                        SettingsService.EbookBuyReceipt = purchase.PurchaseToken;
                        SettingsService.IsFullEbookEnabled = true;
                        SettingsService.IsProEnabled = true;

                        // The config is reloaded after the flags are stored, so properties reading
                        // App.CurrentConfig see the unlocked state. Then ads are switched off and
                        // the bound properties that depend on the unlock are raised again.
                        App.CurrentConfig = Utility.GetAppConfig();

                        CrossMTAdmob.Current.IsEnabled = false;
                        OnPropertyChanged(nameof(AdsGridSize));
                        OnPropertyChanged(nameof(IsProWithBook));
                        OnPropertyChanged(nameof(IsBuyOptionsVisible));
                        OnPropertyChanged(nameof(AdsGridSize));
                        OnPropertyChanged(nameof(StartButtonText));
                        OnPropertyChanged(nameof(IsProEnabled));
                        OnPropertyChanged(nameof(IsFullEbookEnabled));
                        OnPropertyChanged(nameof(BuyContainerHeight));
                    }
                    else
                    {
                        await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Uh Oh!", "No previous purchases found.", "OK");
                    }
                }
                catch (Exception ex)
                {
                    await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Uh Oh!", "Looks like something has gone wrong, please try again. Code: " + ex.Message, "OK");
                }
                finally
                {
                    await CrossInAppBilling.Current.DisconnectAsync();
                    IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Buys the e-book, with the same parental gate, IsBusy guard and finally cleanup as
        /// OnRestoreClicked. A null result does nothing, and a Purchased result unlocks just as a
        /// restore does and then finalizes the purchase. Any other state is thrown as a general
        /// error, so the catch below shows the default message.
        /// </summary>
        private async void OnBuyClicked(object obj)
        {
            var proceed = await Utility.ParentalGateResult();
            if (proceed)
            {
                if (IsBusy) 
                    return;

                IsBusy = true;

                try
                {
                    if ((Connectivity.NetworkAccess != NetworkAccess.Internet))
                    {
                        await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("No internet", "Unable to connect to internet, check your connectivity and try again.", "OK");
                        return;
                    }

                    var connected = await CrossInAppBilling.Current.ConnectAsync();
                    if (!connected)
                    {
                        await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Unable to Connect", "Unable to connect to the app store, check your internet connectivity and try again.", "OK");
                        return;
                    }
                    var purchase = await CrossInAppBilling.Current.PurchaseAsync(ProductId, ItemType.InAppPurchase, null, null);
     
                    //Possibility that a null came through.
                    if (purchase == null)
                    {
                        //did not purchase
                    }
                    else if (purchase.State == PurchaseState.Purchased)
                    {
                        var time = DateTime.UtcNow;

                        SettingsService.EbookBuyDate = time;
                        SettingsService.EbookBuyReceipt = purchase.PurchaseToken;
                        SettingsService.IsFullEbookEnabled = true;                        
                        SettingsService.IsProEnabled = true;

                        App.CurrentConfig = Utility.GetAppConfig();

                        CrossMTAdmob.Current.IsEnabled = false;
                        OnPropertyChanged(nameof(AdsGridSize));
                        OnPropertyChanged(nameof(IsProWithBook));
                        OnPropertyChanged(nameof(IsBuyOptionsVisible));
                        OnPropertyChanged(nameof(AdsGridSize));
                        OnPropertyChanged(nameof(StartButtonText));
                        OnPropertyChanged(nameof(IsProEnabled));
                        OnPropertyChanged(nameof(IsFullEbookEnabled));
                        OnPropertyChanged(nameof(BuyContainerHeight));

                        // A failed finalize is ignored, because the unlock has already been stored
                        // by then.
                        try
                        {
                            await CrossInAppBilling.Current.FinalizePurchaseAsync(purchase.PurchaseToken);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        throw new InAppBillingPurchaseException(PurchaseError.GeneralError);
                    }
                }
                catch (InAppBillingPurchaseException iapEx)
                {
                    // An empty message means no alert. AlreadyOwned takes that path: it unlocks
                    // with a fixed marker string in place of a purchase token and refreshes only
                    // the three flags that show or hide the buy options.
                    string errorMsg = string.Empty;
                    switch (iapEx.PurchaseError)
                    {
                        case PurchaseError.AppStoreUnavailable:
                            errorMsg = "Currently the app store seems to be unavailble. Try again later.";
                            break;
                        case PurchaseError.BillingUnavailable:
                            errorMsg = "Billing seems to be unavailable, please try again later.";
                            break;
                        case PurchaseError.PaymentInvalid:
                            errorMsg = "Payment seems to be invalid, please try again.";
                            break;
                        case PurchaseError.PaymentNotAllowed:
                            errorMsg = "Payment does not seem to be enabled/allowed, please try again.";
                            break;
                        case PurchaseError.UserCancelled:
                            errorMsg = "Payment is cancelled";
                            break;
                        case PurchaseError.AlreadyOwned:
                            var time = DateTime.UtcNow;
                            SettingsService.EbookBuyDate = time;
                            SettingsService.EbookBuyReceipt = "PurchaseError.AlreadyOwned";
                            SettingsService.IsFullEbookEnabled = true;
                            SettingsService.IsProEnabled = true;
                            OnPropertyChanged(nameof(IsProEnabled));
                            OnPropertyChanged(nameof(IsFullEbookEnabled));
                            OnPropertyChanged(nameof(IsBuyOptionsVisible));
                            break;
                        default:
                            errorMsg = "Something has gone wrong, please try again.";
                            break;
                    }

                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Uh Oh!", errorMsg, "OK");
                    }
                }
                catch (Exception ex)
                {
                    await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Uh Oh!", "Looks like something has gone wrong, please try again. Code: " + ex.Message, "OK");
                }
                finally
                {
                    await CrossInAppBilling.Current.DisconnectAsync();
                    IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Offers to resume when a save file exists in local app data; declining deletes the file,
        /// so the test starts from the beginning. Pro and kids apps, and virtual devices, open the
        /// test directly, and all others go through ShowAd.
        /// </summary>
        private async void OnStartTestClicked(object obj)
        {
            var path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Utility.SaveFileName);
            if (System.IO.File.Exists(path))
            {
                var loadSaved = await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Load saved test", "Would you like to load your latest saved state? If you press NO, the save state will be discarded and you will start again from the beginning)", "Yes, load the last state", "No, start from the beginning", FlowDirection.RightToLeft);
                if (!loadSaved)
                {
                    System.IO.File.Delete(path);
                }
            }

            if(App.CurrentConfig.IsProMode || App.CurrentConfig.IsKidsApp || DeviceInfo.DeviceType == DeviceType.Virtual)
            {
                var page = Utility.GetTestPageData();
                await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(page);
            }
            else
            {
                ShowAd();
            }            
        }

        /// <summary>
        /// Shows the rewarded ad, or opens the test without it if no ad loads. It checks up to five
        /// times, one second apart, and asks for a new load after each miss. For example, an ad
        /// that turns up on the third check breaks out of the loop with retryCount at 2 and is
        /// shown. Five misses leave retryCount at 5, and a final check then chooses between the
        /// fallback and showing the ad. Handlers are attached first so that the reward and close
        /// events reach this instance.
        /// </summary>
        private async void ShowAd()
        {
            CanProceedToTest = false;
            SetEvents();
            CrossMTAdmob.Current.TestDevices = Utility.GetTestDevices();
            var videoLoaded = false;
            var retryCount = 0;
            var maxRetry = 5;
            while (!videoLoaded && retryCount < maxRetry)
            {
                videoLoaded = CrossMTAdmob.Current.IsRewardedLoaded();
                if (videoLoaded)
                {
                    break;
                }
                await System.Threading.Tasks.Task.Delay(1000);
                retryCount++;
                LoadVideoAd();
            }

            if (retryCount >= maxRetry && !CrossMTAdmob.Current.IsRewardedLoaded())
            {
                CanProceedToTest = true; // Failback if no video ad is loaded            
                // The handlers are detached before the page is pushed, so a later ad event cannot
                // open a second test page.
                RemoveEvents();
                var page = Utility.GetTestPageData();
                await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(page);
            }
            else
            {
                CrossMTAdmob.Current.ShowRewarded();
            }
        }

        /// <summary>
        /// Uses the Android rewarded unit id on Android and the iOS id on every other platform.
        /// </summary>
        private void LoadVideoAd()
        {
            if (Device.RuntimePlatform == "Android")
            {
                CrossMTAdmob.Current.LoadRewarded(App.CurrentConfig.RewardedAdIdDroid);
            }
            else
            {
                CrossMTAdmob.Current.LoadRewarded(App.CurrentConfig.RewardedAdIdIOS);
            }            
        }

        private void SetEvents()
        {
            RemoveEvents(); // handlers left by an ad closed early are attached only once
            CrossMTAdmob.Current.OnRewardedClosed += Current_OnRewardedVideoAdClosed;
            CrossMTAdmob.Current.OnRewardedFailedToLoad += Current_OnRewardedVideoAdFailedToLoad;            
            // OnRewardedClosed gets two handlers, and RemoveEvents detaches both, so the two
            // methods must stay in step.
            CrossMTAdmob.Current.OnRewardedClosed += Current_OnRewardedVideoAdCompleted;
            CrossMTAdmob.Current.OnUserEarnedReward += Current_OnRewarded;
        }

        void RemoveEvents()
        {    
            CrossMTAdmob.Current.OnRewardedClosed -= Current_OnRewardedVideoAdClosed;
            CrossMTAdmob.Current.OnRewardedFailedToLoad -= Current_OnRewardedVideoAdFailedToLoad;
            CrossMTAdmob.Current.OnRewardedClosed -= Current_OnRewardedVideoAdCompleted;            
            CrossMTAdmob.Current.OnUserEarnedReward -= Current_OnRewarded;
        }

        /// <summary>
        /// A failed load only detaches the handlers; no test page opens from this path.
        /// </summary>
        private void Current_OnRewardedVideoAdFailedToLoad(object sender, MTEventArgs e)
        {
            RemoveEvents();            
        }

        /// <summary>
        /// Opens the test only when CanProceedToTest is already true. Otherwise it asks for the
        /// full ad and leaves the handlers attached, and the next SetEvents call clears them before
        /// attaching them again.
        /// </summary>
        private void Current_OnRewardedVideoAdClosed(object sender, EventArgs e)
        {
            if (CanProceedToTest)
            {
                RemoveEvents();
                var page = Utility.GetTestPageData();
                Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(page);
            }
            else
            {
                Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Video Ad", "Please watch the complete video ad to start the test", "OK");
            }
        }

        private void Current_OnRewardedVideoAdCompleted(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("===> VIDEO COMPLETE!");
        }

        /// <summary>
        /// Earning the reward is what unlocks the test. The handler sets the flag, then detaches
        /// every handler so that a later close event cannot push a second page, and then opens the
        /// test page.
        /// </summary>
        private void Current_OnRewarded(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("===> VIDEO REWARDED!");
            CanProceedToTest = true;            
            RemoveEvents();
            var page = Utility.GetTestPageData();
            Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(page);            
        }
    }
}
