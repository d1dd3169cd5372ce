using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using PerfectTest;
using PerfectTest.Services;
using PhoneHost;
using Plugin.InAppBilling;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PerfectTest.Tests
{
    /// <summary>
    /// Each test starts the app on the phone stand-in with its own empty app data and home folder.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string DataDir;
        protected readonly StringWriter Output = new StringWriter();
        readonly TextWriter console = Console.Out;

        protected AppTest()
        {
            DataDir = Directory.CreateTempSubdirectory("perfecttest-").FullName;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataDir);
            Environment.SetEnvironmentVariable("HOME", DataDir);
            Console.SetOut(Output);
            Phone.Answers.Clear();
            Phone.Interactive = false;
            App.CurrentConfig = Utility.GetAppConfig();
            Phone.Start();
        }

        public void Dispose()
        {
            Console.SetOut(console);
            Phone.Interactive = false;
            CrossInAppBilling.ClearRecordedPurchasesForTest();
            Directory.Delete(DataDir, true);
        }

        protected static string SavePath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Utility.SaveFileName);

        /// <summary>Taps the numbered thing whose whole text on the screen is <paramref name="text"/>.</summary>
        protected static void TapExact(string text)
        {
            var screen = Phone.Screen();
            var match = Regex.Match(screen, @"\[(\d+)\] " + Regex.Escape(text) + @"(  .*)?\r?$", RegexOptions.Multiline);
            Assert.True(match.Success, $"no \"{text}\" to tap on:\n{screen}");
            Phone.Tap(int.Parse(match.Groups[1].Value));
        }

        /// <summary>Waits (the free edition's ad attempt takes about five seconds) for a page of type T.</summary>
        protected static T WaitFor<T>() where T : Page
        {
            for (var i = 0; i < 200 && !(Phone.Current is T); i++)
                Thread.Sleep(50);
            Phone.Settle();
            return Assert.IsType<T>(Phone.Current);
        }

        protected static T ViewModel<T>() => Assert.IsType<T>(Phone.Run(() => Phone.Current.BindingContext));

        protected static string LastDialog => Phone.Shown.LastOrDefault();
    }
}
