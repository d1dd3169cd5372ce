/*
 * Per-build settings, deserialized by Utility.GetAppConfig from the embedded AppConfig.json and
 * read through App.CurrentConfig; the kids gate, pro mode, ad units, store IDs and random question
 * selection all come from here.
 */
using System;

namespace PerfectTest.Models
{
    public class AppConfig
    {
        public string MainColor { get; set; }
        public string SelectedAnswerColor { get; set; }
        public string AppTitle { get; set; }
        public string AppDescription { get; set; }
        /// <summary>
        /// GetAppConfig forces this to true when a pro purchase is recorded.
        /// </summary>
        public bool IsProMode { get; set; }
        public bool IsAppWithABook { get; set; }
        public bool IsKidsApp { get; set; }
        public string AndroidAppId { get; set; }
        public string IosAppId { get; set; }
        public string IosAppProId { get; set; }
        public string RewardedAdIdDroid { get; set; }
        public string RewardedAdIdIOS { get; set; }
        public string BannerIdDroid { get; set; }
        public string BannerIdIOS { get; set; }
        public string AmazonLink { get; set; }
        /// <summary>
        /// Groups separated by ';', each starting with a comma list of indices; an empty value
        /// makes GetTestPageData call GetTest with no logic.
        /// </summary>
        public string RandomLogicProQuestions { get; set; }
        public int PassScorePercentage { get; set; }
        public TestType Type { get; set; }
        public double IQScoreIndex { get; set; }
        public string TextAnswerBackground { get; set; }
        public string AppInternalName { get; set; }
        public string AppVersion { get; set; }
        public string RandomLogicFreeQuestions { get; set; }
    }
}
