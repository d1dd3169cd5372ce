// Stand-in for the Plugin.MtAdmob package (AdMob ads), which no registry here serves: no ad ever loads, so the app falls back to opening the test.
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using MarcTron.Plugin.Extra;

namespace Plugin.MtAdmob
{
    /// <summary>The ad service behind CrossMTAdmob.Current. Settings are kept; nothing is ever shown.</summary>
    public sealed class MTAdmobImplementation
    {
        public bool UserPersonalizedAds { get; set; }
        public bool ComplyWithFamilyPolicies { get; set; }
        public bool UseRestrictedDataProcessing { get; set; }
        public string AdsId { get; set; }
        public List<string> TestDevices { get; set; } = new List<string>();
        public bool IsEnabled { get; set; } = true;

#pragma warning disable CS0067 // no ad ever loads, so these are never raised
        public event EventHandler OnRewardedClosed;
        public event EventHandler OnUserEarnedReward;
        public event EventHandler<MTEventArgs> OnRewardedFailedToLoad;
#pragma warning restore CS0067

        public bool IsRewardedLoaded() => false;

        /// <summary>Loads nothing: no ad is ever available, and no event is raised.</summary>
        public void LoadRewarded(string adUnitId) { }

        /// <summary>Nothing is loaded, so there is nothing to show.</summary>
        public void ShowRewarded() { }
    }
}

namespace MarcTron.Plugin
{
    public static class CrossMTAdmob
    {
        public static global::Plugin.MtAdmob.MTAdmobImplementation Current { get; } = new global::Plugin.MtAdmob.MTAdmobImplementation();
    }
}

namespace MarcTron.Plugin.Extra
{
    public enum BannerSize { Default, Banner, LargeBanner, MediumRectangle, FullBanner, Leaderboard, SmartBanner }

    public class MTEventArgs : EventArgs
    {
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}

namespace MarcTron.Plugin.Controls
{
    /// <summary>A banner slot. No ad loads into it; it draws nothing.</summary>
    public class MTAdView : View
    {
        public static readonly BindableProperty AdsIdProperty =
            BindableProperty.Create(nameof(AdsId), typeof(string), typeof(MTAdView));
        public static readonly BindableProperty AdSizeProperty =
            BindableProperty.Create(nameof(AdSize), typeof(BannerSize), typeof(MTAdView), BannerSize.Default);

        public string AdsId { get => (string)GetValue(AdsIdProperty); set => SetValue(AdsIdProperty, value); }
        public BannerSize AdSize { get => (BannerSize)GetValue(AdSizeProperty); set => SetValue(AdSizeProperty, value); }
    }
}
